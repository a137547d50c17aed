/*
 * Serves notification requests for an existing subscription, one page at a time.
 * GetSubscriptionStatus looks up the subscription and keeps it. IsValidNotificationAlternateId
 * uses that subscription to pick or open the notification session. GetQueryableList pages through
 * that session's notification items by id, and ConvertToListOfEwsData packs each page into one
 * change-event group that matches the subscription type. PushDataOntoResponse sets the events,
 * hands over the next notification id on the last page, and caches the next page number under a
 * new reference when more data remains. Because _subscription and _notification are shared across
 * these calls, their order matters.
 */
namespace Mongoose.Ews.Server.Processor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Data;
    using global::Ews.Common;
    using global::Ews.Server.Contract;
    using global::Ews.Server.Contract.Processor;
    using Mongoose.Common;
    using Mongoose.Common.Data;

    using SxL.Common;

    public class MongooseGetNotificationProcessor
        : GetNotificationProcessor<EwsNotificationItem>,
          IHasDataAdapter,
          IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        /// <summary>
        /// Set by GetSubscriptionStatus. Later steps dereference it, so that lookup must come first
        /// and find the subscription.
        /// </summary>
        private EwsSubscription _subscription;
        /// <summary>
        /// Set by IsValidNotificationAlternateId and used by GetQueryableList to select the
        /// session's items.
        /// </summary>
        private EwsNotification _notification;
        private bool _disposed;

        public MongooseGetNotificationProcessor()
        {
            this.InjectDataAdapter();
            this.InformationProvider = this.DataAdapter;
            this.ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            this.Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get
            {
                return this._processorValueDataSource ?? (this._processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }

            set
            {
                this.DisposeOfProcessorValueDataSource();
                this._processorValueDataSource = value;
            }
        }

        private void DisposeOfProcessorValueDataSource()
        {
            if (this._processorValueDataSource == null)
            {
                return;
            }

            this._processorValueDataSource.Dispose();
            this._processorValueDataSource = null;
        }

        protected override bool IsValidNotificationAlternateId(string notificationAlternateId, string moreDataRef)
        {
            // Cleared first, so an id that matches none of the cases below leaves it null and the
            // check fails.
            this._notification = null;
            if (string.IsNullOrEmpty(notificationAlternateId))
            {
                // An empty id opens a new session through the adapter, passing null as the id.
                this._notification = this.DataAdapter.CreateNotificationSession(this._subscription, null);
            }
            else if (notificationAlternateId == this._subscription.ActiveNotificationId)
            {
                // The id of the current session reuses the existing notification that has that
                // alternate id.
                this._notification = this.DataAdapter.Notifications.FirstOrDefault(x => x.AlternateId == this._subscription.ActiveNotificationId);
            }
            else if (notificationAlternateId == this._subscription.NextNotificationId)
            {
                // The subscription's next id opens a new session under that id. Any other id
                // matches no case.
                this._notification = this.DataAdapter.CreateNotificationSession(
                    this._subscription,
                    this._subscription.NextNotificationId);
            }

            // Also requires the notification to belong to this subscription, so a session tied to
            // another subscription is rejected.
            return this._notification != null && this._subscription != null && this._notification.SubscriptionId == this._subscription.Id;
        }

        protected override GetNotificationResponse1 CreateResponse()
        {
            // NotificationId starts as the active id. PushDataOntoResponse swaps it for the next
            // id on the last page.
            return new GetNotificationResponse1
                       {
                           GetNotificationResponse = new GetNotificationResponse
                                                         {
                                                             SubscriptionId = this._subscription.AlternateId, 
                                                             NotificationId = this._subscription.ActiveNotificationId
                                                         }
                       };
        }

        protected override IQueryable<EwsNotificationItem> GetQueryableList()
        {
            // A fixed order by Id makes a given page number cover the same items each time.
            return this.DataAdapter.NotificationItems.Where(x => x.NotificationId == this._notification.Id).OrderBy(x => x.Id);
        }

        protected override List<ItemChangedEvents> ConvertToListOfEwsData(IQueryable<EwsNotificationItem> pageOfData)
        {
            // One group is always returned. Only the collection for the subscription type is
            // filled, and a type not listed below leaves all of them unset.
            var events = new ItemChangedEvents();
            switch (this._subscription.Type)
            {
                case EwsSubscriptionEventTypeEnum.AlarmEventChanged:
                    events.AlarmEvents = new ArrayOfAlarmEventType();
                    foreach (var ni in pageOfData.ToList())
                    {
                        // Each item is matched to its alarm event by alternate id. An item whose
                        // event is not found is skipped, so a page can hold fewer alarm events
                        // than items.
                        var ae = this.DataAdapter.AlarmEvents.FirstOrDefault(x => x.AlternateId == ni.AlarmChanged.AlternateId);
                        if (ae != null)
                        {
                            events.AlarmEvents.AlarmEvent.Add(ae.AsAlarmEventsType(VersionOfRequest));
                        }
                    }

                    break;
                case EwsSubscriptionEventTypeEnum.HierarchyChanged:
                    events.HierarchyChangedEvents = new List<HierarchyChangedEventType>();
                    foreach (var ni in pageOfData.ToList())
                    {
                        events.HierarchyChangedEvents.Add(new HierarchyChangedEventType
                                                              {
                                                                  Id = ni.HierarchyChanged.AlternateId, 
                                                                  Type = ni.HierarchyChanged.ItemType.ToEwsString(), 
                                                                  TimeStamp = ni.HierarchyChanged.ChangedAt
                                                              });
                    }

                    break;
                case EwsSubscriptionEventTypeEnum.SystemEventChanged:
                    // System events come back as an empty list, whatever the page holds.
                    events.SystemEvents = new List<SystemEventsType>();
                    break;
                case EwsSubscriptionEventTypeEnum.ValueItemChanged:
                    events.ValueChangedEvents = new List<ValueChangedEventType>();
                    foreach (var ni in pageOfData.ToList())
                    {
                        // Timestamp and value are always flagged as specified.
                        events.ValueChangedEvents.Add(new ValueChangedEventType
                                                          {
                                                              Id = ni.ValueChanged.AlternateId, 
                                                              State = ni.ValueChanged.State.ToEwsString(), 
                                                              TimeStamp = ni.ValueChanged.ChangedAt, 
                                                              TimeStampSpecified = true, 
                                                              Value = ni.ValueChanged.Value, 
                                                              ValueSpecified = true
                                                          });
                    }

                    break;
            }

            return new List<ItemChangedEvents> { events };
        }

        protected override void PushDataOntoResponse(
            GetNotificationResponse1 response,
            List<ItemChangedEvents> pageOfData,
            bool moreDataAvailable,
            int nextPage,
            bool isLastPage)
        {
            // Takes the single group built by ConvertToListOfEwsData.
            response.GetNotificationResponse.Events = pageOfData.First();
            // On the last page, the response carries the subscription's next notification id
            // instead of the active one.
            if (isLastPage)
            {
                response.GetNotificationResponse.NotificationId = this._subscription.NextNotificationId;
            }

            var notificationResponse = response.GetNotificationResponse;
            notificationResponse.MoreDataAvailable = moreDataAvailable;
            if (!moreDataAvailable)
            {
                return;
            }

            // Unlike alarm history, no filter values are stored here, only the next page number
            // under a fresh reference.
            var pagingData = new PagingData { MoreDataRef = Guid.NewGuid().ToNormalizedGuid(), NextPage = nextPage };
            notificationResponse.MoreDataRef = pagingData.MoreDataRef;
            this.Cache.AddOrUpdateItem(pagingData, pagingData.MoreDataRef, null, 60);
        }

        protected override PagingData ExtractPagingData(string moreDataRef)
        {
            // Returns whatever the cache yields for the reference, null included, using the same
            // 60 argument as when storing.
            return this.Cache.RetrieveItem<PagingData>(moreDataRef, null, null, 60);
        }

        protected override EwsSubscriptionStatusEnum GetSubscriptionStatus(string subscriptionAlternateId)
        {
            this._subscription = this.DataAdapter.Subscriptions.FirstOrDefault(x => x.AlternateId == subscriptionAlternateId);
            // An unknown subscription is reported as Invalid, and _subscription stays null.
            return this._subscription == null ? EwsSubscriptionStatusEnum.Invalid : this._subscription.Status;
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs on every call. The flag only keeps this class's adapter and value
            // source from being released twice.
            base.Dispose(disposing);
            if (this._disposed)
            {
                return;
            }

            if (disposing)
            {
                if (this.DataAdapter != null)
                {
                    this.DataAdapter.Dispose();
                }

                this.DisposeOfProcessorValueDataSource();
            }

            this._disposed = true;
        }
    }
}
