/*
 * Serves history-record requests for one history item, in pages. IsValidId looks the requested id
 * up among the adapter's history items and keeps the match in HistoryItem. CreateResponse and
 * GetQueryableList both read HistoryItem, so a successful IsValidId must come before either of
 * them. GetQueryableList selects that item's records between TimeFrom and TimeTo, oldest first,
 * and ConvertToListOfEwsData turns one page of them into EWS records. When more pages remain,
 * PushDataOntoResponse stores the next page number and the time window in the cache under a fresh
 * key sent to the client, and ExtractPagingData later reads that entry back to restore the window.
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
    public class MongooseGetHistoryProcessor : GetHistoryProcessor<EwsHistoryRecord>, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        /// <summary>
        /// Set by IsValidId once the base check passes: the matching item, or null when no item has
        /// that id.
        /// </summary>
        protected EwsHistoryItem HistoryItem;
        /// <summary>
        /// Makes Dispose release the adapter and the value source only once.
        /// </summary>
        private bool _disposed;

        public MongooseGetHistoryProcessor()
        {      
            // InformationProvider takes whatever DataAdapter holds at this point, so the injection
            // call has to come first.
            this.InjectDataAdapter();
            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            // The first read fetches a source from the object factory, and later reads reuse it.
            get => _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            set
            {
                // The current source is disposed before the new one replaces it, so this processor
                // disposes whatever it is given.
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

        protected override bool IsValidId(string id)
        {
            // Ids that the base check rejects never reach the lookup, so in that case HistoryItem
            // keeps its earlier value.
            if (!base.IsValidId(id)) return false;
            HistoryItem = DataAdapter.HistoryItems.FirstOrDefault(x => x.AlternateId == id);
            return HistoryItem != null;
        }

        protected override GetHistoryResponse1 CreateResponse()
        {
            // Paging starts as "no more data" with no reference, and PushDataOntoResponse fills in
            // the real paging state once the page is known.
            return new GetHistoryResponse1
            {
                GetHistoryResponse = new GetHistoryResponse
                    {
                        GetHistoryHistoryRecords = new HistoryRecordsType
                        {
                            ValueItemId = HistoryItem.ValueItem.AlternateId,
                            Type = HistoryItem.Type.ToEwsString(),
                            Unit = HistoryItem.Unit
                        },
                        GetHistoryResponseStatus = new HistoryResponseStatusType
                        {
                            MoreDataAvailable = false,
                            MoreDataRef = null,
                            TimeFrom = TimeFrom,
                            TimeTo = TimeTo
                        }
                    }
            };
        }

        protected override IQueryable<EwsHistoryRecord> GetQueryableList()
        {
            // Both bounds are inclusive, so a record stamped exactly at TimeTo is returned.
            // Sorting by Timestamp keeps the pages in time order.
            return DataAdapter.HistoryRecords
                .Where(x =>
                    x.Timestamp >= TimeFrom &&
                    x.Timestamp <= TimeTo &&
                    x.EwsHistoryItem.Id == HistoryItem.Id)
                .OrderBy(x => x.Timestamp);
        }

        protected override List<HistoryRecordType> ConvertToListOfEwsData(IQueryable<EwsHistoryRecord> pageOfData)
        {
            // ToList runs the query first, so ToEwsString is applied in memory and is not
            // translated by the query provider.
            return pageOfData.ToList()
                             .Select(x =>
                                     new HistoryRecordType
                                     {
                                         State = x.State.ToEwsString(),
                                         Value = x.Value,
                                         TimeStamp = x.Timestamp
                                     }).ToList();
        }

        protected override void PushDataOntoResponse(GetHistoryResponse1 response,
                                                     List<HistoryRecordType> pageOfData,
                                                     bool moreDataAvailable,
                                                     int nextPage,
                                                     bool isLastPage)
        {
            response.GetHistoryResponse.GetHistoryHistoryRecords.List = pageOfData;
            var status = response.GetHistoryResponse.GetHistoryResponseStatus;
            status.MoreDataAvailable = moreDataAvailable;
            // On the last page nothing is cached and MoreDataRef stays null.
            if (!moreDataAvailable) return;
            // The window is stored with the page number so that a follow-up call filters on the
            // same TimeFrom and TimeTo as this one.
            HistoryPagingData data = new HistoryPagingData
            {
                MoreDataRef = Guid.NewGuid().ToNormalizedGuid(),
                NextPage = nextPage,
                TimeFrom = TimeFrom,
                TimeTo = TimeTo
            };
            status.MoreDataRef = data.MoreDataRef;
            Cache.AddOrUpdateItem(data, data.MoreDataRef);
        }

        protected override HistoryPagingData ExtractPagingData(string moreDataRef)
        {
            // An unknown key gives null, and the time window is then left untouched.
            var data = Cache.RetrieveItem<HistoryPagingData>(moreDataRef);
            if (data == null) return null;
            TimeFrom = data.TimeFrom;
            TimeTo = data.TimeTo;
            return data;
        }
        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            // Base cleanup runs on every call. The flag only stops this class's own resources from
            // being disposed twice.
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
