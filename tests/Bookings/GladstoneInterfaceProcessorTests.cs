// The test helper assembly is referenced under an alias (see Process/ProcessorTests.cs).
extern alias ProcessTest;

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CYLATIA.GladstoneInterface.GladstoneBookings;
using CYLATIA.GladstoneInterface.Processors;
using Mongoose.Common;
using Mongoose.Ews.Server.Data;
using ProcessTest::Mongoose.Process.Test;
using NUnit.Framework;

namespace Tests.Bookings
{
    /// <summary>
    /// The room-booking processor, run directly (it is licensed; the host would refuse it) against
    /// the bookings stand-in (stubs/BookingsService, started under Mono), which serves a data file
    /// written here at the port of the BookingsSoap endpoint in this test assembly's config file.
    /// </summary>
    public class GladstoneInterfaceProcessorTests : IProcessorTestFixture<GladstoneInterfaceProcessor>
    {
        /// <summary>
        /// Shared by the processor's ServerName and Adapter(), so the EWS server the processor
        /// creates is the one the assertions open by name.
        /// </summary>
        const string ServerName = "Gladstone Booking Server";
        string _dbFile;
        string _bookingsFile;
        /// <summary>
        /// The bookings service process, started once for the fixture and stopped either by
        /// ExecuteTest's last step or by the teardown.
        /// </summary>
        System.Diagnostics.Process _bookings;

        [OneTimeSetUp]
        public void FixtureSetup()
        {
            // A fresh temporary store for each fixture run, with the bookings file beside it under
            // the same name: gladstone-<guid>.db and gladstone-<guid>.csv.
            _dbFile = Path.Combine(Path.GetTempPath(), "gladstone-" + Guid.NewGuid().ToString("N") + ".db");
            _bookingsFile = Path.ChangeExtension(_dbFile, ".csv");
            // The factory captures this local, so it keeps opening the same file whatever later
            // happens to the field.
            var dbFile = _dbFile;
            MongooseObjectFactory.Current.Register<IEwsServerDataSource>(() => new EwsServerDataContext(dbFile));
            // The client is built only to read the address configured for the BookingsSoap
            // endpoint; its port is passed to the bookings service so it listens where that
            // endpoint points.
            var address = new BookingsSoapClient("BookingsSoap").Endpoint.Address.Uri;
            var exe = Path.Combine(TestContext.CurrentContext.TestDirectory, "BookingsService.exe");
            // Redirecting output needs UseShellExecute off; the paths are quoted so a temp
            // directory containing spaces stays one argument.
            _bookings = new System.Diagnostics.Process { StartInfo = new ProcessStartInfo("mono", $"\"{exe}\" \"{_bookingsFile}\" {address.Port}") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
            var listening = new ManualResetEventSlim();
            var errors = new StringBuilder();
            // The service's start-up line beginning with Listening releases the wait below; output
            // and error lines arrive on other threads, so errors are appended under a lock.
            _bookings.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("Listening")) listening.Set(); };
            _bookings.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
            _bookings.Start();
            _bookings.BeginOutputReadLine();
            _bookings.BeginErrorReadLine();
            // Polls every 100 ms and fails if the process has exited or about 30 seconds have
            // passed, reporting whatever it wrote to standard error.
            for (var waited = 0; !listening.Wait(100); waited += 100)
                if (_bookings.HasExited || waited > 30000)
                    Assert.Fail("The bookings stand-in did not start: " + errors);
        }

        void StopBookings()
        {
            // Kill on a process that has already exited throws, so it is checked first;
            // WaitForExit makes the stop complete before the caller goes on, which ExecuteTest's
            // final run depends on.
            if (!_bookings.HasExited)
            {
                _bookings.Kill();
                _bookings.WaitForExit();
            }
        }

        [OneTimeTearDown]
        public void FixtureTearDown()
        {
            StopBookings();
            MongooseObjectFactory.Current.Unregister<IEwsServerDataSource>();
            // File.Delete does not throw for a missing file; an IOException from a file still in
            // use is ignored so the teardown does not fail the fixture.
            try { File.Delete(_bookingsFile); File.Delete(_dbFile); } catch (IOException) { }
        }

        /// <summary>
        /// Every field is set so ValidateTest finds nothing to report; the EWS credentials match
        /// Adapter(), and ResourceGroupIds names the two groups ExecuteTest's rooms use, leaving
        /// ROOM9's OTHER group out. ExecuteTest puts ROOM3's second booking 20 minutes ahead in the
        /// first run and 2 minutes ahead in the second, on either side of this lead time.
        /// </summary>
        public GladstoneInterfaceProcessor CreateTestableProcessor() => new GladstoneInterfaceProcessor
        {
            UserName = "member",
            Password = "secret",
            AppName = "SmartConnector",
            EwsUserName = "admin",
            EwsPassword = "Admin123",
            EndPoint = "http://localhost:5696/DataExchangeGladstone",
            ServerName = ServerName,
            BookingLeadTime = "5",
            BookingRequestEndTimeAdditionalHours = 24,
            ResourceGroupIds = "MF003C,MSWM918",
        };

        void IProcessorTestFixture<GladstoneInterfaceProcessor>.ValidateTest() => Assert.IsEmpty(this.ValidateProcessor(CreateTestableProcessor()));

        void IProcessorTestFixture<GladstoneInterfaceProcessor>.CancelTest() => this.RunCancelTest();

        /// <summary>
        /// Truncates to whole seconds, since Row writes times with the s format and drops
        /// fractions: 10:15:42.734 becomes 10:15:42, so expected and stored times can match
        /// exactly.
        /// </summary>
        static DateTime Now() => new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);

        // The processor publishes booking times in UTC.
        static DateTime Published(DateTime local) => local.ToUniversalTime();

        /// <summary>
        /// Columns follow the header in WriteBookings; the s format writes the local time with no
        /// offset or fraction.
        /// </summary>
        static string Row(string activity, string group, DateTime start, DateTime end, string resourceGroup, string rooms) =>
            string.Join(",", activity, group, start.ToString("s"), end.ToString("s"), resourceGroup, rooms);

        /// <summary>
        /// Rewrites the whole file, header first, so each run sees only the rows given here.
        /// </summary>
        void WriteBookings(params string[] rows) =>
            File.WriteAllLines(_bookingsFile, new[] { "ActivityId,ActivityGroupId,StartTime,EndTime,ResourceGroupId,ResourceProductIds" }.Concat(rows));

        static EwsServerDataAdapter Adapter() => EwsServerDataAdapter.ConnectExisting(ServerName, "admin", "Admin123");

        /// <summary>
        /// Snapshot of every value as AlternateId=Value, ordered by AlternateId so two snapshots
        /// can be compared element by element.
        /// </summary>
        static string[] Values()
        {
            using (var adapter = Adapter())
                return adapter.ValueItems.OrderBy(x => x.AlternateId).ToList().Select(x => x.AlternateId + "=" + x.Value).ToArray();
        }

        /// <summary>
        /// Checks that the room's container exists under the id Gladstone/Room &lt;room&gt; and
        /// holds exactly the four values; times are parsed with RoundtripKind and compared as a
        /// difference in seconds, which ignores Kind, so expected times must already be UTC, as
        /// Published gives.
        /// </summary>
        static void AssertRoom(string room, string group, bool inUse, DateTime start, DateTime end, double toleranceSeconds = 0)
        {
            using (var adapter = Adapter())
            {
                var id = "Gladstone/Room " + room;
                Assert.AreEqual(room, adapter.ContainerItems.Single(x => x.AlternateId == id).Name);
                var values = adapter.ValueItems.Where(x => x.Parent.AlternateId == id).ToList().ToDictionary(x => x.Name, x => x.Value);
                CollectionAssert.AreEquivalent(new[] { "GroupId", "InUse", "StartTime", "EndTime" }, values.Keys, room);
                Assert.AreEqual(group, values["GroupId"], room);
                Assert.AreEqual(inUse, bool.Parse(values["InUse"]), room);
                Assert.AreEqual(0, (DateTime.Parse(values["StartTime"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) - start).TotalSeconds, toleranceSeconds, room);
                Assert.AreEqual(0, (DateTime.Parse(values["EndTime"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) - end).TotalSeconds, toleranceSeconds, room);
            }
        }

        /// <summary>
        /// Runs against its own store file so an empty store can be checked without touching the
        /// shared one.
        /// </summary>
        [Test]
        public void RunRefusedByValidationLeavesTheStoreEmpty()
        {
            var file = Path.ChangeExtension(_dbFile, ".refused.db");
            MongooseObjectFactory.Current.Register<IEwsServerDataSource>(() => new EwsServerDataContext(file));
            try
            {
                var processor = CreateTestableProcessor();
                processor.AppName = "";
                // A refused run reports the missing AppName among its prompts and must leave all
                // three item sets of the store empty.
                CollectionAssert.Contains(this.RunTestableProcessor(processor).Select(p => p.Message), "The AppName field is required.");
                using (var store = new EwsServerDataContext(file))
                {
                    Assert.IsEmpty(((IEwsServerDataSource)store).Items);
                    Assert.IsEmpty(((IEwsValueItemDataSource)store).Items);
                    Assert.IsEmpty(((IEwsServerRequestDataSource)store).Items);
                }
            }
            finally
            {
                // Restores the fixture's registration for the other tests, capturing a local as in
                // FixtureSetup.
                var dbFile = _dbFile;
                MongooseObjectFactory.Current.Register<IEwsServerDataSource>(() => new EwsServerDataContext(dbFile));
                File.Delete(file);
            }
        }

        [Test]
        public void ExecuteTest()
        {
            // First run: ROOM1 booked now, ROOM2 later today, ROOM3 a back-to-back pair whose second
            // booking is still beyond the lead time, ROOM4 booked earlier and later today; ROOM9's
            // resource group is not asked for.
            var now = Now();
            // now is truncated to seconds, so C2 starts exactly one second after C1 ends; D1 ended
            // 40 minutes ago and D2 starts in two hours.
            WriteBookings(
                Row("A1", "Squash", now.AddMinutes(-30), now.AddMinutes(30), "MF003C", "ROOM1"),
                Row("B1", "Yoga", now.AddHours(2), now.AddHours(3), "MF003C", "ROOM2"),
                Row("C1", "Spin", now.AddMinutes(-10), now.AddMinutes(20), "MSWM918", "ROOM3"),
                Row("C2", "Pilates", now.AddMinutes(20).AddSeconds(1), now.AddMinutes(80), "MSWM918", "ROOM3"),
                Row("D1", "Boxing", now.AddMinutes(-50), now.AddMinutes(-40), "MF003C", "ROOM4"),
                Row("D2", "Tennis", now.AddHours(2), now.AddHours(3), "MF003C", "ROOM4"),
                Row("X1", "Other", now.AddMinutes(-30), now.AddMinutes(30), "OTHER", "ROOM9"));
            this.RunExecuteTest();

            using (var adapter = Adapter())
            {
                // The server the processor creates supports GetValues but not SetValues, pages
                // 1000 items and carries a GladstoneTimeStamp value.
                Assert.IsFalse(adapter.Server.SupportedMethods.SetValues);
                Assert.IsTrue(adapter.Server.SupportedMethods.GetValues);
                Assert.AreEqual(1000, adapter.Server.PageSize);
                Assert.IsTrue(adapter.ValueItems.Any(x => x.AlternateId == "Gladstone/GladstoneTimeStamp" && x.Name == "GladstoneTimeStamp"));
                // ROOM9's group OTHER is not in ResourceGroupIds, so no container is made for it.
                Assert.IsFalse(adapter.ContainerItems.Any(x => x.Name == "ROOM9"));
            }
            AssertRoom("ROOM1", "Squash", true, Published(now.AddMinutes(-30)), Published(now.AddMinutes(30)));
            AssertRoom("ROOM2", "Yoga", false, Published(now.AddHours(2)), Published(now.AddHours(3)));
            AssertRoom("ROOM3", "Spin", true, Published(now.AddMinutes(-10)), Published(now.AddMinutes(20)));
            // A room not in use shows its next booking, not one that has ended.
            AssertRoom("ROOM4", "Tennis", false, Published(now.AddHours(2)), Published(now.AddHours(3)));

            // Second run: ROOM1 is no longer booked, ROOM2's booking has begun, and ROOM3's second
            // booking now lies within the lead time but follows on, so the current one stays shown.
            now = Now();
            // ROOM1's rows are left out, so the processor has no booking for it at all.
            WriteBookings(
                Row("B1", "Yoga", now.AddMinutes(-5), now.AddMinutes(25), "MF003C", "ROOM2"),
                Row("C1", "Spin", now.AddMinutes(-10), now.AddMinutes(2), "MSWM918", "ROOM3"),
                Row("C2", "Pilates", now.AddMinutes(2).AddSeconds(1), now.AddMinutes(60), "MSWM918", "ROOM3"));
            this.RunExecuteTest();

            // With no booking the room shows No Group, not in use, with start and end about two
            // days ahead; the 60 second tolerance allows for the processor reading its own clock
            // rather than this now.
            AssertRoom("ROOM1", "No Group", false, Published(now.AddDays(2)), Published(now.AddDays(2)), 60);
            AssertRoom("ROOM2", "Yoga", true, Published(now.AddMinutes(-5)), Published(now.AddMinutes(25)));
            // C2 starts a second after C1 ends and is now inside the lead time, yet ROOM3 still
            // shows C1.
            AssertRoom("ROOM3", "Spin", true, Published(now.AddMinutes(-10)), Published(now.AddMinutes(2)));

            // The bookings service down: the run leaves every value as it was.
            var before = Values();
            // With the bookings service killed, the run must leave every value, the timestamp
            // included, exactly as the snapshot above.
            StopBookings();
            this.RunExecuteTest();
            CollectionAssert.AreEqual(before, Values());
        }
    }
}
