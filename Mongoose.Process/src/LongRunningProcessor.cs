/*
 * Processor that idles until its run is cancelled. Execute_Subclass polls the cancellation token
 * every 50 ms and then returns no prompts, so a cancelled run ends normally rather than by
 * OperationCanceledException.
 */
using System.Collections.Generic;
using System.Threading;
using Mongoose.Common;
using Mongoose.Common.Attributes;

namespace Mongoose.Process
{
    [ConfigurationDefaults("Long Running Processor", "Sample processor which will start and idle until commanded to stop.")]
    public class LongRunningProcessor : Processor, ILongRunningProcess
    {
        protected override IEnumerable<Prompt> Execute_Subclass()
        {
            do
            {
                Thread.Sleep(50);
            }
            while (!CancellationToken.IsCancellationRequested);

            return new List<Prompt>();
        }


        public override bool IsLicensed
        {
            get { return false; }
        }
    }
}
