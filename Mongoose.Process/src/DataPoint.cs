/*
 * Plain identifier-and-name record that the other point types build on.
 */
using Mongoose.Common;

namespace Mongoose.Process
{
    public class DataPoint : IDataPoint
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
