/*
 * Serves paged alarm event queries. It picks events whose source alarm item is active, reset or
 * acknowledged, filters them by an inclusive priority range and optional type names, keeps the
 * newest event per source, and orders the result by transition time. The base processor pages that
 * sequence, converts each page with ConvertToListOfEwsData and writes it with
 * PushDataOntoResponse. When more pages remain, the filter and next page number are cached under a
 * fresh reference. ExtractPagingData restores that filter on a follow-up request so the same query
 * can be rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;
using SxL.Common;

namespace Mongoose.Ews.Server.Processor
{
    public class MongooseGetAlarmEventsProcessor : GetAlarmEventsProcessor<EwsAlarmEvent>, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetAlarmEventsProcessor()
        {
            this.InjectDataAdapter();
            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get
            {
                // The source is resolved on first read and reused until it is replaced or
                // disposed.
                return _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }
            set
            {
                DisposeOfProcessorValueDataSource();
                _processorValueDataSource = value;
            }
        }
        private void DisposeOfProcessorValueDataSource()
        {
            if (_processorValueDataSource == null)
                return;

            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }

        protected override GetAlarmEventsResponse1 CreateResponse()
        {
            // LastUpdate is the current UTC time in round-trip ("o") format, and the event array
            // starts empty until PushDataOntoResponse fills it.
            return new GetAlarmEventsResponse1
            {
                GetAlarmEventsResponse = new GetAlarmEventsResponse
                {
                    GetAlarmEventsResponseStatus = new AlarmResponseStatusType
                    {
                        LastUpdate = DateTime.UtcNow.ToString("o"),
                        NeedsRefresh = false
                    },
                    GetAlarmEventsAlarmEvents = new ArrayOfAlarmEventType()
                }
            };
        }

        protected override IQueryable<EwsAlarmEvent> GetQueryableList()
        {

            // Get IQueryable of alarm items for states that are in alarm
            var states = new LinkedList<EwsAlarmStateEnum>(new List<EwsAlarmStateEnum>
            {
                EwsAlarmStateEnum.Active,
                EwsAlarmStateEnum.Reset,
                EwsAlarmStateEnum.Acknowledged
            });

            // Alarm items are matched by AlternateId, which the event filter below compares with
            // each event's Source.AlternateId.
            var alarmItemIds = (from ai in DataAdapter.AlarmItems
                where states.Contains(ai.State)
                           select ai.AlternateId);

            // When no type names are requested, every type passes; otherwise the event's type name
            // must be in Types. Both priority bounds are inclusive, so PriorityFrom 2 and
            // PriorityTo 4 admit priorities 2, 3 and 4.
            var events = (this.Types == null || this.Types.Count == 0) ? 
                DataAdapter.AlarmEvents.Where(ae => (alarmItemIds.Contains(ae.Source.AlternateId) && 
                    ae.Priority >= this.PriorityFrom && ae.Priority <= this.PriorityTo)).OrderBy(x => x.TransitionDateTime) 
                : 
                DataAdapter.AlarmEvents.Where(ae => (alarmItemIds.Contains(ae.Source.AlternateId) && 
                                                     ae.Priority >= this.PriorityFrom && ae.Priority <= this.PriorityTo &&
                                                     this.Types.Contains(ae.Type.Name))).OrderBy(x => x.TransitionDateTime);
            

            // Keeps only the newest event of each source. With three events for one source at
            // 10:00, 10:05 and 10:09, only the 10:09 event stays.
            // The grouping runs in memory: EF Core cannot translate a GroupBy that keeps whole rows.
            var groups = events.AsEnumerable().GroupBy(ae => ae.Source).Select(group => group.OrderByDescending(p=>p.TransitionDateTime).FirstOrDefault());

            // In-memory grouping yields groups in order of each source's oldest event, so the kept
            // newest events are sorted again by their own transition time. AsQueryable wraps this
            // in-memory result for the base class's paging.
            return groups.OrderBy(x => x.TransitionDateTime).AsQueryable();

        }

        protected override List<AlarmEventsType> ConvertToListOfEwsData(IQueryable<EwsAlarmEvent> pageOfData)
        {
             // The page is materialised first, and then each event is converted for the EWS
             // version of the request.
             return pageOfData.ToList().Select(x => x.AsAlarmEventsType(VersionOfRequest)).ToList();
        }

        protected override void PushDataOntoResponse(GetAlarmEventsResponse1 response, List<AlarmEventsType> pageOfData, bool moreDataAvailable, int nextPage, bool isLastPage)
        {
            response.GetAlarmEventsResponse.GetAlarmEventsAlarmEvents.AlarmEvent = pageOfData;

            response.GetAlarmEventsResponse.GetAlarmEventsResponseStatus.MoreDataAvailable = moreDataAvailable;
            // A reference is issued only when more data remains; on the last page no MoreDataRef
            // is set and nothing is cached.
            if (moreDataAvailable)
            {
                // The filter is stored with the next page number so a follow-up request can
                // rebuild the same query. Each call gets a new normalised GUID as its reference.
                var pagingData = new AlarmPagingData
                {
                    MoreDataRef = Guid.NewGuid().ToNormalizedGuid(),
                    NextPage = nextPage,
                    PriorityTo = PriorityTo,
                    PriorityFrom = PriorityFrom,
                    Types = Types
                };
                response.GetAlarmEventsResponse.GetAlarmEventsResponseStatus.MoreDataRef = pagingData.MoreDataRef;
                // The reference itself is the cache key, and it is the same key ExtractPagingData
                // reads back.
                Cache.AddOrUpdateItem(pagingData, pagingData.MoreDataRef, null, 60);
            }
        }

        protected override AlarmPagingData ExtractPagingData(string moreDataRef)
        {
            // When the cache returns null, that null is passed back and the current filter is left
            // unchanged. Otherwise the stored priority bounds and type names replace the current
            // ones before the base class queries again.
            var pagingData = Cache.RetrieveItem<AlarmPagingData>(moreDataRef, null, null, 60);
            if (pagingData != null)
            {
                PriorityFrom = pagingData.PriorityFrom;
                PriorityTo = pagingData.PriorityTo;
                Types = pagingData.Types;
            }
            return pagingData;
        }

        protected override void Dispose(bool disposing)
        {
            // The base class is disposed on every call, and only this class's own cleanup is
            // guarded by the flag.
            base.Dispose(disposing);
            if (_disposed)
                return;

            if (disposing)
            {
                if (DataAdapter != null)
                    DataAdapter.Dispose();
                DisposeOfProcessorValueDataSource();
            }
            _disposed = true;
        }
    }
}
