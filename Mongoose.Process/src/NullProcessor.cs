/*
 * Sample processors and nested configuration types. NullProcessor either throws on request or
 * waits SleepDuration milliseconds through NoBusyWait, which raises OperationCanceledException on
 * cancellation. Processor.Execute turns either exception into an Error prompt. Test and TestTwo
 * are nested ITraversable settings, and Test holds a TestTwo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using SxL.Common;


namespace Mongoose.Process
{
    [ConfigurationDefaults("Null Processor", "Sample processor that does nothing but sleep for a fixed duration.")]
    public class NullProcessor : Processor
    {
        /// <summary>
        /// Validated to 1–60000 milliseconds, default 5000. NoBusyWait waits in 50 ms steps, so the
        /// real pause can exceed this by up to one step.
        /// </summary>
        [Range(1, 60000)]
        [DefaultValue(5000)]
        [Tooltip("The amount of time that the processor will sleep before terminating.")]
        public int SleepDuration { get; set; }

        [VisibleWhen("SleepDuration", "1337", "13337")]
        public string VisibleWhenTest { get; set; }

        [VisibleWhen("SleepDuration", "1337", "13337")]
        public List<string> VisibleWhenListTest { get; set; }

        [VisibleWhen("SleepDuration", "1337", "13337")]
        public Test TestNotInConstructor { get; set; }

        [Tooltip("If true, the processor with throw a runtime exception at execution time.")]
        public bool ThrowException { get; set; }
        protected override IEnumerable<Prompt> Execute_Subclass()
        {
            if (ThrowException)
            {
                // Processor.Execute catches this, logs it and returns it as an Error prompt, so it
                // does not escape the run.
                throw new ApplicationException("Processor is configured to throw an exception as a test.");
            }

            NoBusyWait(SleepDuration);

            return new List<Prompt>();
        }

        public override bool IsLicensed
        {
            get { return false; }
        }
    }

    public class Test : ITraversable
    {
        public string TestString { get; set; }

        public int TestInt { get; set; }
        public TestTwo TestChildClass { get; set; } 
    }

    public class TestTwo : ITraversable
    {
        public string TestTwoString { get; set; }

        public int TestTwoInt { get; set; }
    }
}
