/*
 * Declares one marker interface per EWS server entity. Each closes the generic IDataSource over
 * that entity type and adds no members of its own, so code can name the store for a single entity
 * by its own interface type.
 */
using Mongoose.Common.Data;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// Stores of the EWS server entities. One object implements them all (see
    /// EwsServerDataContext); Save on any of them commits every pending change of that object.
    /// </summary>
    public interface IEwsServerDataSource : IDataSource<EwsServer> { }

    /// <summary>
    /// Like every interface below, this one only narrows IDataSource to EwsUser; a store for a new
    /// entity would follow the same one-line pattern.
    /// </summary>
    public interface IEwsUserDataSource : IDataSource<EwsUser> { }

    public interface IEwsContainerItemDataSource : IDataSource<EwsContainerItem> { }

    public interface IEwsValueItemDataSource : IDataSource<EwsValueItem> { }

    public interface IEwsHistoryItemDataSource : IDataSource<EwsHistoryItem> { }

    public interface IEwsHistoryRecordDataSource : IDataSource<EwsHistoryRecord> { }

    public interface IEwsServerRequestDataSource : IDataSource<EwsServerRequest> { }

    public interface IEwsAlarmEventTypeDataSource : IDataSource<EwsAlarmEventType> { }

    public interface IEwsAlarmItemDataSource : IDataSource<EwsAlarmItem> { }

    public interface IEwsAlarmEventDataSource : IDataSource<EwsAlarmEvent> { }

    public interface IEwsEnumItemDataSource : IDataSource<EwsEnumItem> { }

    public interface IEwsSubscriptionDataSource : IDataSource<EwsSubscription> { }

    /// <summary>
    /// Subscription items get their own store, separate from the subscriptions above.
    /// </summary>
    public interface IEwsSubscriptionItemDataSource : IDataSource<EwsSubscriptionItem> { }

    public interface IEwsNotificationDataSource : IDataSource<EwsNotification> { }

    public interface IEwsNotificationItemDataSource : IDataSource<EwsNotificationItem> { }
}
