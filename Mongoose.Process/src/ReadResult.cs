/*
 * Read result whose DataRead list starts empty; Prompts is not set here.
 */
using System.Collections.Generic;

namespace Mongoose.Process
{
    public class ReadResult<TResult> : ResultBase
    {
        public ReadResult()
            : base()
        {
            DataRead = new List<TResult>();
        }
        public List<TResult> DataRead { get; set; }
    }
}
