/*
 * Handles the request for system event type names by refusing it. It still sets up the data
 * adapter, action broker and cache in the same way as the other processors, and on dispose it
 * releases the adapter and any processor value source.
 */
namespace Mongoose.Ews.Server.Processor
{
    using System.Collections.Generic;
    using Data;
    using global::Ews.Common;
    using global::Ews.Server.Contract;
    using global::Ews.Server.Contract.Processor;
    using Mongoose.Common;
    using Mongoose.Common.Data;

    /// <summary>
    /// System event types are not supported; asking for the type names raises an
    /// Operation_Not_Supported fault.
    /// </summary>
    public class MongooseGetSystemEventTypesProcessor
        : GetSystemEventTypesProcessor,
          IHasDataAdapter,
          IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetSystemEventTypesProcessor()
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
        /// Resolved lazily from the object factory and then kept. Setting a new source disposes the
        /// one held before.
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

        protected override List<string> GetSystemEventTypeNames()
        {
            throw MessageFactory.CreateFaultException(SoapFaultCodes.Operation_Not_Supported);
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs on every call. The flag only guards this class's adapter and
            // value source against a second release.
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
