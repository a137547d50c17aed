/*
 * Data point with an optional time range, where either bound may be null.
 */
using System;

namespace Mongoose.Process
{
    public class DataPointInTime : DataPoint
    {
        public DateTime? TimeFrom { get; set; }

        public DateTime? TimeTo { get; set; }
    }
}
