/*
 * Common result shape: a success flag and a prompt list that starts null.
 */
using System.Collections.Generic;
using Mongoose.Common;

namespace Mongoose.Process
{
    public abstract class ResultBase
    {
        public bool Success { get; set; }

        public List<Prompt> Prompts { get; set; }
    }
}
