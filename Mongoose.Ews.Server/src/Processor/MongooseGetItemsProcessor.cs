/*
 * Answers GetItems requests for value, history and alarm items. IsValidId resolves each id through
 * RetrieveItem, which leaves the found item in the ItemRetrieved slot, and it rejects enum items.
 * RetrieveItemAndAddToResponse then reads that slot instead of its item argument and adds the
 * item, converted for the request version, to the list matching its runtime type. IsValidId
 * therefore has to run for an id before that id's item is added.
 */
using System;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;
using SxL.Common;

namespace Mongoose.Ews.Server.Processor
{
    public class MongooseGetItemsProcessor : GetItemsProcessor, IMongooseItemRetrieveProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetItemsProcessor()
        {
            // DataAdapter is read right after injection to become the InformationProvider, so
            // these two lines must keep this order.
            this.InjectDataAdapter();
            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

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

        /// <summary>
        /// This explicit interface property is written by the RetrieveItem call in IsValidId and
        /// read back by RetrieveItemAndAddToResponse.
        /// </summary>
        EwsCommonDataItem<int> IMongooseItemRetrieveProcessor.ItemRetrieved { get; set; }

        protected override void RetrieveItemAndAddToResponse(ArrayOfItemType items, string item)
        {
            // The item string is never consulted, and the type tests pick the target list. A value
            // item returns early, the history and alarm tests are separate checks, and an item of
            // no listed type adds nothing.
            if (((IMongooseItemRetrieveProcessor)this).ItemRetrieved is EwsValueItem valueItem)
            {
                items.ValueItems.Add(valueItem.AsValueItemType(VersionOfRequest));
                return;
            }
            if (((IMongooseItemRetrieveProcessor)this).ItemRetrieved is EwsHistoryItem historyItem)
            {
                items.HistoryItems.Add(historyItem.AsHistoryItemType(VersionOfRequest));
            }
            if (((IMongooseItemRetrieveProcessor)this).ItemRetrieved is EwsAlarmItem alarmItem)
            {
                items.AlarmItems.Add(alarmItem.AsAlarmItemType(VersionOfRequest));
            }
        }

        protected override bool IsValidId(string id)
        {
            bool returnCode = this.RetrieveItem(id);
            // An id that resolves to an enum item still counts as invalid, because no list here
            // can hold it.
            if (returnCode && ((IMongooseItemRetrieveProcessor)this).ItemRetrieved is EwsEnumItem)
            {
                returnCode = false;
            }
            return returnCode;
        }

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Base cleanup always runs, while the adapter and the value source are released only
            // on the first disposing call.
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
