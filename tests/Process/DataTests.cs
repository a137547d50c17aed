/*
 * Tests the DataReader and DataWriter base helpers through two dictionary-backed subclasses, plus
 * the mapping of type names in InferTypeFromValue. The reader returns one result per requested
 * point and adds a prompt for each missing one. The writer updates only keys already in its
 * target. Both work out Success from prompt severity, and because the base bad-read and bad-write
 * prompts come out at Trace level, one failed point does not fail the whole result. CopyValues
 * then moves the read values into the write list by matching names.
 */
using System.Collections.Generic;
using System.Linq;
using Mongoose.Common;
using Mongoose.Process;
using NUnit.Framework;

namespace Tests.Process
{
    public class DataTests
    {
        /// <summary>Reads the requested points from a dictionary, the way a reader subclass reads its source.</summary>
        private class DictionaryReader : DataReader<ReadResult<DataPointValueResultItem>>
        {
            /// <summary>
            /// Keyed by point Id.
            /// </summary>
            public Dictionary<string, string> Source = new Dictionary<string, string>();
            public List<DataPoint> Points = new List<DataPoint>();

            public override ReadResult<DataPointValueResultItem> ReadData()
            {
                var results = InstantiateResults();
                foreach (var point in Points)
                {
                    string value;
                    // A missing point still gets a result, with a null value and Success false.
                    var found = Source.TryGetValue(point.Id, out value);
                    results.DataRead.Add(new DataPointValueResultItem { Id = point.Id, Name = point.Name, Value = value, Success = found });
                    if (!found) results.Prompts.Add(CreateBadReadPrompt(point.Id, "not found"));
                }
                // Success turns false only when some prompt is an Error.
                results.Success = results.Prompts.All(x => x.Severity != PromptSeverity.Error);
                return results;
            }

            /// <summary>
            /// Prompts is created here because ReadData adds to it.
            /// </summary>
            protected override ReadResult<DataPointValueResultItem> InstantiateResults() => new ReadResult<DataPointValueResultItem> { Prompts = new List<Prompt>() };
        }

        private class DictionaryWriter : DataWriter<WriteResult<DataPointValue>>
        {
            public Dictionary<string, string> Target = new Dictionary<string, string>();
            public List<DataPointValue> Values = new List<DataPointValue>();

            public override WriteResult<DataPointValue> WriteData()
            {
                var results = InstantiateResults();
                foreach (var value in Values)
                {
                    // Only keys already in Target can be written. Any other id gets a read only
                    // prompt and stays out of DataWritten.
                    if (Target.ContainsKey(value.Id)) { Target[value.Id] = value.Value; results.DataWritten.Add(value); }
                    else results.Prompts.Add(CreateBadWritePrompt(value.Id, "read only"));
                }
                results.Success = results.Prompts.All(x => x.Severity != PromptSeverity.Error);
                return results;
            }

            /// <summary>
            /// Both lists are created because WriteData adds to both.
            /// </summary>
            protected override WriteResult<DataPointValue> InstantiateResults() => new WriteResult<DataPointValue> { Prompts = new List<Prompt>(), DataWritten = new List<DataPointValue>() };
        }

        [Test]
        public void OneFailedPointIsATracePromptAndValuesCopyByName()
        {
            // Point a is in the source and b is not, so b produces the only prompt.
            var reader = new DictionaryReader { Source = { ["a"] = "1.5" }, Points = { new DataPoint { Id = "a", Name = "Temp" }, new DataPoint { Id = "b", Name = "Hum" } } };
            var read = reader.ReadData();
            Assert.IsTrue(read.Success);
            Assert.AreEqual("Failed to read point b: not found.", read.Prompts.Single().Message);
            Assert.AreEqual(PromptSeverity.Trace, read.Prompts.Single().Severity);

            var output = new List<DataPointValue> { new DataPointValue { Id = "x", Name = "Temp" }, new DataPointValue { Id = "y", Name = "Other", Value = "keep" } };
            // Matching is by Name, not Id. Output x, named Temp, takes 1.5 from point a, and y,
            // named Other, has no match and keeps its value.
            read.DataRead.CopyValues(output);
            Assert.AreEqual("1.5", output[0].Value);
            Assert.AreEqual("keep", output[1].Value);

            // Target holds only x, so y is refused.
            var writer = new DictionaryWriter { Target = { ["x"] = null }, Values = output };
            var written = writer.WriteData();
            Assert.IsTrue(written.Success);
            Assert.AreEqual("1.5", writer.Target["x"]);
            Assert.AreEqual("Failed to write point y: read only.", written.Prompts.Single().Message);
            Assert.AreEqual(PromptSeverity.Trace, written.Prompts.Single().Severity);
        }

        /// <summary>
        /// Known type names map to their enum value, while text that names no type, including empty
        /// text, gives Unknown.
        /// </summary>
        [TestCase("double", DataPointValueType.Double)]
        [TestCase("DateTime", DataPointValueType.DateTime)]
        [TestCase("no such type", DataPointValueType.Unknown)]
        [TestCase("", DataPointValueType.Unknown)]
        public void InferTypeFromValue(string text, DataPointValueType expected)
        {
            Assert.AreEqual(expected, TimeSeriesData.InferTypeFromValue(text));
        }
    }
}
