/*
 * Data point plus a string value and its value type, both marked ConfigurationIgnore.
 */
using Mongoose.Common;
using Mongoose.Common.Attributes;

namespace Mongoose.Process
{
    public class DataPointValue : DataPoint, IDataPointValue
    {
        [ConfigurationIgnore]
        public string Value { get; set; }

        [ConfigurationIgnore]
        public DataPointValueType ValueType { get; set; }
    }
}
