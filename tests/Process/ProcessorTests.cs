// The sample class Mongoose.Process.Test (NullProcessor.cs) hides the namespace of the test helper
// assembly, so that assembly is referenced under an alias.
extern alias ProcessTest;

using System.Linq;
using System.Threading;
using Mongoose.Common;
using Mongoose.Common.Data.Licensing;
using Mongoose.Configuration;
using Mongoose.Process;
using ProcessTest::Mongoose.Process.Test;
using NUnit.Framework;

namespace Tests.Process
{
    /// <summary>
    /// The fixture's test bodies come from extension methods on IProcessorTestFixture, such as
    /// RunExecuteTest and ValidateProcessor, which work with CreateTestableProcessor.
    /// </summary>
    public class NullProcessorTests : IProcessorTestFixture<NullProcessor>
    {
        [OneTimeSetUp]
        public void FixtureSetup() { }

        /// <summary>
        /// A 100-millisecond sleep lies within the allowed range and keeps execution short.
        /// </summary>
        public NullProcessor CreateTestableProcessor() => new NullProcessor { SleepDuration = 100 };

        [Test]
        public void ExecuteTest() => this.RunExecuteTest();

        [Test]
        public void ValidateTest()
        {
            Assert.IsEmpty(this.ValidateProcessor(CreateTestableProcessor()));
            // 60001 is one above the maximum of 60000, which gives exactly one validation prompt.
            Assert.AreEqual(1, this.ValidateProcessor(new NullProcessor { SleepDuration = 60001 }).Count);
        }

        [Test]
        public void CancelTest()
        {
            var processor = new NullProcessor { SleepDuration = 60000 };
            // The limit of 300 passed here is far below the 60000 sleep, and the test expects
            // exactly one Error prompt back from the run that was cut short.
            var prompts = this.RunTestableProcessor(processor, 300);
            Assert.AreEqual(1, prompts.Count);
            Assert.AreEqual(PromptSeverity.Error, prompts[0].Severity);
        }

        [Test]
        public void ThrownExceptionBecomesErrorPrompt()
        {
            // The thrown exception comes back as a single Error prompt that carries its message.
            var prompts = this.RunTestableProcessor(new NullProcessor { SleepDuration = 100, ThrowException = true });
            Assert.AreEqual("Processor is configured to throw an exception as a test.", prompts.Single().Message);
            Assert.AreEqual(PromptSeverity.Error, prompts.Single().Severity);
        }

        [Test]
        public void ValidationErrorsStopExecuteSubclass()
        {
            // Out of range and set to throw: only the validation prompt comes back, so the subclass never ran.
            var processor = new NullProcessor { SleepDuration = 0, ThrowException = true };
            Assert.AreEqual(1, this.ValidateProcessor(processor).Count);
            // Execute validates first. The only prompt is about SleepDuration, so the throwing
            // code never ran.
            var result = processor.Execute(CancellationToken.None);
            Assert.IsFalse(result.Success);
            Assert.AreEqual(1, result.Prompts.Count);
            StringAssert.Contains("SleepDuration", result.Prompts[0].Message);
        }

        [Test]
        public void DefaultsComeFromTheExtractedConfiguration()
        {
            var config = ProcessConfiguration.ExtractConfiguration(typeof(NullProcessor));
            // SleepDuration is required within 1 to 60000, and the default instance is expected to
            // hold 5000.
            config.EnsureParameter<int>("SleepDuration", isRequired: true, minimum: "1", maximum: "60000");
            Assert.AreEqual(5000, this.CreateProccessorInstanceWithDefaultValues().SleepDuration);
        }
    }

    public class LongRunningProcessorTests : IProcessorTestFixture<LongRunningProcessor>
    {
        [OneTimeSetUp]
        public void FixtureSetup() { }

        public LongRunningProcessor CreateTestableProcessor() => new LongRunningProcessor();

        public void ValidateTest() { }

        /// <summary>
        /// NUnit fails the test if cancelling does not finish within 20000 ms.
        /// </summary>
        [Test, Timeout(20000)]
        public void CancelTest() => this.RunCancelTest();

        [Test, Timeout(20000)]
        public void ExecuteTest() => this.RunExecuteTest(500);
    }

    public class LicensedNullProcessorTests
    {
        [Test]
        public void SleepDurationAboveTheLicensedMaxSleepIsRefused()
        {
            // The license caps MaxSleep at 1000. A sleep of 1001 gives one Error that names the
            // cap, 1000 itself passes, and a license without the feature gives no prompts.
            var license = new ExtensionLicense();
            license.Features["MaxSleep"] = "1000";
            var processor = new LicensedNullProcessor { SleepDuration = 1001 };
            var prompts = processor.ValidateCustomLicenseFeatures(license).ToList();
            Assert.AreEqual(PromptSeverity.Error, prompts.Single().Severity);
            StringAssert.Contains("1000", prompts.Single().Message);

            processor.SleepDuration = 1000;
            Assert.IsEmpty(processor.ValidateCustomLicenseFeatures(license));
            Assert.IsEmpty(processor.ValidateCustomLicenseFeatures(new ExtensionLicense()));
        }
    }
}
