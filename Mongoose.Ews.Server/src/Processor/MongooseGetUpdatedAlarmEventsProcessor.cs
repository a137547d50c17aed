/*
 * Returns alarm events in pages, keeping only events created after a LastUpdate time, within a
 * priority range and, optionally, of named types. ValidateRequest parses the client's LastUpdate.
 * GetQueryableList builds the filter, and ConvertToListOfEwsData maps a page to EWS events.
 * PushDataOntoResponse either caches the whole filter under a new reference for the next page or,
 * on the final page, moves LastUpdate to the current UTC time. The returned LastUpdate lets a
 * client ask next time only for events created since then, and ExtractPagingData restores a cached
 * filter for a follow-up page.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
    public class MongooseGetUpdatedAlarmEventsProcessor : GetUpdatedAlarmEventsProcessor<EwsAlarmEvent>, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetUpdatedAlarmEventsProcessor()
        {     
            this.InjectDataAdapter();
            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        /// <summary>
        /// This is an exclusive lower bound on an event's CreatedTime, and it is also echoed back
        /// in the response status. On a new processor it is DateTime.MinValue, which lets every
        /// event through.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get => _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            set
            {
                DisposeOfProcessorValueDataSource();
                _processorValueDataSource = value;
            }
        }

        private void DisposeOfProcessorValueDataSource()
        {
            if (_processorValueDataSource == null) return;
            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }

        public override bool IsValidAlarmEventType(string name)
        {
            // Null, empty or unknown names are rejected, and a match must equal a stored type name
            // exactly.
            return !String.IsNullOrEmpty(name) && DataAdapter.AlarmEventTypes.Any(x => x.Name == name);
        }

        protected override void ValidateRequest(GetUpdatedAlarmEventsRequest1 request)
        {
            base.ValidateRequest(request);
            var timeString = request.GetUpdatedAlarmEventsRequest.GetUpdatedAlarmEventsParameter.LastUpdate;
            // An absent time is not an error: LastUpdate then keeps its current value.
            if (String.IsNullOrEmpty(timeString)) return;
            try
            {
                // RoundtripKind keeps the kind the string states, so a value ending in Z parses as
                // UTC and is not shifted to local time.
                LastUpdate = DateTime.Parse(timeString, null, DateTimeStyles.RoundtripKind);
            }
            catch (Exception)
            {
                // Any parse failure becomes an Invalid_Time fault for the client instead of an
                // unhandled error.
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Time);
            }
        }

        protected override GetUpdatedAlarmEventsResponse1 CreateResponse()
        {
            // NeedsRefresh is set false here and is not changed anywhere in this class, and the
            // paging fields are filled later by PushDataOntoResponse.
            return new GetUpdatedAlarmEventsResponse1
            {
                GetUpdatedAlarmEventsResponse = new GetUpdatedAlarmEventsResponse
                    {
                        GetUpdatedAlarmEventsResponseStatus = new AlarmResponseStatusType
                        {
                            NeedsRefresh = false,
                        },
                        GetUpdatedAlarmEventsAlarmEvents = new ArrayOfAlarmEventType()
                    }
            };
        }

        protected override IQueryable<EwsAlarmEvent> GetQueryableList()
        {
            // A null or empty Types list means no type filter, not "match nothing".
            if (Types != null && Types.Count != 0)
            {
                // Priorities are inclusive at both ends: with PriorityFrom 2 and PriorityTo 5,
                // priorities 2 through 5 match. CreatedTime must be strictly later, so an event
                // created exactly at LastUpdate is skipped. Results are ordered by
                // TransitionDateTime, not by the creation time used to filter.
                return DataAdapter.AlarmEvents
                          .Where(x => 
                                      x.CreatedTime > LastUpdate &&
                                      x.Priority >= PriorityFrom && 
                                      x.Priority <= PriorityTo &&
                                      Types.Contains(x.Type.Name))
                          .OrderBy(x => x.TransitionDateTime);
            }
            return DataAdapter.AlarmEvents
                              .Where(x =>
                                          x.CreatedTime > LastUpdate &&
                                          x.Priority >= PriorityFrom && 
                                          x.Priority <= PriorityTo)
                              .OrderBy(x => x.TransitionDateTime);
        }

        protected override List<AlarmEventsType> ConvertToListOfEwsData(IQueryable<EwsAlarmEvent> pageOfData)
        {
            // The page is loaded before AsAlarmEventsType runs, so the conversion happens in
            // memory.
            return pageOfData.ToList()
                             .Select(x => x.AsAlarmEventsType(VersionOfRequest))
                             .ToList();
        }

        protected override void PushDataOntoResponse(GetUpdatedAlarmEventsResponse1 response,
                                                     List<AlarmEventsType> pageOfData,
                                                     bool moreDataAvailable,
                                                     int nextPage,
                                                     bool isLastPage)
        {
            response.GetUpdatedAlarmEventsResponse.GetUpdatedAlarmEventsAlarmEvents.AlarmEvent = pageOfData;
            var status = response.GetUpdatedAlarmEventsResponse.GetUpdatedAlarmEventsResponseStatus;
            status.MoreDataAvailable = moreDataAvailable;
            // While pages remain, the cached record keeps the original LastUpdate, priorities and
            // types, so every page of one read uses the same filter.
            if (moreDataAvailable)
            {
                AlarmPagingData data = new AlarmPagingData
                {
                    MoreDataRef = Guid.NewGuid().ToNormalizedGuid(),
                    NextPage = nextPage,
                    LastUpdate = LastUpdate,
                    PriorityTo = PriorityTo,
                    PriorityFrom = PriorityFrom,
                    Types = Types
                };
                status.MoreDataRef = data.MoreDataRef;
                Cache.AddOrUpdateItem(data, data.MoreDataRef);
            } 
            else
            {
                // LastUpdate moves to the current time only after the final page, so the client's
                // next call starts from this point.
                LastUpdate = DateTime.UtcNow;
            }
            // LastUpdate is written on every page in round-trip format, which ValidateRequest can
            // parse back unchanged.
            status.LastUpdate = LastUpdate.ToString("o");
        }

        protected override AlarmPagingData ExtractPagingData(string moreDataRef)
        {
            // For an unknown reference nothing is restored and null is returned.
            var data = Cache.RetrieveItem<AlarmPagingData>(moreDataRef);
            if (data == null) return null;
            LastUpdate = data.LastUpdate;
            PriorityFrom = data.PriorityFrom;
            PriorityTo = data.PriorityTo;
            Types = data.Types;
            return data;
        }

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_disposed) return;
            if (disposing)
            {
                DataAdapter?.Dispose();
                DisposeOfProcessorValueDataSource();
            }
            _disposed = true;
        }

        #endregion
    }
}
