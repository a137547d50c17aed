/*
 * Answers the aggregated history request with an Operation_Not_Supported fault, but keeps the same
 * setup as the data-backed processors. The constructor injects the data adapter, passes it to the
 * base class as InformationProvider, and resolves an action broker and a cache from the object
 * factory. A processor value source is created on first read, and Dispose releases it together
 * with the adapter.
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
    /// Aggregated history is not supported; every request gets an Operation_Not_Supported fault.
    /// </summary>
    public class MongooseGetHistoricalDataAggregationProcessor : GetHistoricalDataAggregationProcessor,
        IHasDataAdapter,
        IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetHistoricalDataAggregationProcessor()
        {
            this.InjectDataAdapter();
            // DataAdapter is read right after injection, so moving this line above
            // InjectDataAdapter would hand the base class whatever the property held before.
            this.InformationProvider = this.DataAdapter;
            this.ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            this.Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get
            {
                // On the first read the source is resolved from the object factory, and it stays
                // in the field until it is disposed or replaced.
                return this._processorValueDataSource ?? (this._processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }

            set
            {
                // The current source is released before the new value is stored, so callers must
                // not keep using the old one.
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

        protected override GetHistoricalDataAggregationResponse1 ProcessRequest_Subclass(GetHistoricalDataAggregationRequest1 request)
        {
            // The fault is thrown before any data is read, so the data adapter goes unused.
            throw MessageFactory.CreateFaultException(SoapFaultCodes.Operation_Not_Supported);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (this._disposed)
            {
                return;
            }

            if (disposing)
            {
                // The adapter and value source are released only when disposing is true; with
                // disposing false nothing is released, but the flag is still set.
                if (this.DataAdapter != null)
                {
                    this.DataAdapter.Dispose();
                }

                this.DisposeOfProcessorValueDataSource();
            }

            // Setting the flag last makes repeated Dispose calls skip the adapter and the data
            // source.
            this._disposed = true;
        }
    }
}
