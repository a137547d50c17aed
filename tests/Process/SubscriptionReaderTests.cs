using System;
using System.Linq;
using Ews.Common;
using Mongoose.Process.Ews;
using NUnit.Framework;
using Tests.Hosting;

namespace Tests.Process
{
    /// <summary>
    /// SubscriptionReader read after read, as a processor uses it, against this code's EWS server with
    /// a page size of two; the values are changed and the subscriptions ended through the adapter.
    /// </summary>
    public class SubscriptionReaderTests : EwsHostFixture
    {
        [Test]
        public void ReadsPagedValueChangesRenewsAndRecoversFromUnknownAndTerminatedSubscriptions()
        {
            var room = Adapter.AddContainerItem("Room1", "Room 1", "First room", EwsContainerTypeEnum.Folder);
            var temperature = Adapter.AddValueItem(20.5, "Temp", "Temperature", "Room temperature", EwsValueWriteableEnum.Writeable,
                                                   EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, "C", room);
            Adapter.AddValueItem("Free", "Status", "Status", "Room status", EwsValueWriteableEnum.ReadOnly,
                                 EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, null, room);
            Adapter.AddValueItem(1, "Count", "Count", "People", EwsValueWriteableEnum.ReadOnly,
                                 EwsValueForceableEnum.NotForceable, EwsValueStateEnum.Good, null, room);
            Adapter.ModifyServerPageSize(2);
            OpenHost();
            // Five minutes or less left means the next read renews first.
            var reader = new SubscriptionReader
            {
                Address = Address, UserName = UserName, Password = Password,
                Ids = { "Temp", "Status", "Count", "Nope" }, ExpirationInMinutes = 5
            };

            // Subscribes and reads the replay of the three values over two pages.
            var first = reader.ReadData();
            Assert.IsTrue(first.Success, string.Join("; ", first.Prompts.Select(x => x.Message)));
            CollectionAssert.AreEquivalent(new[] { "Temp", "Status", "Count" }, first.DataRead.Select(x => x.ValueItemChangeEvent.Id));
            CollectionAssert.AreEqual(new[] { "Nope" }, reader.FailedSubscribedItems.Select(x => x.Item1));

            // Renews for 20 minutes, then reads only the change.
            Adapter.ModifyValueItemValue(temperature, 23.5);
            reader.ExpirationInMinutes = 20;
            var changed = reader.ReadData();
            Assert.IsTrue(changed.Success, string.Join("; ", changed.Prompts.Select(x => x.Message)));
            var change = changed.DataRead.Single().ValueItemChangeEvent;
            Assert.AreEqual("Temp", change.Id);
            Assert.AreEqual("23.5", change.Value);
            Assert.AreEqual(EwsValueStateEnum.Good, change.State);
            var id = reader.SubscriptionId;
            Assert.Greater(Adapter.Subscriptions.Single(x => x.AlternateId == id).ExpiresOn, DateTime.UtcNow.AddMinutes(15));

            // An id the server no longer knows: GetNotification faults, the reader subscribes anew to the
            // items it had and reads their replay.
            Adapter.DeleteSubscription(id);
            reader.ExpirationInMinutes = 5;
            var resubscribed = reader.ReadData();
            Assert.IsTrue(resubscribed.Success, string.Join("; ", resubscribed.Prompts.Select(x => x.Message)));
            Assert.AreNotEqual(id, reader.SubscriptionId);
            Assert.AreEqual("23.5", resubscribed.DataRead.Single(x => x.ValueItemChangeEvent.Id == "Temp").ValueItemChangeEvent.Value);

            // A terminated subscription: the renew faults and the reader subscribes anew.
            id = reader.SubscriptionId;
            Adapter.TerminateSubscription(id);
            Adapter.ModifyValueItemValue(temperature, 24.5);
            var recovered = reader.ReadData();
            Assert.IsTrue(recovered.Success, string.Join("; ", recovered.Prompts.Select(x => x.Message)));
            Assert.AreNotEqual(id, reader.SubscriptionId);
            Assert.AreEqual(3, recovered.DataRead.Count);
            Assert.AreEqual("24.5", recovered.DataRead.Single(x => x.ValueItemChangeEvent.Id == "Temp").ValueItemChangeEvent.Value);
            Assert.IsFalse(reader.IsResubscribeRequired);

            // A wrong id with no items cached for it leaves nothing to recover with: the caller must resubscribe.
            var lost = new SubscriptionReader { Address = Address, UserName = UserName, Password = Password, SubscriptionId = "Unknown" };
            var refused = lost.ReadData();
            Assert.IsFalse(refused.Success);
            Assert.IsTrue(lost.IsResubscribeRequired);
            CollectionAssert.IsEmpty(lost.CachedSubscribedItems);
            StringAssert.StartsWith("Invalid_Subscription", refused.Prompts.Single().Message);

            // The caller resubscribes: the earlier read's error is not carried into this one.
            lost.SubscriptionId = null;
            lost.Ids.Add("Temp");
            var again = lost.ReadData();
            Assert.IsTrue(again.Success, string.Join("; ", again.Prompts.Select(x => x.Message)));

            // Neither ids nor a subscription id: the first read is refused by validation alone.
            var invalid = new SubscriptionReader { Address = Address, UserName = UserName, Password = Password }.ReadData();
            Assert.IsFalse(invalid.Success);
            Assert.AreEqual("You must set a list or IDs or supply a SubscriptionId to read.", invalid.Prompts.Single().Message);
        }
    }
}
