/*
 * One timestamped sample with value text, type, state and units; InferTypeFromValue maps a type
 * name to DataPointValueType.
 */
using System;
using Mongoose.Common;

namespace Mongoose.Process
{
    public class TimeSeriesData
    {
        public string Value { get; set; }
        public DataPointValueType Type { get; set;}
        public DateTime Timestamp { get; set; }
        public string State { get; set; }

        public string Units { get; set; }

        public static DataPointValueType InferTypeFromValue(string typeValue)
        {
            if (string.IsNullOrEmpty(typeValue))
            {
                return DataPointValueType.Unknown;
            }
            DataPointValueType type;
            // Null, empty or unparsable text gives Unknown. Parsing ignores case, and a numeric
            // string such as "2" is accepted as that underlying value.
            if (Enum.TryParse(typeValue, true, out type))
            {
                return type;
            }

            return DataPointValueType.Unknown;
        }
    }
}
