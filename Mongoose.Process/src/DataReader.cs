/*
 * Base for readers that return a ResultBase-derived result. Subclasses implement ReadData and
 * result creation, and report a failed point with CreateBadReadPrompt. That prompt is Trace level
 * and is built from the FailedToReadPoint resource text.
 */
using Mongoose.Common;
using Mongoose.Process.Resources;

namespace Mongoose.Process
{
    public abstract class DataReader<TResults> where TResults : ResultBase, new()
    {
        public abstract TResults ReadData();
        protected abstract TResults InstantiateResults();

        protected Prompt CreateBadReadPrompt(string id, string message)
        {
            return new Prompt
            {
                Message = string.Format(Prompts.FailedToReadPoint, id, message),
                Severity = PromptSeverity.Trace
            };
        }
    }
}
