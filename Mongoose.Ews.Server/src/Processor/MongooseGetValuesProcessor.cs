/*
 * Answers GetValues requests for value items. IsValidId looks the id up by AlternateId among the
 * adapter's value items and keeps the match in _valueItem. RetrieveValueItem then converts that
 * kept item for the request's version without searching again, so it must follow a successful
 * IsValidId for the same id.
 */
using System;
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
    public class MongooseGetValuesProcessor : GetValuesProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        /// <summary>
        /// Holds the item found by the latest IsValidId call, or null when that id matched nothing.
        /// </summary>
        private EwsValueItem _valueItem;
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetValuesProcessor()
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

        protected override ValueTypeStateful RetrieveValueItem(string item)
        {
            // The item argument is not used. When no match is stored, null is returned.
            return _valueItem?.AsValueTypeStateful(VersionOfRequest);
        }

        protected override bool IsValidId(string id)
        {
            // Every call overwrites the stored item, including with null on a miss.
            _valueItem = DataAdapter.ValueItems.FirstOrDefault(x => x.AlternateId == id);
            return _valueItem != null;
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
