/*
 * Write result listing the items written; unlike ReadResult, DataWritten starts null.
 */
using System.Collections.Generic;

namespace Mongoose.Process
{
    public class WriteResult<TResult> : ResultBase
    {
        public List<TResult> DataWritten { get; set; }
    }
}
