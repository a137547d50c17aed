/*
 * Point value paired with a Success flag that its producer sets.
 */
namespace Mongoose.Process
{
    public class DataPointValueResultItem : DataPointValue
    {
        public bool Success { get; set; }
    }
}
