/*
 * Null processor variant that reports itself licensed. During custom license validation it checks
 * SleepDuration against an optional MaxSleep license feature.
 */
using System.Collections.Generic;
using System.Linq;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using Mongoose.Common.Data.Licensing;
using SxL.Common;

namespace Mongoose.Process
{
    [ConfigurationDefaults("Licensed Null Processor", "Sample licensed processor that does nothing but sleep for a fixed duration.")]
    public class LicensedNullProcessor : NullProcessor
    {
        public override IEnumerable<Prompt> ValidateCustomLicenseFeatures(ExtensionLicense license)
        {
            var prompts = new List<Prompt>();
            prompts.AddRange(base.ValidateCustomLicenseFeatures(license));
            // The feature is found by its exact key; an empty or non-integer value skips the
            // check, so no limit applies.
            var feature = license.Features.FirstOrDefault(x => x.Key == "MaxSleep");
            int maxSleep;
            if (!string.IsNullOrEmpty(feature.Value) && int.TryParse(feature.Value, out maxSleep))
            {
                // The limit is inclusive: with MaxSleep "3000", a SleepDuration of 3000 passes and
                // 3001 adds an Error prompt.
                if (SleepDuration > maxSleep)
                {
                    prompts.Add(new Prompt { Message = string.Format("You are not licensed to use a SleepDuration value greater than {0}", feature.Value), Severity = PromptSeverity.Error });
                }
            }

            return prompts;
        }


        public override bool IsLicensed
        {
            get { return true; }
        }
    }
}
