/*
 * Answers alarm history requests for one alarm item, one page at a time. IsValidId records the
 * requested alternate id. GetQueryableList filters alarm events by that id and by the time,
 * priority and type bounds, then sorts them by transition time. ConvertToListOfEwsData turns a
 * page into EWS alarm events. PushDataOntoResponse writes the page and, when more data remains,
 * caches the filter bounds under a new reference, which ExtractPagingData later reads back to
 * restore those bounds for a follow-up request.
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

    public class MongooseGetAlarmHistoryProcessor
        : GetAlarmHistoryProcessor<EwsAlarmEvent>,
          IHasDataAdapter,
          IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        /// <summary>
        /// Alternate id from the last IsValidId call. GetQueryableList filters on it, so IsValidId
        /// has to run first for each request.
        /// </summary>
        private string _alternateItemId;
        private bool _disposed;

        public MongooseGetAlarmHistoryProcessor()
        {
            // Runs before DataAdapter is read on the next line, so the information provider gets
            // the adapter as it stands after injection.
            this.InjectDataAdapter();
            this.InformationProvider = this.DataAdapter;
            this.ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            this.Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        /// <summary>
        /// Resolved from the object factory on first read and then kept. Assigning a new source
        /// disposes the one held before.
        /// </summary>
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

        protected override bool IsValidId(string id)
        {
            // The id is stored even when no alarm item matches, so a rejected id still overwrites
            // the previous one.
            this._alternateItemId = id;
            return this.DataAdapter.AlarmItems.Any(x => x.AlternateId == id);
        }

        protected override GetAlarmHistoryResponse1 CreateResponse()
        {
            return new GetAlarmHistoryResponse1
                       {
                           GetAlarmHistoryResponse = new GetAlarmHistoryResponse
                                                         {
                                                             GetAlarmHistoryResponseStatus = new SimpleResponseStatusType(),
                                                             GetAlarmHistoryAlarmEvents = new ArrayOfAlarmEventType()
                                                         }
                       };
        }

        protected override IQueryable<EwsAlarmEvent> GetQueryableList()
        {
            // Both branches apply the same id, time and priority bounds, all of them inclusive,
            // and drop events without a source. A non-empty Types list also requires a match on
            // the event type name. For example, with TimeFrom 08:00, TimeTo 09:00 and priorities 1
            // to 5, an event at 09:00 with priority 5 is kept, but one at 09:01 is not.
            return this.Types == null || this.Types.Count == 0
                       ? this.DataAdapter.AlarmEvents.Where(
                           x => x.Source != null && x.Source.AlternateId == this._alternateItemId && x.TransitionDateTime >= this.TimeFrom
                                && x.TransitionDateTime <= this.TimeTo && x.Priority >= this.PriorityFrom && x.Priority <= this.PriorityTo).OrderBy(
                           x => x.TransitionDateTime)
                       : this.DataAdapter.AlarmEvents.Where(
                           x => x.Source != null && x.Source.AlternateId == this._alternateItemId && x.TransitionDateTime >= this.TimeFrom
                                && x.TransitionDateTime <= this.TimeTo && x.Priority >= this.PriorityFrom && x.Priority <= this.PriorityTo
                                && this.Types.Contains(x.Type.Name)).OrderBy(x => x.TransitionDateTime);
        }

        protected override List<AlarmEventsType> ConvertToListOfEwsData(IQueryable<EwsAlarmEvent> pageOfData)
        {
            // ToList runs the query first, so AsAlarmEventsType, called with the request version,
            // runs in memory over the fetched page.
            return pageOfData.ToList().Select(x => x.AsAlarmEventsType(this.VersionOfRequest)).ToList();
        }

        protected override void PushDataOntoResponse(
            GetAlarmHistoryResponse1 response,
            List<AlarmEventsType> pageOfData,
            bool moreDataAvailable,
            int nextPage,
            bool isLastPage)
        {
            // The event list is replaced with this page even when the page is empty.
            response.GetAlarmHistoryResponse.GetAlarmHistoryAlarmEvents = new ArrayOfAlarmEventType { AlarmEvent = pageOfData };
            var status = response.GetAlarmHistoryResponse.GetAlarmHistoryResponseStatus;
            status.MoreDataAvailable = moreDataAvailable;
            // On the last page no reference is issued and nothing is cached.
            if (!moreDataAvailable)
            {
                return;
            }

            // Stores the next page number together with every filter bound, so a follow-up request
            // carrying only MoreDataRef can rebuild the same query.
            var pagingData = new AlarmHistoryPagingData
                          {
                              MoreDataRef = Guid.NewGuid().ToNormalizedGuid(),
                              NextPage = nextPage,
                              PriorityTo = this.PriorityTo,
                              PriorityFrom = this.PriorityFrom,
                              TimeFrom = this.TimeFrom,
                              TimeTo = this.TimeTo,
                              Types = this.Types
                          };

            status.MoreDataRef = pagingData.MoreDataRef;
            // Stored under its own fresh reference. ExtractPagingData reads it back with the same
            // key and the same 60 argument.
            this.Cache.AddOrUpdateItem(pagingData, pagingData.MoreDataRef, null, 60);
        }

        protected override AlarmHistoryPagingData ExtractPagingData(string moreDataRef)
        {
            // When the cache gives back null, null is returned and the current filter bounds are
            // left as they were.
            var pagingData = this.Cache.RetrieveItem<AlarmHistoryPagingData>(moreDataRef, null, null, 60);
            if (pagingData == null)
            {
                return pagingData;
            }

            // Restoring the bounds here lets GetQueryableList repeat the original filters for the
            // next page.
            this.PriorityFrom = pagingData.PriorityFrom;
            this.PriorityTo = pagingData.PriorityTo;
            this.TimeFrom = pagingData.TimeFrom;
            this.TimeTo = pagingData.TimeTo;
            this.Types = pagingData.Types;

            return pagingData;
        }

        protected override void Dispose(bool disposing)
        {
            // The base class is disposed on every call. The flag below only stops this class's
            // adapter and value source from being released twice.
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
