/*
 * Defines processor and provider types whose attributes and property shapes ConfigurationTests
 * turns into configurations and back. TestProcessorBase supplies the IProcessor members with
 * neutral results, SampleProcessor carries one property per kind of parameter and parameter set,
 * and the ITraversable classes serve as nested objects and collection members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using Mongoose.Common.Data.Licensing;
using SxL.Common;

namespace Tests.Configuration
{
    // Small processors and providers, shaped like those of Mongoose.Process, for the configuration tests.

    public enum TestMode
    {
        Off,
        Fast,
        Slow
    }

    /// <summary>
    /// Not licensed unless overridden, no validation results, and prompts passed through unchanged.
    /// </summary>
    public abstract class TestProcessorBase : IProcessor
    {
        [ConfigurationIgnore]
        public string Name { get; set; }

        [ConfigurationIgnore]
        public int ConfigurationId { get; set; }

        public virtual bool IsLicensed => false;

        /// <summary>
        /// The explicit ILicensable member returns the runtime type, so a derived processor reports
        /// its own type.
        /// </summary>
        Type ILicensable.GetType() => GetType();

        public IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license) => new List<Prompt>();

        public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }

        public List<Prompt> OnValidateInstanceCompleted(List<Prompt> prompts) => prompts;

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Gives the configuration name Sample that ConfigurationTests expects, which also becomes the
    /// processor's Name after instantiation.
    /// </summary>
    [ConfigurationDefaults("Sample", "A processor for the configuration tests.")]
    public class SampleProcessor : TestProcessorBase
    {
        [Required, MaxLength(20), Tooltip("Where to read from.")]
        public string Source { get; set; }

        [Range(1, 600), DefaultValue(30)]
        public int Interval { get; set; }

        public int? Limit { get; set; }

        public TestMode Mode { get; set; }

        [EncryptedString]
        public string Password { get; set; }

        [VisibleWhen("Mode", "Fast")]
        public string FastNote { get; set; }

        public List<string> Tags { get; set; }

        public List<decimal> Rates { get; set; }

        /// <summary>
        /// Extraction pre-creates two members from this, giving the Targets set a minimum of 2.
        /// </summary>
        [CollectionLength(2)]
        public List<TestTarget> Targets { get; set; }

        public TestTarget Primary { get; set; }

        /// <summary>
        /// Extraction fills Points with two members whose Name values are Inlet and Outlet.
        /// </summary>
        [RequiredDataPointList("Points", "Inlet", "Outlet")]
        public TestPointList Readings { get; set; }

        /// <summary>
        /// Kept out of the parameters, like Name and ConfigurationId, so only the declared settings
        /// are extracted.
        /// </summary>
        [ConfigurationIgnore]
        public bool Licensed { get; set; }

        public override bool IsLicensed => Licensed;

        /// <summary>
        /// Cross-field rule: Limit 10 with Interval 30 yields the error; a null Limit yields none.
        /// </summary>
        public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (Limit.HasValue && Limit < Interval)
                yield return new ValidationResult("The limit must not be below the interval.");
        }
    }

    public class TestTarget : ITraversable
    {
        [Required]
        public string Address { get; set; }

        public int Port { get; set; }
    }

    public class TestLevels : ITraversable
    {
        /// <summary>
        /// An array's member is described by its element type, here int.
        /// </summary>
        [CollectionLength(1)]
        public int[] Levels { get; set; }
    }

    public class TestPointList : ITraversable
    {
        public List<TestPoint> Points { get; set; }
    }

    public class TestPoint : ITraversable
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }

    public class TestRestProvider : IRestProvider
    {
        [ConfigurationIgnore]
        public string Name { get; set; }

        [ConfigurationIgnore]
        public int ConfigurationId { get; set; }

        public bool IsLicensed => true;

        Type ILicensable.GetType() => GetType();

        public IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license) => new List<Prompt>();

        /// <summary>
        /// The extracted Route parameter starts from this default.
        /// </summary>
        [DefaultValue("/api")]
        public string Route { get; set; }
    }
}
