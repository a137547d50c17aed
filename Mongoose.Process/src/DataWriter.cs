/*
 * Base for writers that return a ResultBase-derived result. Subclasses implement WriteData and
 * result creation, and report a failed point with CreateBadWritePrompt. That prompt is Trace level
 * and is built from the FailedToWritePoint resource text.
 */
using Mongoose.Common;
using Mongoose.Process.Resources;

namespace Mongoose.Process
{
    public abstract class DataWriter<TResults> where TResults : ResultBase, new()
    {
        public abstract TResults WriteData();
        protected abstract TResults InstantiateResults();

        protected Prompt CreateBadWritePrompt(string id, string message)
        {
            return new Prompt
            {
                Message = string.Format(Prompts.FailedToWritePoint, id, message),
                Severity = PromptSeverity.Trace
            };
        }
    }
}
