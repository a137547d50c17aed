// The sample class Mongoose.Process.Test (NullProcessor.cs) hides the namespace of the test helper
// assembly, so that assembly is referenced under an alias.
extern alias ProcessTest;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mongoose.Common;
using Mongoose.Process.Queue;
using ProcessTest::Mongoose.Process.Test;
using NUnit.Framework;

namespace Tests.Process
{
    /// <summary>
    /// Mono's System.Messaging hands MSMQ calls to its RabbitMQ provider (Mono.Messaging.RabbitMQ), so
    /// the queue lives in a real RabbitMQ broker (Debian rabbitmq-server) started here on loopback.
    /// </summary>
    public class QueueTests : IProcessorTestFixture<QueueTests.EnqueueProcessor>
    {
        /// <summary>A queue processor that enqueues its Item on each run.</summary>
        public class EnqueueProcessor : QueueProcessorBase<string>
        {
            /// <summary>
            /// The message this processor enqueues on each run; CreateTestableProcessor sets it to
            /// "booking 2".
            /// </summary>
            public string Item { get; set; }

            /// <summary>
            /// Returns no prompts, so a successful run yields the empty result that ExecuteTest
            /// asserts.
            /// </summary>
            protected override IEnumerable<Prompt> Execute_Subclass()
            {
                AddToQueue(Item);
                return new List<Prompt>();
            }
        }

        /// <summary>
        /// Scratch directory for the broker's home, data, logs and config files; StopBroker deletes
        /// it recursively.
        /// </summary>
        private string _dir;
        /// <summary>
        /// The broker's AMQP port. It also appears in the node name and in QueueName, so everything
        /// targets this one broker.
        /// </summary>
        private int _port;
        /// <summary>
        /// Passed to every process that StartInfo builds, so rabbitmqctl and epmd reach the same
        /// node that rabbitmq-server started.
        /// </summary>
        private Dictionary<string, string> _environment;
        private System.Diagnostics.Process _broker;

        [OneTimeSetUp]
        public void FixtureSetup()
        {
            _dir = Path.Combine(Path.GetTempPath(), "rabbitmq-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            // FreePort releases the port before returning, so it is free only when checked. The
            // node, distribution and epmd ports each come from separate calls.
            _port = Hosting.EwsHostFixture.FreePort();
            // Every data, log and config path points into _dir, so the broker's state stays inside
            // this fixture's directory.
            _environment = new Dictionary<string, string>
            {
                ["HOME"] = _dir,
                ["RABBITMQ_NODENAME"] = "mongoose" + _port + "@localhost",
                ["RABBITMQ_NODE_IP_ADDRESS"] = "127.0.0.1",
                ["RABBITMQ_NODE_PORT"] = _port.ToString(),
                ["RABBITMQ_DIST_PORT"] = Hosting.EwsHostFixture.FreePort().ToString(),
                ["ERL_EPMD_PORT"] = Hosting.EwsHostFixture.FreePort().ToString(),
                ["RABBITMQ_MNESIA_BASE"] = Path.Combine(_dir, "mnesia"),
                ["RABBITMQ_LOG_BASE"] = Path.Combine(_dir, "log"),
                ["RABBITMQ_FEATURE_FLAGS_FILE"] = Path.Combine(_dir, "feature_flags"),
                ["RABBITMQ_ENABLED_PLUGINS_FILE"] = Path.Combine(_dir, "enabled_plugins"),
                ["RABBITMQ_CONFIG_FILE"] = Path.Combine(_dir, "rabbitmq"),
                ["RABBITMQ_ADVANCED_CONFIG_FILE"] = Path.Combine(_dir, "advanced.config")
            };
            // Output and error are redirected by StartInfo. The read loops below must start, or a
            // full pipe would block the broker.
            _broker = System.Diagnostics.Process.Start(StartInfo("/usr/lib/rabbitmq/bin/rabbitmq-server", ""));
            // Drained so that the broker never blocks on a full pipe.
            _broker.BeginOutputReadLine();
            _broker.BeginErrorReadLine();
            // Polls every 250 ms until the AMQP port accepts a connection. The fixture fails if
            // the broker exits first or if 90 seconds pass.
            var started = DateTime.Now;
            while (!CanConnect(_port))
            {
                Assert.IsFalse(_broker.HasExited, "rabbitmq-server stopped");
                Assert.Less((DateTime.Now - started).TotalSeconds, 90, "rabbitmq-server did not start");
                Thread.Sleep(250);
            }
        }

        [OneTimeTearDown]
        public void StopBroker()
        {
            if (_broker != null)
            {
                // rabbitmqctl gets the same environment, so it stops this node. The broker is
                // killed if it is still running after 30 s.
                Run("/usr/lib/rabbitmq/bin/rabbitmqctl", "stop");
                if (!_broker.WaitForExit(30000)) _broker.Kill();
                _broker.Dispose();
                // The broker started its own epmd on ERL_EPMD_PORT; it outlives the broker.
                Run("epmd", "-kill");
            }
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// For example, with port 5673 this is localhost:5673\private$\bookings. The broker lists
        /// the queue under the part after the host, which MessagesOnBroker matches.
        /// </summary>
        private string QueueName => $@"localhost:{_port}\private$\bookings";

        public EnqueueProcessor CreateTestableProcessor() => new EnqueueProcessor { Item = "booking 2", Queue = { Name = QueueName } };

        public void ValidateTest() { }

        public void CancelTest() { }

        [Test]
        public void ExecuteTest()
        {
            // The queue and the processor both use QueueName, so their messages land in one broker
            // queue.
            var queue = new Queue { Name = QueueName, Label = "Bookings" };
            // Mono's MessageQueue has no DefaultPropertiesToSend (NotImplementedException), which the
            // create branch sets right after MessageQueue.Create, so the first use reports the
            // creation error although the queue was created (the broker declares it on first send).
            Assert.AreEqual(1, GenericValidator.ValidateItem(queue).Count);
            Assert.IsTrue(queue.EnsureQueueExists());

            queue.AddToQueue("booking 1");
            Assert.IsEmpty(this.RunTestableProcessor());
            // One message from queue.AddToQueue plus one from the processor run gives a count of
            // 2.
            Assert.AreEqual("2", MessagesOnBroker());
            Assert.IsFalse(queue.IsFull(null));
        }

        private string MessagesOnBroker()
        {
            // With -q and --no-table-headers, each line holds a queue name and its count,
            // separated by a tab. Single fails if the queue is missing or listed twice.
            var line = Run("/usr/lib/rabbitmq/bin/rabbitmqctl", "list_queues -q --no-table-headers name messages")
                .Split('\n').Select(x => x.Split('\t')).Single(x => x[0] == @"private$\bookings");
            return line[1].Trim();
        }

        private ProcessStartInfo StartInfo(string file, string arguments)
        {
            // Redirection lets Run read the tool's output. The working directory and environment
            // match the broker's.
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = _dir };
            foreach (var pair in _environment) info.EnvironmentVariables[pair.Key] = pair.Value;
            return info;
        }

        private string Run(string file, string arguments)
        {
            using (var process = System.Diagnostics.Process.Start(StartInfo(file, arguments)))
            {
                // Stderr is read asynchronously while stdout is read to the end. This way the
                // child cannot block on a full stderr pipe while this thread waits on stdout.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // A nonzero exit code fails the test, and the message includes the command and its
                // stderr.
                Assert.AreEqual(0, process.ExitCode, file + " " + arguments + ": " + error.Result);
                return output;
            }
        }


        /// <summary>
        /// Returns true as soon as a TCP connect succeeds. A SocketException means nothing listens
        /// on the port yet.
        /// </summary>
        private static bool CanConnect(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
