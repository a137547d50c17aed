/*
 * Connects the shared GetWebServiceInformation processing to this server's data: the injected
 * adapter becomes the information provider, and the action broker and cache come from the object
 * factory. No request handling is added here, and the only override releases the adapter and the
 * lazily created value source once on dispose.
 */
using System;
using Ews.Common;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;

namespace Mongoose.Ews.Server.Processor
{
    public class MongooseGetWebServiceInformationProcessor : GetWebServiceInformationProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetWebServiceInformationProcessor()
        {       
            this.InjectDataAdapter();
            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            // The first read fetches a source from the object factory, and later reads reuse it
            // until it is replaced or disposed.
            get => _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            set
            {
                // The replaced source is disposed before the new one is stored.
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

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // base.Dispose runs every time, while the flag keeps the adapter and the value source
            // from being disposed a second time.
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
