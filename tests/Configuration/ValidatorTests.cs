/*
 * Checks the validation of a sample processor through ValidateInstance, which returns a list of
 * prompts. The test moves from an object with no prompts, to one that breaks a single rule, to one
 * that fails at several levels at once, and then to a null collection.
 */
using System.Collections.Generic;
using System.Linq;
using Mongoose.Common;
using NUnit.Framework;

namespace Tests.Configuration
{
    public class ValidatorTests
    {
        [Test]
        public void ValidateInstanceChecksAnnotationsRulesChildrenAndCollectionLengths()
        {
            // Two targets, each with an address, and a source set are the baseline that must give
            // no prompts at all, so every later prompt comes only from the fields each case
            // changes.
            var valid = new SampleProcessor { Source = "db", Interval = 30, Targets = new List<TestTarget> { new TestTarget { Address = "a" }, new TestTarget { Address = "b" } } };
            Assert.IsEmpty(valid.ValidateInstance());

            // Only the processor's own rule fails.
            valid.Limit = 10;
            // Single() also proves that a Limit of 10 against an Interval of 30 yields exactly one
            // prompt.
            Assert.AreEqual("The limit must not be below the interval.", valid.ValidateInstance().Single().Message);

            // Annotations, the own rule, a traversed child, a collection member and the collection's length.
            var invalid = new SampleProcessor { Interval = 0, Limit = -1, Primary = new TestTarget(), Targets = new List<TestTarget> { new TestTarget() } };
            var prompts = invalid.ValidateInstance();
            // Joining the prompts into the failure message lists every prompt the call produced
            // whenever the count is not the expected six.
            Assert.AreEqual(6, prompts.Count, string.Join("; ", prompts));
            Assert.IsTrue(prompts.All(x => x.Severity == PromptSeverity.Error));
            Assert.AreEqual(1, prompts.Count(x => x.Message.StartsWith("Targets must hold at least 2")));

            // With the collection null rather than short, the length rule still reports exactly
            // once.
            invalid.Targets = null;
            Assert.AreEqual(1, invalid.ValidateInstance().Count(x => x.Message.StartsWith("Targets must hold at least 2")));
        }
    }
}
