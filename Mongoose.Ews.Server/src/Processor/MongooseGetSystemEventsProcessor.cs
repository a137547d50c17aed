/*
 * Rejects every system events request with an Operation_Not_Supported fault, yet builds the same
 * collaborators as the other processors here. Construction injects the data adapter, exposes it to
 * the base class as InformationProvider, and resolves an action broker and a cache through the
 * object factory. The processor value source is created on first read, and Dispose frees it and
 * the adapter only once.
 */
namespace Mongoose.Ews.Server.Processor
{
    using Data;
    using global::Ews.Common;
    using global::Ews.Server.Contract;
    using global::Ews.Server.Contract.Processor;
    using Mongoose.Common;
    using Mongoose.Common.Data;

    /// <summary>
    /// System events are not supported; every request gets an Operation_Not_Supported fault.
    /// </summary>
    public class MongooseGetSystemEventsProcessor : GetSystemEventsProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetSystemEventsProcessor()
        {
            this.InjectDataAdapter();
            // This relies on InjectDataAdapter having run just above; the base class keeps the
            // adapter as its information provider.
            this.InformationProvider = this.DataAdapter;
            this.ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            this.Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get
            {
                // A null field triggers resolution from the object factory, and later reads return
                // that same instance.
                return this._processorValueDataSource ?? (this._processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }

            set
            {
                // The old source is released first, so it cannot be reused after a new one is
                // assigned.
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
            // Clearing the field makes a later call here return early instead of disposing the
            // source a second time.
            this._processorValueDataSource = null;
        }

        protected override GetSystemEventsResponse1 ProcessRequest_Subclass(GetSystemEventsRequest1 request)
        {
            // The fault is thrown before any data is read, so the data adapter and cache go
            // unused.
            throw MessageFactory.CreateFaultException(SoapFaultCodes.Operation_Not_Supported);
        }

        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first on every call, while the adapter and data source
            // are released only once.
            base.Dispose(disposing);
            if (this._disposed)
            {
                return;
            }

            // When disposing is false, only the flag is set and the adapter and value source are
            // left alone.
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
