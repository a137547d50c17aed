/*
 * Runs each EWS operation over HTTP with the EWS client against a small building tree published
 * through the adapter. Every test calls Publish, may change server settings or values through the
 * adapter, then calls OpenHost and works with one client. The fields keep the items Publish
 * creates so that tests can later change them through the adapter, for example by changing a
 * value, raising the alarm or moving the temperature point. Outcomes are checked in the responses
 * and, for writes, through StoredValue, which reads the stored item back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ews.Client;
using Ews.Common;
using Mongoose.Ews.Server.Data;
using NUnit.Framework;

namespace Tests.Hosting
{
    /// <summary>
    /// The EWS operations through MongooseDataExchange and the Mongoose processors, over HTTP with the
    /// EWS client, on data published through the adapter: a building folder holding a room, the room's
    /// temperature (writeable, forceable), status (read only) and mode (enum) points, a log of the
    /// temperature and an alarm on it.
    /// </summary>
    public class EwsOperationsTests : EwsHostFixture
    {
        /// <summary>
        /// Parent of the room's points, the log and the alarm.
        /// </summary>
        EwsContainerItem _room;
        /// <summary>
        /// Source of the log and the alarm, and the point whose value the paging and subscription
        /// tests change.
        /// </summary>
        EwsValueItem _temperature;
        /// <summary>
        /// Raised through the adapter by the alarm and subscription tests.
        /// </summary>
        EwsAlarmItem _alarm;
        /// <summary>
        /// Event type passed when the alarm is raised, so the events report Fire.
        /// </summary>
        EwsAlarmEventType _fire;

        /// <summary>
        /// Builds RootContainer &gt; Building &gt; Room1. The Modes enum sits under Building, so
        /// Room1 lists exactly three value items: Temp, Status and Mode. The enum maps Off to 0 and
        /// On to 1.
        /// </summary>
        void Publish()
        {
            var building = Adapter.AddContainerItem("Building", "Building", "Main building", EwsContainerTypeEnum.Folder);
            _room = Adapter.AddContainerItem("Room1", "Room 1", "First room", EwsContainerTypeEnum.Folder, building);
            // A double of 20.5 with unit C; being writeable and forceable is what lets SetValues
            // and ForceValues succeed on it.
            _temperature = Adapter.AddValueItem(20.5, "Temp", "Temperature", "Room temperature", EwsValueWriteableEnum.Writeable,
                                                EwsValueForceableEnum.Forceable, EwsValueStateEnum.Good, "C", _room);
            // Read only and not forceable, so Status fails SetValues and UnforceValues.
            Adapter.AddValueItem("Free", "Status", "Status", "Room status", EwsValueWriteableEnum.ReadOnly,
                                 EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, null, _room);
            var modes = Adapter.AddEnumItem("Modes", "Modes", building);
            Adapter.ModifyEnumItemAddValue(modes, "Off", 0);
            Adapter.ModifyEnumItemAddValue(modes, "On", 1);
            // Writeable but not forceable and bound to Modes, so setting the text warm fails and
            // forcing 0 fails.
            Adapter.AddValueItem(1, "Mode", "Mode", "Room mode", EwsValueWriteableEnum.Writeable,
                                 EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, null, _room, modes);
            Adapter.AddHistoryItem("TempLog", "Temperature log", "Logged temperature", _temperature, true, _room);
            _fire = Adapter.AddAlarmEventType("Fire", "Fire alarm");
            // The alarm watches Temp, which is why GetItems reports Temp as its ValueItemId.
            _alarm = Adapter.AddAlarmItem("TempAlarm", "Temperature alarm", "Too warm", _temperature, AlarmTransitionModel.Unrestricted, _room);
        }

        [Test]
        public void WebServiceInformationAndBrowsing()
        {
            Publish();
            OpenHost();
            using (var client = Client())
            {
                var information = client.GetWebServiceInformation(new GetWebServiceInformationRequest { version = Version });
                Assert.AreEqual("1", information.GetWebServiceInformationVersion.MajorVersion);
                Assert.AreEqual("2", information.GetWebServiceInformationVersion.MinorVersion);
                Assert.AreEqual(Adapter.ServerId, information.GetWebServiceInformationSystem.Id);
                CollectionAssert.Contains(information.GetWebServiceInformationSupportedOperations, "Subscribe");
                CollectionAssert.DoesNotContain(information.GetWebServiceInformationSupportedOperations, "GetHistoricalDataAggregation");
                CollectionAssert.Contains(information.GetWebServiceInformationSupportedProfiles, "Basic Read");

                // Of the three ids, only the two found are returned, in request order. Index 0 is
                // the root, whose single child is Building, and index 1 is Room1. Nowhere goes to
                // the error results.
                var containers = client.GetContainerItems(new GetContainerItemsRequest { version = Version, GetContainerItemsIds = new[] { "RootContainer", "Room1", "Nowhere" } });
                Assert.AreEqual("Building", containers.GetContainerItemsItems[0].Items.ContainerItems.Single().Id);
                var room = containers.GetContainerItemsItems[1];
                Assert.AreEqual("Room 1", room.Name);
                CollectionAssert.AreEquivalent(new[] { "Temp", "Status", "Mode" }, room.Items.ValueItems.Select(x => x.Id));
                Assert.AreEqual("TempLog", room.Items.HistoryItems.Single().Id);
                Assert.AreEqual("TempAlarm", room.Items.AlarmItems.Single().Id);
                Assert.AreEqual(2, containers.GetContainerItemsItems.Length);
                Assert.AreEqual("Nowhere", containers.GetContainerItemsErrorResults.Single().Id);

                // GetItems sorts the found items by kind into value, history and alarm lists, and
                // the unknown id Nothing lands in the error results.
                var items = client.GetItems(new GetItemsRequest { version = Version, GetItemsIds = new[] { "Temp", "TempLog", "TempAlarm", "Nothing" } });
                var temperature = items.GetItemsItems.ValueItems.Single();
                Assert.AreEqual("20.5", temperature.Value);
                Assert.AreEqual("double", temperature.Type);
                Assert.AreEqual("C", temperature.Unit);
                Assert.AreEqual("Temp", items.GetItemsItems.HistoryItems.Single().ValueItemId);
                Assert.AreEqual("Temp", items.GetItemsItems.AlarmItems.Single().ValueItemId);
                Assert.AreEqual("Nothing", items.GetItemsErrorResults.Single().Id);

                var path = client.GetHierarchicalInformation(new GetHierarchicalInformationRequest { version = Version, GetHierarchicalInformationId = "Temp" });
                // The path entries are sorted by their order attribute parsed as an integer, which
                // gives root first and the direct parent last.
                CollectionAssert.AreEqual(new[] { "RootContainer", "Building", "Room1" }, path.GetHierarchicalInformationPath.OrderBy(x => int.Parse(x.order)).Select(x => x.Value));

                // Only Modes is published, so Colours comes back as an error.
                var enums = client.GetEnums(new GetEnumsRequest { version = Version, GetEnumIds = new[] { "Modes", "Colours" } });
                CollectionAssert.AreEqual(new[] { "Off", "On" }, enums.GetEnumsEnums.Single().EnumValues.Select(x => x.Text));
                Assert.AreEqual("Colours", enums.GetEnumsErrorResults.Single().Id);
            }
        }

        [Test]
        public void ValuesAreReadWrittenForcedAndUnforcedByTheirRules()
        {
            Publish();
            OpenHost();
            using (var client = Client())
            {
                // Values come back only for the ids found, in request order, so Unknown leaves a
                // gap and appears in the error results.
                var values = client.GetValues(new GetValuesRequest { version = Version, GetValuesIds = new[] { "Temp", "Unknown", "Status" } });
                CollectionAssert.AreEqual(new[] { "20.5", "Free" }, values.GetValuesItems.Select(x => x.Value));
                Assert.AreEqual("Unknown", values.GetValuesErrorResults.Single().Id);

                // Results come in item order. Temp succeeds, Status fails because it is read only,
                // and Mode fails with the text warm.
                var set = client.SetValues(new SetValuesRequest { version = Version, SetValuesItems = new[]
                {
                    new ValueTypeStateless { Id = "Temp", Value = "21.5" },
                    new ValueTypeStateless { Id = "Status", Value = "Busy" },
                    new ValueTypeStateless { Id = "Mode", Value = "warm" }
                } });
                CollectionAssert.AreEqual(new[] { true, false, false }, set.SetValuesResults.Select(x => x.Success));
                // StoredValue reads the item from the data store, which shows that the write
                // reached it and not just the response.
                Assert.AreEqual("21.5", StoredValue("Temp").Value);

                // Temp accepts 30 because it is forceable, while Mode is refused because it is
                // not.
                var forced = client.ForceValues(new ForceValuesRequest { version = Version, ForceValuesItems = new[]
                {
                    new ValueTypeStateless { Id = "Temp", Value = "30" },
                    new ValueTypeStateless { Id = "Mode", Value = "0" }
                } });
                CollectionAssert.AreEqual(new[] { true, false }, forced.ForceValuesResults.Select(x => x.Success));
                var temperature = StoredValue("Temp");
                Assert.AreEqual(EwsValueStateEnum.Forced, temperature.State);
                Assert.AreEqual("30", temperature.Value);

                // Unforcing returns Temp to Good. Status was never forced and is not forceable, so
                // it fails.
                var unforced = client.UnforceValues(new UnforceValuesRequest { version = Version, UnforceValuesIds = new[] { "Temp", "Status" } });
                CollectionAssert.AreEqual(new[] { true, false }, unforced.UnforceValuesResults.Select(x => x.Success));
                Assert.AreEqual(EwsValueStateEnum.Good, StoredValue("Temp").State);
            }
        }
    
        [Test]
        public void HistoryComesInPagesAndAggregationIsNotSupported()
        {
            Publish();
            // With a page size of 2, the five values 21 to 25 logged below split into pages [21,
            // 22], [23, 24] and [25].
            Adapter.ModifyServerPageSize(2);
            for (var i = 1; i <= 5; i++)
                Adapter.ModifyValueItemValue(_temperature, 20.0 + i);
            OpenHost();
            using (var client = Client())
            {
                var pages = new List<string[]>();
                string moreDataRef = null;
                do
                {
                    var history = client.GetHistory(new GetHistoryRequest { version = Version, GetHistoryParameter = new GetHistoryParameterType { Id = "TempLog", MoreDataRef = moreDataRef } });
                    Assert.AreEqual("Temp", history.GetHistoryHistoryRecords.ValueItemId);
                    pages.Add(history.GetHistoryHistoryRecords.List.Select(x => x.Value).ToArray());
                    // Clearing the reference when no more data is available ends the loop; the
                    // five-page cap stops it if the server keeps reporting more.
                    moreDataRef = history.GetHistoryResponseStatus.MoreDataAvailable ? history.GetHistoryResponseStatus.MoreDataRef : null;
                } while (moreDataRef != null && pages.Count < 5);
                CollectionAssert.AreEqual(new[] { new[] { "21", "22" }, new[] { "23", "24" }, new[] { "25" } }, pages);

                // History aggregation is also missing from the operation list in the information
                // test, so the call faults.
                Assert.AreEqual("Operation_Not_Supported", FaultOf(() => client.GetHistoricalDataAggregation(new GetHistoricalDataAggregationRequest
                {
                    version = Version, GetHistoricalDataAggregationParameter = new GetHistoricalDataAggregationParameterType { Id = "TempLog" }
                })));
            }
        }

        [Test]
        public void AlarmsAreReadAndAcknowledgedAndSystemEventsAreNotSupported()
        {
            Publish();
            // The alarm is raised with message Too hot, type Fire and priority 5 before the host
            // opens, so the first read already sees it.
            Adapter.ActivateAlarmItem(_alarm, "Too hot", _fire, 5);
            OpenHost();
            using (var client = Client())
            {
                CollectionAssert.AreEqual(new[] { "Fire" }, client.GetAlarmEventTypes(new GetAlarmEventTypesRequest { version = Version }).GetAlarmEventTypesTypes);

                // Without a filter the base processors keep the upper priority bound at 0, so the tests give one.
                var current = client.GetAlarmEvents(new GetAlarmEventsRequest { version = Version, GetAlarmEventsFilter = new GetAlarmEventsFilterType { PriorityFrom = "0", PriorityTo = "1000" } });
                // Priority 5 lies inside the 0 to 1000 filter, so exactly one event is expected.
                var raised = current.GetAlarmEventsAlarmEvents.AlarmEvent.Single();
                Assert.AreEqual("TempAlarm", raised.SourceID);
                // States travel as the integer value of the enum in text form.
                Assert.AreEqual(((int)EwsAlarmStateEnum.Active).ToString(), raised.State);
                Assert.AreEqual("Fire", raised.Type);
                Assert.AreEqual("5", raised.Priority);
                Assert.AreEqual("Too hot", raised.Message);

                // The real event id succeeds and the made-up one fails, and the results keep
                // request order.
                var acknowledged = client.AcknowledgeAlarmEvents(new AcknowledgeAlarmEventsRequest { version = Version, AcknowledgeAlarmEventsIds = new[] { raised.ID, "NoSuchEvent" } });
                CollectionAssert.AreEqual(new[] { true, false }, acknowledged.AcknowledgeAlarmEventsResults.Select(x => x.Success));

                // Passing the LastUpdate from the earlier read asks only for changes since then,
                // so the acknowledgement is the single update.
                var updated = client.GetUpdatedAlarmEvents(new GetUpdatedAlarmEventsRequest
                {
                    version = Version, GetUpdatedAlarmEventsParameter = new GetUpdatedAlarmEventsParameterType { LastUpdate = current.GetAlarmEventsResponseStatus.LastUpdate },
                    GetUpdatedAlarmEventsFilter = new GetUpdatedAlarmEventsFilterType { PriorityFrom = "0", PriorityTo = "1000" }
                });
                Assert.AreEqual(((int)EwsAlarmStateEnum.Acknowledged).ToString(), updated.GetUpdatedAlarmEventsAlarmEvents.AlarmEvent.Single().State);

                var history = client.GetAlarmHistory(new GetAlarmHistoryRequest { version = Version, GetAlarmHistoryParameter = new GetAlarmHistoryParameterType { Id = "TempAlarm" },
                                                                                   GetAlarmHistoryFilter = new GetAlarmHistoryFilterType { PriorityFrom = "0", PriorityTo = "1000" } });
                // The history keeps both transitions in order, Active and then Acknowledged.
                CollectionAssert.AreEqual(new[] { ((int)EwsAlarmStateEnum.Active).ToString(), ((int)EwsAlarmStateEnum.Acknowledged).ToString() },
                                          history.GetAlarmHistoryAlarmEvents.AlarmEvent.Select(x => x.State));

                // Both system-event operations fault as unsupported.
                Assert.AreEqual("Operation_Not_Supported", FaultOf(() => client.GetSystemEvents(new GetSystemEventsRequest { version = Version })));
                Assert.AreEqual("Operation_Not_Supported", FaultOf(() => client.GetSystemEventTypes(new GetSystemEventTypesRequest { version = Version })));
            }
        }

        [Test]
        public void SubscriptionsSeeValueAlarmAndHierarchyChangesMadeThroughTheAdapter()
        {
            Publish();
            // The page size of 2 also splits notifications, which the first notification below
            // depends on.
            Adapter.ModifyServerPageSize(2);
            OpenHost();
            using (var client = Client())
            {
                // Nope is not published, so it is the only id that fails.
                var values = client.Subscribe(new Subscribe { version = Version, Filter = new SubscribeFilterType
                {
                    EventType = "ValueItemChanged", Ids = new SubscribeIdsType { Id = new[] { "Temp", "Status", "Mode", "Nope" } }
                } });
                CollectionAssert.AreEqual(new[] { true, true, true, false }, values.Results.Select(x => x.Success));
                // With eventMode ContainerItemId, Room1 stands for the alarms inside it, so the
                // single result is TempAlarm.
                var alarms = client.Subscribe(new Subscribe { version = Version, Filter = new SubscribeFilterType
                {
                    EventType = "AlarmEventChanged", Ids = new SubscribeIdsType { Id = new[] { "Room1" }, eventMode = "ContainerItemId" },
                    EventFilter = new SubscribeEventFilterType { PriorityFrom = "0", PriorityTo = "1000" }
                } });
                Assert.AreEqual("TempAlarm", alarms.Results.Single().Id);
                var hierarchy = client.Subscribe(new Subscribe { version = Version, Filter = new SubscribeFilterType
                {
                    EventType = "HierarchyChanged", Ids = new SubscribeIdsType { Id = new[] { "Temp" } }
                } });

                // The first notification replays the subscribed values, two to a page.
                var first = client.GetNotification(new GetNotificationRequest { version = Version, SubscriptionId = values.SubscriptionId });
                // Three subscribed values at two per page give 2 now and 1 on the follow-up page.
                Assert.IsTrue(first.MoreDataAvailable);
                Assert.AreEqual(2, first.Events.ValueChangedEvents.Length);
                var rest = client.GetNotification(new GetNotificationRequest { version = Version, SubscriptionId = values.SubscriptionId, NotificationId = first.NotificationId, MoreDataRef = first.MoreDataRef });
                Assert.IsFalse(rest.MoreDataAvailable);
                Assert.AreEqual(1, rest.Events.ValueChangedEvents.Length);
                // These first notifications are taken before anything changes, so their
                // NotificationIds mark the baseline that the later calls pass in.
                var alarmsBefore = client.GetNotification(new GetNotificationRequest { version = Version, SubscriptionId = alarms.SubscriptionId });
                var hierarchyBefore = client.GetNotification(new GetNotificationRequest { version = Version, SubscriptionId = hierarchy.SubscriptionId });

                // These three adapter changes, made while the host runs, should each reach exactly
                // one subscription: the new value, the raised alarm and the move out of Room1.
                Adapter.ModifyValueItemValue(_temperature, 23.5);
                Adapter.ActivateAlarmItem(_alarm, "Too hot", _fire, 5);
                Adapter.ModifyValueItemParent(_temperature, null);

                // Passing the last NotificationId returns only what changed since, which is the
                // single Temp change to 23.5.
                var changed = client.GetNotification(new GetNotificationRequest { version = Version, SubscriptionId = values.SubscriptionId, NotificationId = rest.NotificationId });
                var change = changed.Events.ValueChangedEvents.Single();
                Assert.AreEqual("Temp", change.Id);
                Assert.AreEqual("23.5", change.Value);
                var raised = client.GetNotification(new GetNotificationRequest { version = Version, SubscriptionId = alarms.SubscriptionId, NotificationId = alarmsBefore.NotificationId });
                Assert.AreEqual("Too hot", raised.Events.AlarmEvents.AlarmEvent.Single().Message);
                var moved = client.GetNotification(new GetNotificationRequest { version = Version, SubscriptionId = hierarchy.SubscriptionId, NotificationId = hierarchyBefore.NotificationId });
                Assert.AreEqual("Temp", moved.Events.HierarchyChangedEvents.Single().Id);

                // PT20M is an ISO 8601 duration of 20 minutes, and the renewed subscription keeps
                // its id.
                var renewed = client.Renew(new Renew { version = Version, SubscriptionId = values.SubscriptionId, Expires = "PT20M" });
                Assert.AreEqual(values.SubscriptionId, renewed.SubscriptionId);
                Assert.AreEqual(values.SubscriptionId, client.Unsubscribe(new Unsubscribe { version = Version, SubscriptionId = values.SubscriptionId }).SubscriptionId);
                // Once unsubscribed, the same id faults as Invalid_Subscription.
                Assert.AreEqual("Invalid_Subscription", FaultOf(() => client.GetNotification(new GetNotificationRequest { version = Version, SubscriptionId = values.SubscriptionId })));
            }
        }
}
}
