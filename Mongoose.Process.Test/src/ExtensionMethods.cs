using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using NUnit.Framework;
using Mongoose.Configuration;
using Mongoose.Common;
using SxL.Common;

namespace Mongoose.Process.Test {
    /// <summary>
    /// Test helpers that drive processors through cancellation and timeouts and check configuration
    /// validation through reflection.
    /// </summary>
    public static class ExtensionMethods {
        public static void RunCancelTest<TProcessor>(this IProcessorTestFixture<TProcessor> fixture) where TProcessor : Processor {
            using var processor = fixture.CreateTestableProcessor();
            var tokenSource = new CancellationTokenSource();

            var runTask = Task.Factory.StartNew(() => { 
                return processor.Execute(tokenSource.Token);
            }, tokenSource.Token);
            // Cancels the shared token after two seconds, so a processor that stops early finishes
            // normally and the test passes without asserting anything.
            var cancelTask = Task.Factory.StartNew(() => {
                Thread.Sleep(2000);
                tokenSource.Cancel();
            }, tokenSource.Token);

            try {
                // A cancelled task throws AggregateException on Wait; only a TaskCanceledException
                // is accepted as the expected result.
                runTask.Wait();
                var result = runTask.Result;
            } catch (AggregateException ex) {
                Assert.AreEqual(1, ex.InnerExceptions.Count);
                ex.Handle(x => {
                    var cancelEx = x as TaskCanceledException;
                    if (cancelEx != null)
                        return true;

                    Assert.Fail("Unexpected exception encountered: " + x.Message);
                    return false;
                });
            }
        }

        public static void RunExecuteTest<TProcessor>(this IProcessorTestFixture<TProcessor> fixture, int cancelTimeout=60000) where TProcessor : Processor {
            var processor = fixture.CreateTestableProcessor();

            try {
                // Cancels after cancelTimeout milliseconds, so a long-running processor ends instead
                // of hanging the test.
                var tokenSource = new CancellationTokenSource(cancelTimeout);

                Task<ProcessorResult> task;
                // STA processors get a dedicated thread because thread-pool threads are MTA; the
                // TaskCompletionSource lets both branches be awaited the same way.
                if (processor is IStaThreadedProcessor) {
                    var tcs = new TaskCompletionSource<ProcessorResult>();
                    var thread = new Thread(() => {
                        try {
                            // Any exception is carried into the task, so Wait rethrows it wrapped
                            // in AggregateException just as in the thread-pool branch.
                            tcs.SetResult(processor.Execute(tokenSource.Token));
                        } catch (Exception ex) {
                            tcs.SetException(ex);
                        }
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    task = tcs.Task;
                } else {
                    // The token passed here only stops the task from starting; once running,
                    // cancellation depends on the processor observing the token.
                    task = Task.Factory.StartNew(() => {
                        return processor.Execute(tokenSource.Token);
                    }, tokenSource.Token);
                }

                try {
                    task.Wait();
                    var result = task.Result;
                    // A successful result returns at once; a failure fails the test.
                    if (result.Success)
                        return;

                    // The first prompt's message becomes the failure text, so a failed run reports
                    // why.
                    if (result.Prompts != null && result.Prompts.Count >= 1)
                        Assert.IsTrue(result.Success, result.Prompts[0].Message);
                    Assert.Fail("The processor failed without a prompt.");
                } catch (AggregateException ex) {
                    Assert.AreEqual(1, ex.InnerExceptions.Count);
                    ex.Handle(x => {
                        TaskCanceledException cancelEx = x as TaskCanceledException;
                        if (cancelEx != null) {
                            // Cancellation is tolerated only for processors marked
                            // ILongRunningProcess; any other processor fails the test.
                            if (processor is ILongRunningProcess)
                                return true;

                            // Assert.Fail throws, so the fall-through to the generic failure below
                            // is never reached for a cancellation.
                            Assert.Fail("Processer did not complete in a timely fashion and it is not marked as ILongRunningProcess.");
                        }

                        Assert.Fail("Unexpected exception encountered: " + x.Message);
                        return false;
                    });
                }

            } finally {
                // The processor is disposed even when an assertion throws, so test runs do not
                // leak it.
                if (processor != null)
                    processor.Dispose();
            }
        }

        /// <summary>
        /// Returns the prompts of a finished run, or null when a long-running processor was
        /// cancelled by the timeout.
        /// </summary>
        public static List<Prompt> RunTestableProcessor<TProcessor>(this IProcessorTestFixture<TProcessor> fixture, TProcessor processor=default(TProcessor), int cancelTimeout = 60000) where TProcessor : Processor {
            // get an instance of the processor; only one made here is disposed here
            var isCreatedHere = processor == null;
            if (isCreatedHere)
                processor = fixture.CreateTestableProcessor();

            var tokenSource = new CancellationTokenSource();

            var runTask = Task.Factory.StartNew(() => { 
                return processor.Execute(tokenSource.Token);
            }, tokenSource.Token);
            // Cancels after cancelTimeout milliseconds; with the default of 60000 a processor gets
            // one minute before it must be long-running.
            var cancelTask = Task.Factory.StartNew(() => {
                Thread.Sleep(cancelTimeout);
                tokenSource.Cancel();
            }, tokenSource.Token);

            try {
                // this will execute the processor and wait until it is complete
                runTask.Wait();

                var result = runTask.Result;
                return result.Prompts;
            } catch (AggregateException ex) {
                Assert.AreEqual(1, ex.InnerExceptions.Count);
                ex.Handle(x => {
                    if (x is TaskCanceledException) {
                        if (processor is ILongRunningProcess)
                            return true;

                        Assert.Fail("Processer did not complete in a timely fashion and it is not marked as ILongRunningProcess.");
                    }

                    Assert.Fail("Unexpected exception encountered: " + x.Message);
                    return false;
                });
            } finally {
                if (isCreatedHere)
                    processor.Dispose();
            }

            // Reached only when the exception handler accepted a cancellation.
            return null;
        }

        public static List<Prompt> ValidateProcessor<TProcessor>(this IProcessorTestFixture<TProcessor> fixture, TProcessor processor) where TProcessor : Processor {
            return GenericValidator.ValidateItem(processor);
        }

        /// <summary>
        /// The entity must validate cleanly first, so any error after nulling is caused by the null
        /// value alone.
        /// </summary>
        public static void NullPropertyAndValidate(ITraversable entity, string propertyName) {
            // Initial confirmation of valid config
            Assert.AreEqual(0, GenericValidator.ValidateItem(entity).Count);

            // The value is read before the change so the finally block can restore it for later
            // tests on the same entity.
            object originalValue = RetrieveNestedPropertyValue(entity, propertyName);
            try {
                // Attempt to set to null
                SetValueOnNestedProperty(entity, propertyName, null);
                Assert.AreNotEqual(0, GenericValidator.ValidateItem(entity).Count);
            } finally {
                // Set back to the original so as to not have side effects
                SetValueOnNestedProperty(entity, propertyName, originalValue);
            }
        }

        /// <summary>
        /// min and max are meant to be values just outside the allowed range; each must produce at
        /// least one validation error on its own.
        /// </summary>
        public static void ExceedRangePropertyAndValidate<T>(ITraversable entity, string propertyName, T min, T max) {
            // Initial confirmation of valid config
            var entityType = entity.GetType();
            Assert.AreEqual(0, GenericValidator.ValidateItem(entity).Count);

            // Get the property and the original value
            var prop = entityType.GetProperty(propertyName);
            // Only direct properties are resolved here, unlike the dotted paths accepted by
            // NullPropertyAndValidate.
            Assert.IsNotNull(prop, "Could not verify property {0} on {1} reflectively", propertyName, entityType.Name);
            var originalValue = ObjectExaminer.GetObjectMemberValue(entity, prop);
            try {
                // Apply the out of range minimum value to confirm invalid config
                ObjectExaminer.SetObjectMemberValue(entity, prop, min);
                Assert.AreNotEqual(0, GenericValidator.ValidateItem(entity).Count);

                // Reset back to the original state and validate for valid config
                ObjectExaminer.SetObjectMemberValue(entity, prop, originalValue);
                Assert.AreEqual(0, GenericValidator.ValidateItem(entity).Count);

                // Apply the out of range maximum value to confirm invalid config
                ObjectExaminer.SetObjectMemberValue(entity, prop, max);
                Assert.AreNotEqual(0, GenericValidator.ValidateItem(entity).Count);

            // Set back to the original value to so as not to have side effects in validation
            } finally {
                ObjectExaminer.SetObjectMemberValue(entity, prop, originalValue);
            }
        }

        /// <summary>
        /// Minimum and maximum are compared only when given, so null or empty skips those checks.
        /// </summary>
        public static Parameter EnsureParameter<T>(this IParameterized parent, string name, bool getsEncrypted = false, bool isRequired = false, string minimum = null, string maximum = null) {
            var clrType = typeof(T);

            var prop = parent.Parameters.FirstOrDefault(x => x.Name == name);
            Assert.IsNotNull(prop);
            Assert.AreEqual(getsEncrypted, prop.GetsEncrypted);
            Assert.AreEqual(isRequired, prop.IsRequired);
            // Types are compared by assembly-qualified name, which is what the parameter metadata
            // stores.
            Assert.AreEqual(clrType.AssemblyQualifiedName, prop.Type);
            if (!string.IsNullOrEmpty(minimum))
                Assert.AreEqual(minimum, prop.Minimum);
            if (!string.IsNullOrEmpty(maximum))
                Assert.AreEqual(maximum, prop.Maximum);

            return prop;
        }

        public static ParameterSet EnsureParameterSet(this IParameterized parent, string name, bool isCollection = false, int? minimum = null, int? maximum = null) {

            var propSet = parent.ParameterSets.FirstOrDefault(x => x.Name == name);
            Assert.IsNotNull(propSet);
            Assert.AreEqual(isCollection, propSet.IsCollection);
            if (minimum.HasValue)
                Assert.AreEqual(minimum, propSet.Minimum);
            if (maximum.HasValue)
                Assert.AreEqual(maximum, propSet.Maximum);

            return propSet;
        }

        public static void AssertParameterExistsAndSetValue(this IParameterized set, string name, string value) {
            // Ensure that the parameter apears in the set
            var param = set.Parameters.FirstOrDefault(x => x.Name == name);
            Assert.IsNotNull(param);

            // Set the value
            param.Value = value;
        }

        /// <summary>
        /// Collection members must hold exactly one parameter; its value is stored through
        /// ToString, so enums are stored as their names.
        /// </summary>
        public static ParameterSet AddCollectionItemToParameterSet<T>(this IParameterized parent, string name, T valueToAdd, bool childValueIsEnum=false) {
            var parentSet = parent.ParameterSets.FirstOrDefault(x => x.Name == name);
            Assert.IsNotNull(parentSet);

            // Add the item to the configuration
            var pSet = ConfigurationBase.CreateParameterSetForCollectionMember(parentSet);
            Assert.IsNotNull(pSet.Parameters);
            Assert.AreEqual(1, pSet.Parameters.Count);

            // Set the value of the single parameter within the set
            var param = pSet.Parameters[0];
            Assert.AreEqual(childValueIsEnum, param.IsEnum);
            Assert.AreEqual(typeof(T).AssemblyQualifiedName, param.Type);
            param.Value = valueToAdd.ToString();
            // Adding to the parent set is what makes the new member part of the configuration.
            parentSet.ParameterSets.Add(pSet);
            return pSet;
        }

        public static void SetValueOnNestedProperty<TEntity>(TEntity entity, string propertyName, object newValue) where TEntity : class {
            // Find the second to last object and the appropriate property
            var tuple = GetNestedParentAndChildProperty(entity, propertyName);

            // Set the value using the appropriate parent property on it
            ObjectExaminer.SetObjectMemberValue(tuple.Item1, tuple.Item2, newValue);
        }

        public static object RetrieveNestedPropertyValue<TEntity>(TEntity entity, string propertyName) where TEntity : class {
            // Find the second to last object and the appropriate property
            var tuple = GetNestedParentAndChildProperty(entity, propertyName);

            // Get the value using the appropriate parent property on it
            return ObjectExaminer.GetObjectMemberValue(tuple.Item1, tuple.Item2);
        }

        /// <summary>
        /// Resolves a dotted path such as "A.B.C" to the object holding C and C's PropertyInfo,
        /// walking A then B.
        /// </summary>
        private static Tuple<object, PropertyInfo> GetNestedParentAndChildProperty(object entity, string propertyName) {
            // Store the second to last object and the final property for return in a tuple
            var sndToLast = entity;

            // Initialize the type to the original type
            var type = entity.GetType();

            // Parse each property out of the property 
            string[] propertyParts = propertyName.Split(new Char[] { '.' });
            // A missing property leaves prop null, which fails later when the value is read or
            // written.
            PropertyInfo prop = type.GetProperty(propertyParts[0]);

            // For the number of properties found, minus the last one, get the parent objects
            if (propertyParts.Length > 1) {
                for (int i = 1; i < propertyParts.Length; i++) {
                    // A null value partway along the path makes the following GetType call throw.
                    sndToLast = ObjectExaminer.GetObjectMemberValue(sndToLast, prop);
                    type = sndToLast.GetType();
                    prop = type.GetProperty(propertyParts[i]);
                }
            }

            return new Tuple<object, PropertyInfo>(sndToLast, prop);
        }

        public static void NoBusyWait(this ISmartConnectorTestFixture fixture, long duration) {
            NoBusyWait(duration);
        }

        /// <summary>
        /// Blocks the calling thread in 50 ms sleeps until duration milliseconds have passed, so it
        /// can overshoot by up to one interval.
        /// </summary>
        public static void NoBusyWait(long duration) {
            // Spin waiting the specified time with freeing the thread
            var startTime = DateTime.Now;
            TimeSpan delta;
            do {
                Thread.Sleep(50);
                delta = DateTime.Now - startTime;
            } while (delta.TotalMilliseconds < duration);
        }

        /// <summary>
        /// Builds the processor from the defaults in its extracted configuration instead of through
        /// the fixture.
        /// </summary>
        public static TProcessor CreateProccessorInstanceWithDefaultValues<TProcessor>(this IProcessorTestFixture<TProcessor> fixture) where TProcessor : Processor {
            var config = ProcessConfiguration.ExtractConfiguration(typeof(TProcessor));
            return config.InstantiateInstance<TProcessor>();
        }
    }
}
