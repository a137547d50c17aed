/*
 * End-to-end tests of the host executable, started as a child process under mono with its standard
 * output captured. The first test writes a server row and a value item into a temporary database
 * through the adapter, then starts the host with the sample settings. It waits for the server to
 * open, reads the value with a client, stops the server through the adapter, and checks that the
 * endpoint stops answering and that the licensed processor is refused. The second test writes its
 * own settings file and checks run counts and configuration errors after the host exits by itself.
 * StartHost gives the host the database path through an environment variable and collects output
 * under a lock, and WaitFor polls that buffer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Ews.Client;
using Ews.Common;
using Mongoose.Common;
using Mongoose.Ews.Server.Data;
using NUnit.Framework;

namespace Tests.Host
{
    /// <summary>
    /// Starts the host example as the README says, with the sample settings file, and a server row
    /// made beforehand through the adapter in the same database file.
    /// </summary>
    public class HostExampleTests
    {
        [Test]
        public void RunsUnlicensedProcessorsRefusesLicensedOnesAndServesEwsUntilStopped()
        {
            var file = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N") + ".db");
            // FreePort releases the port before returning, so the host can bind to it later.
            var address = "http://127.0.0.1:" + Hosting.EwsHostFixture.FreePort() + "/DataExchange";
            // The test process points its own data context at the same file that the host gets
            // through the environment, so the rows written by the adapter here are the ones the
            // host reads.
            EwsServerDataContext.DatabaseFile = file;
            MongooseObjectFactory.Current.Register<IEwsServerDataSource>(() => new EwsServerDataContext());
            var output = new StringBuilder();
            System.Diagnostics.Process host = null;
            try
            {
                // The server row and its "Temp" item exist before the host starts, so the host
                // opens this server with the value already stored.
                using (var adapter = EwsServerDataAdapter.ConnectNew("HostServer", address, "EwsRealm", "admin1", "Passw0rd!"))
                    adapter.AddValueItem("20.5", "Temp", "Temperature", "", EwsValueWriteableEnum.ReadOnly, EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "C");

                // The settings name is relative to the host's working directory. The duration
                // keeps the host alive long enough for every step, and finally kills it if it is
                // still running.
                host = StartHost("processors.json --duration 60", file, output);

                // A client call made before this line is printed could reach a port that nobody is
                // listening on yet.
                WaitFor(output, "[EWS] server 'HostServer' open");
                using (var client = new EwsClient(new EwsSecurity { UserName = "admin1", Password = "Passw0rd!" }, address, null))
                    Assert.AreEqual("20.5", client.GetValues(new GetValuesRequest { version = "1.2", GetValuesIds = new[] { "Temp" } }).GetValuesItems.Single().Value);

                // The server is stopped by changing the shared data store through the adapter, not
                // by signalling the process; the host then logs that it closed.
                using (var adapter = EwsServerDataAdapter.ConnectExisting("HostServer", "admin1", "Passw0rd!"))
                    adapter.StopServer();
                WaitFor(output, "[EWS] server 'HostServer' closed");
                // Any exception counts, because a closed endpoint can fail in several ways.
                using (var client = new EwsClient(new EwsSecurity { UserName = "admin1", Password = "Passw0rd!" }, address, null))
                    Assert.Catch<Exception>(() => client.GetValues(new GetValuesRequest { version = "1.2", GetValuesIds = new[] { "Temp" } }));

                WaitFor(output, "[Null processor] run finished, success=True");
                StringAssert.Contains("[Licensed null processor] refused", output.ToString());
                StringAssert.DoesNotContain("[Licensed null processor] run finished", output.ToString());
            }
            finally
            {
                if (host != null && !host.HasExited)
                    host.Kill();
                // Undoes the static registration and path set above, so later tests in this
                // process don't use this file.
                MongooseObjectFactory.Current.Unregister<IEwsServerDataSource>();
                EwsServerDataContext.DatabaseFile = null;
                File.Delete(file);
            }
        }

        [Test]
        public void RunsAFreshProcessorEachTimeReportsBrokenConfigurationsAndExits()
        {
            var file = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N") + ".db");
            var settings = Path.ChangeExtension(file, ".json");
            // Builds one configuration object; doubled braces are literal braces in the
            // interpolated string, and parameters is inserted as raw JSON into the array.
            string Configuration(string name, string assemblyFile, string className, int interval, string parameters) =>
                $@"{{ ""Name"": ""{name}"", ""AssemblyFile"": ""{assemblyFile}"", ""ClassName"": ""{className}"", ""IsActive"": true, ""RunsOnStart"": true, ""RunsOnSchedule"": true,
                     ""Schedule"": {{ ""Description"": ""Interval"", ""IntervalPattern"": {{ ""Interval"": {interval} }} }}, ""Parameters"": [ {parameters} ] }}";
            // Three configurations run every 2 s or at 0 s: Counting uses this test assembly's
            // processor, Fast sets a SleepDuration that the host cannot apply, and Zero has an
            // interval that must be rejected.
            File.WriteAllText(settings, "[" + string.Join(",",
                Configuration("Counting", typeof(RunCountingProcessor).Assembly.Location, typeof(RunCountingProcessor).FullName, 2, ""),
                Configuration("Fast", "Mongoose.Process.dll", "Mongoose.Process.NullProcessor", 2, @"{ ""Name"": ""SleepDuration"", ""Value"": ""fast"" }"),
                Configuration("Zero", "Mongoose.Process.dll", "Mongoose.Process.NullProcessor", 0, "")) + "]");
            var output = new StringBuilder();
            System.Diagnostics.Process host = null;
            try
            {
                // The path is quoted because the temporary folder may contain spaces.
                host = StartHost($"\"{settings}\" --duration 7", file, output);
                Assert.IsTrue(host.WaitForExit(30000), "The host did not end:\n" + output);
                // The timed WaitForExit does not wait for redirected output to finish, but the
                // call without a timeout does, so every line is in the buffer before it is
                // checked.
                host.WaitForExit();
                // Lines are trimmed because AppendLine may end them with "\r\n", and splitting on
                // '\n' alone would leave a '\r' behind.
                var lines = output.ToString().Split('\n').Select(l => l.Trim()).ToList();
                Assert.AreEqual(0, host.ExitCode, output.ToString());
                CollectionAssert.Contains(lines, "Host stopped.");

                // Runs at 0, 2, 4 and 6 s, each by a new instance, and never twice in one interval.
                var runs = lines.Count(l => l == "[Counting] run finished, success=True");
                // The run at 6 s may fall just outside the 7 s duration, so three or four runs are
                // accepted.
                Assert.That(runs, Is.InRange(3, 4), output.ToString());
                // Every finished run must report a count of 1, which holds only if each run uses a
                // new instance; a reused instance would print 2, 3 and so on.
                Assert.AreEqual(runs, lines.Count(l => l == "[Counting] Trace: runs of this instance: 1"), output.ToString());

                // Exactly one line for each broken configuration means it is reported once and
                // then skipped, not retried on every interval.
                Assert.AreEqual(1, lines.Count(l => l.StartsWith("[Fast] not run: Error when setting parameter [SleepDuration]")), output.ToString());
                Assert.AreEqual(1, lines.Count(l => l == "[Zero] not run: The interval must be greater than zero."), output.ToString());
                Assert.IsFalse(lines.Any(l => l.StartsWith("[Fast] run") || l.StartsWith("[Zero] run")), output.ToString());
            }
            finally
            {
                if (host != null && !host.HasExited)
                    host.Kill();
                File.Delete(settings);
                File.Delete(file);
            }
        }

        /// <summary>
        /// Starts the host example from its build folder, with the data store in the given file.
        /// </summary>
        static System.Diagnostics.Process StartHost(string arguments, string databaseFile, StringBuilder output)
        {
            // Redirecting output needs UseShellExecute off. The working directory is the service's
            // Debug build folder, found relative to the test output folder.
            var start = new ProcessStartInfo("mono", "Mongoose.Service.exe " + arguments)
            {
                WorkingDirectory = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../Mongoose.Service/bin/Debug/net48")),
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables[EwsServerDataContext.DatabaseFileSetting] = databaseFile;
            var host = System.Diagnostics.Process.Start(start);
            // The handler runs on another thread, so appends share a lock with WaitFor; at end of
            // stream e.Data is null, which adds an empty line.
            host.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            // Reading starts only after the handler is attached, so no line is missed.
            host.BeginOutputReadLine();
            return host;
        }

        static void WaitFor(StringBuilder output, string text)
        {
            // Checks the output every 200 ms for up to 30 seconds, then fails with everything
            // printed so far.
            var until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until)
            {
                lock (output)
                    if (output.ToString().Contains(text))
                        return;
                Thread.Sleep(200);
            }
            Assert.Fail($"The host did not print \"{text}\". It printed:\n{output}");
        }
    }

    /// <summary>
    /// Counts its runs in an instance field; the host runs it with a fresh instance each time.
    /// </summary>
    public class RunCountingProcessor : Mongoose.Process.Processor
    {
        /// <summary>
        /// Starts at zero in each instance; the prefix increment makes the first run report 1.
        /// </summary>
        private int _runs;

        /// <summary>
        /// Not licensed, so the host runs it instead of refusing it as it refuses licensed
        /// processors.
        /// </summary>
        public override bool IsLicensed => false;

        /// <summary>
        /// Returns one Trace prompt, which the host prints with the configuration name and
        /// severity, as the second test expects.
        /// </summary>
        protected override IEnumerable<Prompt> Execute_Subclass() =>
            new[] { new Prompt { Message = "runs of this instance: " + ++_runs, Severity = PromptSeverity.Trace } };
    }
}
