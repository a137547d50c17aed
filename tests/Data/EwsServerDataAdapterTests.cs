/*
 * Exercises EwsServerDataAdapter against an SQLite store held in a new temporary file for each
 * test. SetUp registers a store factory and a memory cache with MongooseObjectFactory and creates
 * Server1 with user admin1, so every test starts from one server, one user and one pending Start
 * request. Most tests change data through that adapter and then open a second connection by name,
 * user and password, which lets them assert on what was persisted rather than on the objects they
 * hold in memory. Refusals are checked by the exact ApplicationException message, and TearDown
 * disposes the adapter, removes the factory registrations and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using Ews.Common;
using Mongoose.Common;
using Mongoose.Ews.Server.Data;
using NUnit.Framework;

namespace Tests.Data
{
    /// <summary>
    /// EwsServerDataAdapter as a processor uses it, over the SQLite store in a fresh file per test.
    /// </summary>
    public class EwsServerDataAdapterTests
    {
        /// <summary>
        /// Shared by the first user and by every later connect and AddUser call that must pass the
        /// password rules.
        /// </summary>
        const string Password = "Passw0rd!";
        string _file;
        EwsServerDataAdapter _adapter;

        [SetUp]
        public void SetUp()
        {
            // A GUID in the file name keeps each test's database apart from every other test's
            // database.
            _file = Path.Combine(Path.GetTempPath(), "ews-data-" + Guid.NewGuid().ToString("N") + ".db");
            // The lambda below captures this local instead of the field, so the factory keeps the
            // path of this test's file.
            var file = _file;
            // Registers a factory rather than an instance, so each resolution opens a new context
            // over the same file.
            MongooseObjectFactory.Current.Register<IEwsServerDataSource>(() => new EwsServerDataContext(file));
            MongooseObjectFactory.Current.Register<ICache>(new MemoryCacheProvider());
            // Creates the server and its first user; the test of ConnectNew shows this also writes
            // one pending Start request by that user.
            _adapter = EwsServerDataAdapter.ConnectNew("Server1", "http://localhost:5696/Ews", "realm", "admin1", Password);
        }

        [TearDown]
        public void TearDown()
        {
            // The null-conditional covers a SetUp that threw before the adapter was assigned.
            _adapter?.Dispose();
            MongooseObjectFactory.Current.Unregister<IEwsServerDataSource>();
            MongooseObjectFactory.Current.Unregister<IEwsTokenAuthenticator>();
            // An IOException on delete is swallowed so that a file still held open cannot fail the
            // teardown.
            try { File.Delete(_file); } catch (IOException) { }
        }

        /// <summary>
        /// Opens a separate context on the test's file, which lets tests read or change rows
        /// without going through the adapter.
        /// </summary>
        EwsServerDataContext Store() => new EwsServerDataContext(_file);

        List<EwsServerRequest> Requests()
        {
            // Ordered by Id, the order in which the resolution test compares the requests.
            using (var store = Store())
                return ((IEwsServerRequestDataSource)store).Items.OrderBy(x => x.Id).ToList();
        }

        /// <summary>
        /// Accepts only ApplicationException itself, not a subclass, and returns its message for
        /// comparison.
        /// </summary>
        static string Refusal(TestDelegate call) => Assert.Throws<ApplicationException>(call).Message;

        /// <summary>
        /// Runs the call with the process's local time zone set to the given one (Mono reads TZ).
        /// </summary>
        static void InZone(string zone, Action call)
        {
            // The previous value, which may be null, is restored in the finally block even when
            // the call throws.
            var previous = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", zone);
            // Clearing the cache makes TimeZoneInfo.Local pick up the new zone instead of the one
            // it had already read.
            TimeZoneInfo.ClearCachedData();
            try { call(); }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", previous);
                TimeZoneInfo.ClearCachedData();
            }
        }

        /// <summary>
        /// Adds a forceable, writeable double of 1.5 named after its alternate ID plus "Name", so
        /// "V1" is named "V1Name", a name a later case-insensitive lookup relies on.
        /// </summary>
        EwsValueItem AddDouble(string id, EwsContainerItem parent = null) =>
            _adapter.AddValueItem(1.5, id, id + "Name", "d", EwsValueWriteableEnum.Writeable, EwsValueForceableEnum.Forceable, EwsValueStateEnum.Good, "C", parent);

        [Test]
        public void ConnectNewCreatesServerUserAndStartRequestThenConnectsByNameUserAndPassword()
        {
            Assert.AreEqual("Server1", _adapter.ServerName);
            Assert.AreEqual("admin1", _adapter.AuthenticatedUser.UserName);
            Assert.IsTrue(_adapter.SupportedMethodNames.Contains("GetValues"));
            Assert.IsFalse(_adapter.SupportedMethodNames.Contains("GetHistoricalDataAggregation"));
            var request = Requests().Single();
            Assert.AreEqual(EwsServerRequestType.Start, request.RequestType);
            Assert.AreEqual(EwsServerRequestResolution.Pending, request.Resolution);
            Assert.AreEqual("admin1", request.RequestedBy);

            // Names compare as on SQL Server: without regard to case.
            using (var again = EwsServerDataAdapter.ConnectExisting("SERVER1", "Admin1", Password))
                Assert.AreEqual(_adapter.ServerId, again.ServerId);
            // Only the password's case differs from the accepted one, so passwords are
            // case-sensitive even though server and user names are not.
            Assert.AreEqual("EwsServer not found or authorization failed", Refusal(() => EwsServerDataAdapter.ConnectExisting("Server1", "admin1", "passw0rd!")));
            // An unknown server gets the same message as a wrong password.
            Assert.AreEqual("EwsServer not found or authorization failed", Refusal(() => EwsServerDataAdapter.ConnectExisting("Server2", "admin1", Password)));
            // The name alone makes this a duplicate, even with a different address, realm and
            // user.
            Assert.AreEqual("EwsServer with name 'Server1' already exists", Refusal(() => EwsServerDataAdapter.ConnectNew("Server1", "http://localhost:5697/Ews", "r", "admin2", Password)));
        }

        /// <summary>
        /// The smallest IHasDataAdapter, so that InjectDataAdapter has a property to set.
        /// </summary>
        class Processor : IHasDataAdapter
        {
            public EwsServerDataAdapter DataAdapter { get; set; }
        }

        /// <summary>
        /// Signs in with the given claims only while InjectDataAdapter runs, and restores the
        /// previous principal in finally, so a refusal that is thrown does not leave it on the
        /// thread.
        /// </summary>
        static Processor InjectAs(IEnumerable<Claim> claims)
        {
            var previous = Thread.CurrentPrincipal;
            Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(claims, "Digest"));
            try
            {
                var processor = new Processor();
                processor.InjectDataAdapter();
                return processor;
            }
            finally
            {
                Thread.CurrentPrincipal = previous;
            }
        }

        [Test]
        public void ProcessorsConnectByTheTokenClaimsOfTheirUserAndNoOtherVectorDoes()
        {
            // The data context also serves as the token authenticator for this test.
            MongooseObjectFactory.Current.Register<IEwsTokenAuthenticator>(() => Store());
            // The claims are built from the user name, the user's ID and the server ID, the same
            // inputs an injected processor is authenticated by.
            var claims = ClaimsTransformer.BaseClaimsForEwsUser("admin1", _adapter.AuthenticatedUser.Id.ToString(), _adapter.Server.Id);
            using (var adapter = InjectAs(claims).DataAdapter)
                Assert.AreEqual("admin1", adapter.AuthenticatedUser.UserName);

            // Claims built for a different user ID are taken only for their AuthenticationTokenIv
            // claim.
            var otherVector = ClaimsTransformer.BaseClaimsForEwsUser("admin1", "99", _adapter.Server.Id).Single(x => x.Type == ClaimsTransformer.AuthenticationTokenIv);
            // Swapping that one claim into the otherwise valid set must be enough for injection to
            // refuse the connection.
            var tampered = claims.Where(x => x.Type != ClaimsTransformer.AuthenticationTokenIv).Concat(new[] { otherVector });
            Assert.AreEqual("EwsServer not found or authorization failed", Refusal(() => InjectAs(tampered)));
        }

        [Test]
        public void ServerSettingsAreKeptAndNamesAddressesAndRootIdStayUnique()
        {
            // Each setting is changed through the adapter here and then read back through a new
            // connection below.
            _adapter.ModifyServerPageSize(500);
            _adapter.ModifyServerAllowCookies(true);
            _adapter.ModifyServerRealm("other");
            _adapter.ModifyServerSupportedMethods(new Mongoose.Ews.Server.Data.Shared.EwsServerMethods { GetValues = true });
            _adapter.ModifyServerSupportedHashAlgorithms(new EwsServerHashingAlgorithms { Sha256 = true });
            _adapter.ModifyServerRootContainerItemAlternateId("Root");

            using (var again = EwsServerDataAdapter.ConnectExisting("Server1", "admin1", Password))
            {
                Assert.AreEqual(500, again.PageSize);
                Assert.IsTrue(again.Server.AllowCookies);
                Assert.AreEqual("other", again.Server.Realm);
                // Only GetValues was switched on, yet GetWebServiceInformation is expected in the
                // list as well.
                CollectionAssert.AreEquivalent(new[] { "GetValues", "GetWebServiceInformation" }, again.SupportedMethodNames);
                CollectionAssert.AreEqual(new[] { Ews.Common.Authentication.HttpDigestHashAlgorithm.Sha256 }, again.Server.SupportedHashingAlgorithms.ToList());
                Assert.AreEqual("Root", again.Server.RootContainerItemAlternateId);
            }

            // The final argument of this overload is expected to come back as AllowCookies set to
            // true.
            using (var second = EwsServerDataAdapter.ConnectNew("Server2", "http://localhost:5697/Ews", "r", "admin2", Password, false, true))
                Assert.IsTrue(second.Server.AllowCookies);
            // Renaming to a name that differs from Server2 only by case is refused, and the
            // message repeats the name as it was requested.
            Assert.AreEqual("EwsServer with name 'server2' already exists", Refusal(() => _adapter.ModifyServerName("server2")));
            // The address comparison also ignores case, here in the scheme.
            Assert.AreEqual("EwsServer with address '{0}' already exists", Refusal(() => _adapter.ModifyServerAddress("HTTP://localhost:5697/Ews")));
            // An alternate ID used as the root container ID counts as taken for new items.
            Assert.AreEqual("Alternate ID is already in use by another item", Refusal(() => _adapter.AddContainerItem("Root", "x", "d", EwsContainerTypeEnum.Folder)));
        }

        [Test]
        public void UsersFollowTheNamePasswordAndLastUserRules()
        {
            // A four-character user name is refused with the message shown.
            Assert.AreEqual("username is empty", Refusal(() => _adapter.AddUser("abcd", Password)));
            // "password1" fails the password rules, while "Abcdefg1" and "Other#pass" further down
            // pass them.
            Assert.AreEqual("Invalid password", Refusal(() => _adapter.AddUser("second", "password1")));
            Assert.AreEqual("EwsUser with 'admin1' already exists", Refusal(() => _adapter.AddUser("admin1", Password)));
            // Deleting the only user is refused, so a server always keeps at least one user.
            Assert.AreEqual("Cannot delete the only user remaining", Refusal(() => _adapter.DeleteUser(_adapter.AuthenticatedUser)));

            var second = _adapter.AddUser("second", "Abcdefg1");
            // Deactivating the authenticated user is refused with the self-deletion message.
            Assert.AreEqual("The user cannot delete itself", Refusal(() => _adapter.ModifyUserIsActive(_adapter.AuthenticatedUser, false)));
            _adapter.ModifyUserIsActive(second.Id, false);
            // An inactive user cannot connect even with a correct password, and gets the generic
            // message.
            Assert.AreEqual("EwsServer not found or authorization failed", Refusal(() => EwsServerDataAdapter.ConnectExisting("Server1", "second", "Abcdefg1")));
            _adapter.ModifyUserPassword(second.Id, "Other#pass");
            _adapter.ModifyUserIsActive(second.Id, true);
            using (var asSecond = EwsServerDataAdapter.ConnectExisting("Server1", "second", "Other#pass"))
                Assert.AreEqual(2, asSecond.Users.Count());
            _adapter.DeleteUser(second.Id);
            Assert.AreEqual(1, _adapter.Users.Count());
        }

        [Test]
        public void ContainersAreAddedRenamedMovedAndDeleted()
        {
            var building = _adapter.AddContainerItem("B1", "Building", "d", EwsContainerTypeEnum.Folder);
            var floor = _adapter.AddContainerItem("F1", "Floor", "d", EwsContainerTypeEnum.Folder, building);
            _adapter.AddContainerItem("F2", "Other", "d", EwsContainerTypeEnum.Folder);
            var point = AddDouble("V1", floor);

            // Renaming below a parent while items sit at the root: the query walks Parent.
            _adapter.ModifyContainerItemName(floor, "Floor 1");
            // "f2" and "building" match F2 and the root container Building only when case is
            // ignored, so the rename clashes.
            Assert.AreEqual("Name is already in user within this container already", Refusal(() => _adapter.ModifyContainerItemName("f2", "building")));
            Assert.AreEqual("Alternate ID is already in use by another item", Refusal(() => _adapter.AddContainerItem("b1", "x", "d", EwsContainerTypeEnum.Folder)));
            // A container cannot become its own parent, nor can it move under one of its own
            // descendants.
            Assert.AreEqual("Container cannot have parent which is in its children tree", Refusal(() => _adapter.ModifyContainerItemParent(floor, floor)));
            Assert.AreEqual("Container cannot have parent which is in its children tree", Refusal(() => _adapter.ModifyContainerItemParent(building, floor)));
            var structure = _adapter.AddContainerItem("S1", "Structure", "d", EwsContainerTypeEnum.Structure);
            // Adding a folder under a Structure container is refused with the message shown.
            Assert.AreEqual("Container defined with '{0}' may only have children that are containers", Refusal(() => _adapter.AddContainerItem("X1", "x", "d", EwsContainerTypeEnum.Folder, structure)));

            // A null parent moves F1 to the root, and the next line puts it back under Building.
            _adapter.ModifyContainerItemParent("F1", null);
            _adapter.ModifyContainerItemParent(floor, building);
            _adapter.ModifyValueItemParent(point, building);
            // A fresh connection reads the persisted state, not the objects this adapter holds in
            // memory.
            using (var reader = EwsServerDataAdapter.ConnectExisting("Server1", "admin1", Password))
            {
                var read = reader.ContainerItems.Single(x => x.AlternateId == "B1");
                CollectionAssert.AreEquivalent(new[] { "Floor 1" }, read.ContainerItems.Select(x => x.Name));
                CollectionAssert.AreEquivalent(new[] { "V1" }, read.ValueItems.Select(x => x.AlternateId));
                Assert.AreEqual(0, reader.ContainerItems.Single(x => x.AlternateId == "F1").ValueItems.Count);
                // The lowercase alternate ID and name still match, so this lookup is expected to
                // ignore case.
                Assert.IsNotNull(reader.ValueItems.FirstOrDefault(x => x.Parent.AlternateId == "b1" && x.Name == "v1name"));
            }

            // A deleted container leaves its contents at the root.
            _adapter.DeleteContainerItem("B1");
            Assert.IsNull(_adapter.ContainerItems.Single(x => x.AlternateId == "F1").Parent);
            Assert.IsNull(_adapter.ValueItems.Single(x => x.AlternateId == "V1").Parent);
        }

        [Test]
        public void ValuesAreTypeCheckedForcedOnlyWhenForceableAndLeaveHistory()
        {
            var point = AddDouble("V1");
            var history = _adapter.AddHistoryItem("H1", "History", "d", point);
            var fixedPoint = _adapter.AddValueItem(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc), "V2", "When", "d", EwsValueWriteableEnum.Writeable, EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "");
            // A DateTime value is stored as a round-trip string in UTC.
            Assert.AreEqual("2024-01-02T03:04:05.0000000Z", fixedPoint.Value);
            // A DateTime value holds a UTC time: a local one (Local or Unspecified) is converted on
            // modify as on add, here in a zone west of UTC with a half hour.
            InZone("America/St_Johns", () =>
            {
                // The same instant expressed in the zone's local time.
                var local = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToLocalTime();
                foreach (var kind in new[] { DateTimeKind.Local, DateTimeKind.Unspecified })
                    Assert.AreEqual("2024-01-02T03:04:05.0000000Z", _adapter.ModifyValueItemValue(fixedPoint, DateTime.SpecifyKind(local, kind)).Value, kind.ToString());
            });

            // Each of these three steps writes a history record: 2.5 as Good, then 3.25 as Forced,
            // then 3.25 again as Good after the unforce.
            _adapter.ModifyValueItemValue(point, 2.5);
            _adapter.ForceValueItem("V1", 3.25);
            Assert.AreEqual(EwsValueStateEnum.Forced, point.State);
            _adapter.UnforceValueItem(point);
            // A bool is refused for a double item.
            Assert.AreEqual("Value is not consistent with type", Refusal(() => _adapter.ModifyValueItemValue(point, true)));
            // Forcing is refused when the item was added as NotForceable.
            Assert.AreEqual("ValueItem is not forceable", Refusal(() => _adapter.ForceValueItem(fixedPoint, DateTime.UtcNow)));
            // Integer items take the int overloads, as Int32 and Enum were one type before.
            var count = _adapter.AddValueItem("V3", "Count", "d", EwsValueTypeEnum.Integer, EwsValueWriteableEnum.Writeable, EwsValueForceableEnum.Forceable, EwsValueStateEnum.Good, "");
            // The cast to int? selects the integer overload of ModifyValueItemValue.
            Assert.AreEqual(4, _adapter.ModifyValueItemValue(count, (int?)4).GetValue());

            using (var reader = EwsServerDataAdapter.ConnectExisting("Server1", "admin1", Password))
            {
                var read = reader.ValueItems.Single(x => x.AlternateId == "V1");
                // After the unforce, the value stays at the forced 3.25 while the state returns to
                // Good.
                Assert.AreEqual("3.25", read.Value);
                Assert.AreEqual(EwsValueStateEnum.Good, read.State);
                var records = reader.HistoryRecords.Where(x => x.EwsHistoryItem.Id == history.Id).OrderBy(x => x.Id).ToList();
                CollectionAssert.AreEqual(new[] { "2.5", "3.25", "3.25" }, records.Select(x => x.Value));
                CollectionAssert.AreEqual(new[] { EwsValueStateEnum.Good, EwsValueStateEnum.Forced, EwsValueStateEnum.Good }, records.Select(x => x.State));
            }
        }

        [Test]
        public void HistoryRecordsAreAddedWhenValidAndDeletedByRange()
        {
            var point = AddDouble("V1");
            var history = _adapter.AddHistoryItem("H1", "History", "d", point);
            var start = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Of the four records, "not a number" does not fit the double item and is dropped,
            // leaving three.
            _adapter.AddHistoryRecordsManually("H1", new List<Tuple<EwsValueStateEnum, DateTime, string>>
            {
                Tuple.Create(EwsValueStateEnum.Good, start, "1.5"),
                Tuple.Create(EwsValueStateEnum.Good, start.AddHours(1), "not a number"),
                Tuple.Create(EwsValueStateEnum.Uncertain, start.AddHours(2), "2"),
                Tuple.Create(EwsValueStateEnum.Good, start.AddHours(3), "3")
            });
            // Three records confirm that the invalid record was skipped rather than causing the
            // whole batch to be refused.
            Assert.AreEqual(3, _adapter.HistoryRecords.Count());

            // A begin later than the end is refused.
            Assert.AreEqual("begin and end must not be null and begin must not be later than end", Refusal(() => _adapter.DeleteHistoryRecords(history, start.AddHours(2), start)));
            // The range removes the record at two hours but keeps the one at exactly three hours,
            // which leaves 1.5 and 3.
            _adapter.DeleteHistoryRecords("H1", start.AddHours(1), start.AddHours(3));
            CollectionAssert.AreEquivalent(new[] { "1.5", "3" }, _adapter.HistoryRecords.Select(x => x.Value));

            // History items and their records go with their value item.
            _adapter.DeleteValueItem("V1");
            // Deleting the value item also removes its history item and that item's records.
            Assert.AreEqual(0, _adapter.HistoryItems.Count());
            Assert.AreEqual(0, _adapter.HistoryRecords.Count());
        }

        [Test]
        public void AlarmsMoveThroughTheStatesOfTheirModel()
        {
            var fire = _adapter.AddAlarmEventType("Fire", "f");
            var alarm = _adapter.AddAlarmItem("A1", "Alarm", "d", null, AlarmTransitionModel.SingleAcknowledgeRequirement);
            Assert.AreEqual(EwsAlarmStateEnum.Normal, alarm.State);
            // An alarm in Normal cannot be acknowledged under the single-acknowledge model.
            Assert.IsTrue(Refusal(() => _adapter.AcknowledgeAlarmItem(alarm, "ack", fire, 10)).StartsWith("This ItemState cannot transition from 'Single Acknowledge Requirement'"));

            // One second back allows for the clock's resolution when CreatedTime is compared
            // below.
            var before = DateTime.UtcNow.AddSeconds(-1);
            _adapter.ActivateAlarmItem(alarm, "up", fire, 10);
            // The alarm is reached by its alternate ID, and a null message is passed.
            _adapter.AcknowledgeAlarmItem("A1", null, fire, 10);
            // A second acknowledgement of an alarm that is already acknowledged is refused.
            Assert.AreEqual("This ItemState is already in progress", Refusal(() => _adapter.AcknowledgeAlarmItem(alarm, "again", fire, 10)));
            _adapter.ResetAlarmItem(alarm, "down", fire, 10);
            // Under this model, a reset after the acknowledgement returns the alarm straight to
            // Normal.
            Assert.AreEqual(EwsAlarmStateEnum.Normal, alarm.State);
            // Setting the state directly is refused for an item under the single-acknowledge
            // model.
            Assert.Throws<NotSupportedException>(() => _adapter.ModifyAlarmItemState(alarm, EwsAlarmStateEnum.Active, "m", EwsAlarmAcknowledgeableEnum.Yes, fire, 5));

            var extended = _adapter.AddAlarmItem("A2", "Extended", "d", null, AlarmTransitionModel.ExtendedAcknowledgeRequirement);
            _adapter.ActivateAlarmItem(extended, "up", null, 20);
            _adapter.ResetAlarmItem(extended, "down", null, 20);
            // Under the extended model, a reset before any acknowledgement stops at Reset, and
            // only the acknowledgement below brings the alarm to Normal.
            Assert.AreEqual(EwsAlarmStateEnum.Reset, extended.State);
            _adapter.AcknowledgeAlarmItem(extended, "ack", null, 20);
            Assert.AreEqual(EwsAlarmStateEnum.Normal, extended.State);

            using (var reader = EwsServerDataAdapter.ConnectExisting("Server1", "admin1", Password))
            {
                var events = reader.AlarmEvents.Where(x => x.Source.AlternateId == "A1").OrderBy(x => x.Id).ToList();
                // Three successful transitions give three events, and the two refused calls left
                // none.
                CollectionAssert.AreEqual(new[] { EwsAlarmStateEnum.Active, EwsAlarmStateEnum.Acknowledged, EwsAlarmStateEnum.Normal }, events.Select(x => x.State));
                // An acknowledgement without a message repeats the last one; every event keeps when it
                // was raised and when it was recorded.
                Assert.AreEqual("up", events[1].Message);
                Assert.IsTrue(events.All(x => x.OccurrenceDateTime == events[0].OccurrenceDateTime && x.CreatedTime >= before && x.Type.Name == "Fire"));
            }

            // With both bounds null, every event of A1 is deleted.
            _adapter.DeleteAlarmEvents("A1", null, null);
            Assert.AreEqual(0, _adapter.AlarmEvents.Count(x => x.Source.AlternateId == "A1"));
            var unrestricted = _adapter.AddAlarmItem("A3", "Free", "d", null, AlarmTransitionModel.Unrestricted);
            // The unrestricted model accepts a direct change of state.
            _adapter.ModifyAlarmItemState(unrestricted, EwsAlarmStateEnum.Disabled, "off", EwsAlarmAcknowledgeableEnum.No, null, 1);
            Assert.AreEqual(EwsAlarmStateEnum.Disabled, unrestricted.State);
        }

        [Test]
        public void EnumItemsLimitTheValuesOfTheirValueItems()
        {
            var modes = _adapter.AddEnumItem("E1", "Modes");
            _adapter.ModifyEnumItemAddValue(modes, "Off", 0);
            _adapter.ModifyEnumItemAddValue("E1", "On", 1);
            var mode = _adapter.AddValueItem((int?)1, "V1", "Mode", "d", EwsValueWriteableEnum.Writeable, EwsValueForceableEnum.Forceable, EwsValueStateEnum.Good, "", null, modes);
            // Giving the item an enum makes its type Enum.
            Assert.AreEqual(EwsValueTypeEnum.Enum, mode.Type);
            _adapter.ModifyValueItemValue(mode, (int?)0);
            // 5 is not one of the enum's values, 0 and 1.
            Assert.AreEqual("value is not an acceptable value for the configured enum", Refusal(() => _adapter.ModifyValueItemValue("V1", (int?)5)));
            // Enum names are unique within the server regardless of case.
            Assert.AreEqual("EwsEnum with name 'modes' already exists within this EwsServer", Refusal(() => _adapter.AddEnumItem("E2", "modes")));
            // Enum items and value items share one space of alternate IDs.
            Assert.AreEqual("Alternate ID is already in use by another item", Refusal(() => AddDouble("E1")));

            // Swapping the enum of an enum item reads its current value as a number.
            var levels = _adapter.AddEnumItem("E2", "Levels");
            _adapter.ModifyEnumItemAddValue(levels, "Low", 7);
            _adapter.ModifyValueItemEnum(mode, levels);
            // After the swap, the value reads 7, the only value that Levels holds.
            Assert.AreEqual("7", mode.Value);

            _adapter.ModifyEnumItemRemoveValue(modes, "Off");
            using (var reader = EwsServerDataAdapter.ConnectExisting("Server1", "admin1", Password))
            {
                // Removing Off leaves On as E1's only value, and the value item now points to E2.
                CollectionAssert.AreEqual(new[] { "On" }, reader.EnumItems.Single(x => x.AlternateId == "E1").Values.Select(x => x.Text));
                Assert.AreEqual("E2", reader.ValueItems.Single().Enum.AlternateId);
            }
        }

        [Test]
        public void SubscriptionsNotifyChangesUntilTheyEnd()
        {
            var point = AddDouble("V1");
            AddDouble("V2");
            // Subscribes both value items, with 10 as the duration argument.
            var subscription = _adapter.AddValueSubscription(10, _adapter.ValueItems.ToList());
            var first = _adapter.CreateNotificationSession(subscription);
            // The first session reports every subscribed item, whether or not it has changed.
            Assert.AreEqual(2, _adapter.NotificationItems.Count(x => x.NotificationId == first.Id));
            Assert.AreEqual(first.AlternateId, subscription.ActiveNotificationId);

            _adapter.ModifyValueItemValue(point, 9.0);
            // A later session, reached through the subscription's alternate ID and
            // NextNotificationId, holds only the items changed since the previous one, here V1.
            var next = _adapter.CreateNotificationSession(subscription.AlternateId, subscription.NextNotificationId);
            var items = _adapter.NotificationItems.Where(x => x.NotificationId == next.Id).ToList();
            Assert.AreEqual("V1", items.Single().ValueChanged.AlternateId);
            StringAssert.StartsWith("Value for V1 changed at", items.Single().ToString());
            // Single notifications cannot be deleted; deletion is only offered per subscription.
            Assert.Throws<NotSupportedException>(() => _adapter.DeleteNotification(next));
            _adapter.DeleteNotifications(subscription);
            // After DeleteNotifications, the test expects one notification to remain.
            Assert.AreEqual(1, _adapter.Notifications.Count());
            // A change of state alone is notified as well.
            _adapter.ModifyValueItemState(point, EwsValueStateEnum.Uncertain);
            var stateSession = _adapter.CreateNotificationSession(subscription.AlternateId, subscription.NextNotificationId);
            Assert.AreEqual(EwsValueStateEnum.Uncertain, _adapter.NotificationItems.Single(x => x.NotificationId == stateSession.Id).ValueChanged.State);

            var alarm = _adapter.AddAlarmItem("A1", "Alarm", "d", point, AlarmTransitionModel.Unrestricted);
            _adapter.ActivateAlarmItem(alarm, "up", null, 10);
            var alarms = _adapter.AddAlarmSubscription(10, _adapter.AlarmItems.ToList());
            var alarmSession = _adapter.CreateNotificationSession(alarms);
            // The alarm was activated before the subscription existed, and the first session still
            // reports its current Active state.
            Assert.AreEqual(EwsAlarmStateEnum.Active, _adapter.NotificationItems.Single(x => x.NotificationId == alarmSession.Id).AlarmChanged.State);
            // An event is notified once it is recorded, even if it occurred before the last notification.
            _adapter.ResetAlarmItem(alarm, "down", null, 10, DateTime.UtcNow.AddMinutes(-1));
            var resetSession = _adapter.CreateNotificationSession(alarms.AlternateId, alarms.NextNotificationId);
            Assert.AreEqual(EwsAlarmStateEnum.Reset, _adapter.NotificationItems.Single(x => x.NotificationId == resetSession.Id).AlarmChanged.State);
            var hierarchy = _adapter.AddHierarchySubscription(10, _adapter.ValueItems.ToList<EwsCommonDataItem<int>>());
            // A hierarchy subscription over the two value items reports both in its first session.
            Assert.AreEqual(2, _adapter.NotificationItems.Count(x => x.NotificationId == _adapter.CreateNotificationSession(hierarchy).Id));

            _adapter.RenewSubscription(subscription, 20);
            _adapter.TerminateSubscription(subscription);
            // A terminated subscription can no longer be renewed.
            Assert.AreEqual("Subscription is not active", Refusal(() => _adapter.RenewSubscription(subscription, 20)));
            // A negative duration creates a subscription that has already expired.
            var expired = _adapter.AddValueSubscription(-1, _adapter.ValueItems.ToList());
            Assert.AreEqual("Subscription is not active", Refusal(() => _adapter.CreateNotificationSession(expired)));
            // Trying to open a session on the expired subscription also stores its status as
            // Inactive.
            Assert.AreEqual(EwsSubscriptionStatusEnum.Inactive, _adapter.Subscriptions.Single(x => x.Id == expired.Id).Status);
        }

        [Test]
        public void StartStopRequestsAreResolvedByTheServerStateAndPurgeEmptiesTheServer()
        {
            // Requests in order: the Start from ConnectNew stays Pending, this Stop of a server
            // that is not running resolves as AlreadyStopped, the Start after IsRunning is set in
            // the store is Declined, and the final Stop is left Pending.
            _adapter.StopServer();
            using (var store = Store())
            {
                ((IEwsServerDataSource)store).Items.Single().IsRunning = true;
                // Setting IsRunning directly in the store makes the server look as if it were
                // already running.
                store.Save();
            }
            using (var again = EwsServerDataAdapter.ConnectExisting("Server1", "admin1", Password))
            {
                again.StartServer();
                again.StopServer();
            }
            CollectionAssert.AreEqual(new[] { EwsServerRequestResolution.Pending, EwsServerRequestResolution.AlreadyStopped, EwsServerRequestResolution.Declined, EwsServerRequestResolution.Pending },
                Requests().Select(x => x.Resolution));

            var folder = _adapter.AddContainerItem("C1", "Folder", "d", EwsContainerTypeEnum.Folder);
            var point = AddDouble("V1", folder);
            _adapter.AddHistoryItem("H1", "History", "d", point, true, folder);
            _adapter.ModifyValueItemValue(point, 4.0);
            _adapter.AddValueSubscription(10, new List<EwsValueItem> { point });
            _adapter.AddUser("second", Password);
            // PurgeAll empties containers, values, history items, history records and
            // subscriptions, and removes every user except the authenticated one.
            _adapter.PurgeAll();
            Assert.AreEqual("0 0 0 0 0", $"{_adapter.ContainerItems.Count()} {_adapter.ValueItems.Count()} {_adapter.HistoryItems.Count()} {_adapter.HistoryRecords.Count()} {_adapter.Subscriptions.Count()}");
            Assert.AreEqual("admin1", _adapter.Users.Single().UserName);

            _adapter.DeleteServer();
            // Deleting the server also disconnects the adapter and leaves no users or requests in
            // the store.
            Assert.IsFalse(_adapter.IsConnected);
            using (var store = Store())
                Assert.AreEqual(0, ((IEwsUserDataSource)store).Items.Count() + ((IEwsServerRequestDataSource)store).Items.Count());
        }
    }
}
