using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LicenseServer.Stub;
using Mongoose.Common;
using Mongoose.Common.Data.Licensing;
using Mongoose.Configuration;
using Mongoose.Ews.Server.Data;
using Mongoose.Process;
using Newtonsoft.Json;

namespace Mongoose.Service
{
    /// <summary>
    /// Example host: does the host service's part and no more. It registers the implementations,
    /// runs the configured processors on their interval schedules and opens or closes the EWS
    /// servers that the data store asks for.
    /// Usage: mono Mongoose.Service.exe [settings.json] [--duration seconds]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var settingsFile = args.FirstOrDefault(a => !a.StartsWith("--")) ?? "processors.json";
            var durationIndex = Array.IndexOf(args, "--duration");
            var duration = durationIndex >= 0 ? TimeSpan.FromSeconds(int.Parse(args[durationIndex + 1])) : Timeout.InfiniteTimeSpan;

            Register();
            var configurations = JsonConvert.DeserializeObject<List<ProcessConfiguration>>(File.ReadAllText(settingsFile));
            using (var cancellation = new CancellationTokenSource())
            {
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; cancellation.Cancel(); };
                if (duration != Timeout.InfiniteTimeSpan)
                    cancellation.CancelAfter(duration);
                using (var servers = new EwsServerManager())
                {
                    var tasks = configurations.Where(c => c.IsActive).Select(c => Task.Run(() => RunProcessor(c, cancellation.Token))).ToList();
                    tasks.Add(Task.Run(() => servers.Run(cancellation.Token)));
                    Task.WaitAll(tasks.ToArray());
                }
            }
            Console.WriteLine("Host stopped.");
            // Mono's RabbitMQ provider of System.Messaging leaves the threads of its pooled
            // connections running, which would keep the process alive.
            Environment.Exit(0);
            return 0;
        }

        private static void Register()
        {
            var cache = new MemoryCacheProvider();
            MongooseObjectFactory.Current.Register<ICache>(cache);
            MongooseObjectFactory.Current.Register<ILicenseEnforcer>(new RefusingLicenseEnforcer());
            MongooseObjectFactory.Current.Register<IEwsServerDataSource>(() => new EwsServerDataContext());
            MongooseObjectFactory.Current.Register<IEwsUserDataSource>(() => new EwsServerDataContext());
            MongooseObjectFactory.Current.Register<IEwsTokenAuthenticator>(() => new EwsServerDataContext());
        }

        /// <summary>
        /// Asks the licence server for the licence of a licensed processor, as the real host does;
        /// a refused licence or a feature error keeps the processor from running.
        /// </summary>
        private static bool IsAllowedToRun(ProcessConfiguration configuration, IProcessor processor)
        {
            if (!configuration.IsLicensed && !processor.IsLicensed)
                return true;
            try
            {
                var errors = LicenceErrors(processor);
                errors.ForEach(p => Console.WriteLine($"[{configuration.Name}] {p}"));
                return errors.Count == 0;
            }
            catch (Exception e)
            {
                Console.WriteLine($"[{configuration.Name}] not licensed: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// The error prompts of the licence the licence server gives the extension; a refused
        /// licence throws.
        /// </summary>
        internal static List<Prompt> LicenceErrors(ILicensable extension)
        {
            var license = MongooseObjectFactory.Current.GetInstance<ILicenseEnforcer>().LoadLicense(extension.GetType());
            return extension.ValidateCustomLicenseFeatures(license).Where(p => p.Severity == PromptSeverity.Error).ToList();
        }

        /// <summary>
        /// Runs a configuration on its schedule with a fresh processor for each run, disposed after
        /// it: what must outlast a run lives in the cache or the processor value source. A
        /// configuration whose schedule is invalid or that cannot be instantiated is reported and
        /// not run.
        /// </summary>
        private static void RunProcessor(ProcessConfiguration configuration, CancellationToken token)
        {
            var scheduleErrors = configuration.RunsOnSchedule ? configuration.Schedule?.Validate(new ValidationContext(configuration.Schedule))?.ToList() : null;
            if (scheduleErrors?.Count > 0)
            {
                scheduleErrors.ForEach(r => Console.WriteLine($"[{configuration.Name}] not run: {r.ErrorMessage}"));
                return;
            }
            try
            {
                using (var processor = configuration.InstantiateInstance())
                {
                    if (!IsAllowedToRun(configuration, processor))
                    {
                        Console.WriteLine($"[{configuration.Name}] refused: the processor is not run.");
                        return;
                    }
                }
                var interval = TimeSpan.FromSeconds(configuration.Schedule?.IntervalPattern?.Interval ?? 60);
                var next = configuration.RunsOnStart ? DateTime.Now : configuration.Schedule?.StartDate ?? DateTime.Now;
                while (!token.IsCancellationRequested)
                {
                    var wait = next - DateTime.Now;
                    if (wait > TimeSpan.Zero && token.WaitHandle.WaitOne(wait))
                        break;
                    using (var processor = (Processor)configuration.InstantiateInstance())
                    {
                        var result = processor.Execute(token, ProcessorExecutionMode.Normal);
                        Console.WriteLine($"[{configuration.Name}] run finished, success={result.Success}");
                        result.Prompts.ForEach(p => Console.WriteLine($"[{configuration.Name}] {p}"));
                    }
                    if (!configuration.RunsOnSchedule)
                        break;
                    // WaitOne may return just before next, so a short run moves next on as well.
                    do
                        next += interval;
                    while (next <= DateTime.Now);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"[{configuration.Name}] not run: {e.Message}");
            }
        }
    }
}
