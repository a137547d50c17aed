using System;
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
            var folder = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../011_MongooseService/bin/Debug/net48"));
            var file = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N") + ".db");
            var address = "http://127.0.0.1:" + Hosting.EwsHostFixture.FreePort() + "/DataExchange";
            EwsServerDataContext.DatabaseFile = file;
            MongooseObjectFactory.Current.Register<IEwsServerDataSource>(() => new EwsServerDataContext());
            var output = new StringBuilder();
            System.Diagnostics.Process host = null;
            try
            {
                using (var adapter = EwsServerDataAdapter.ConnectNew("HostServer", address, "EwsRealm", "admin1", "Passw0rd!"))
                    adapter.AddValueItem("20.5", "Temp", "Temperature", "", EwsValueWriteableEnum.ReadOnly, EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "C");

                var start = new ProcessStartInfo("mono", "Mongoose.Service.exe processors.json --duration 60")
                {
                    WorkingDirectory = folder,
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                };
                start.EnvironmentVariables[EwsServerDataContext.DatabaseFileSetting] = file;
                host = System.Diagnostics.Process.Start(start);
                host.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                host.BeginOutputReadLine();

                WaitFor(output, "[EWS] server 'HostServer' open");
                using (var client = new EwsClient(new EwsSecurity { UserName = "admin1", Password = "Passw0rd!" }, address, null))
                    Assert.AreEqual("20.5", client.GetValues(new GetValuesRequest { version = "1.2", GetValuesIds = new[] { "Temp" } }).GetValuesItems.Single().Value);

                using (var adapter = EwsServerDataAdapter.ConnectExisting("HostServer", "admin1", "Passw0rd!"))
                    adapter.StopServer();
                WaitFor(output, "[EWS] server 'HostServer' closed");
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
                MongooseObjectFactory.Current.Unregister<IEwsServerDataSource>();
                EwsServerDataContext.DatabaseFile = null;
                File.Delete(file);
            }
        }

        static void WaitFor(StringBuilder output, string text)
        {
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
}
