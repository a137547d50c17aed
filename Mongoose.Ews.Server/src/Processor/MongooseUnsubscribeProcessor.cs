namespace Mongoose.Ews.Server.Processor
{
    #region Namespaces
    using Common;
    using Common.Data;
    using Data;
    using global::Ews.Common;
    using global::Ews.Server.Contract;
    using global::Ews.Server.Contract.Processor;
    using SxL.Common;
    using System;
    using System.Linq;
    #endregion

    /// <summary>
    /// Cancels a subscription. The base class calls GetSubscriptionStatus first, which caches the
    /// subscription that ProcessRequest_Subclass then terminates.
    /// </summary>
    public class MongooseUnsubscribeProcessor : UnsubscribeProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        #region Fields
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        /// <summary>
        /// Set by GetSubscriptionStatus and used by ProcessRequest_Subclass in the same request.
        /// </summary>
        EwsSubscription _subscription;
        bool _disposed;
        #endregion

        #region Constructor
        public MongooseUnsubscribeProcessor()
        {
            this.InjectDataAdapter();

            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }
        #endregion

        #region Properties
        #region DataAdapter
        /// <summary>
        /// Gets or sets the data persistence layer.
        /// </summary>
        /// <value>
        /// The data persistence layer.
        /// </value>
        public EwsServerDataAdapter DataAdapter { get; set; }
        #endregion

        #region ProcessorValueSource
        /// <summary>
        /// Gets or sets the processor value source.
        /// </summary>
        /// <value>
        /// The processor value source.
        /// </value>
        public IProcessorValueDataSource ProcessorValueSource
        {
            // Created on first use from the object factory.
            get { return _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>()); }
            set
            {
                // The previous source is disposed before being replaced, since this processor owns
                // it.
                DisposeOfProcessorValueDataSource();
                _processorValueDataSource = value;
            }
        }
        #endregion
        #endregion

        #region Methods
        #region DisposeOfProcessorValueDataSource
        /// <summary>
        /// Disposes of the processor value data source.
        /// </summary>
        private void DisposeOfProcessorValueDataSource()
        {
            if (_processorValueDataSource == null)
            {
                return;
            }

            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }
        #endregion

        #region ProcessRequest_Subclass
        /// <summary>
        /// Processes the request.
        /// </summary>
        /// <param name="request">The request.</param>
        protected override UnsubscribeResponse1 ProcessRequest_Subclass(UnsubscribeRequest request)
        {
            try
            {
                // Uses the subscription cached by GetSubscriptionStatus, not an id from the
                // request.
                DataAdapter.TerminateSubscription(_subscription);
                return new UnsubscribeResponse1
                {
                    UnsubscribeResponse = new UnsubscribeResponse
                    {
                        SubscriptionId = _subscription.AlternateId
                    }
                };
            }
            catch (Exception ex)
            {
                // Every failure is logged and reported to the client as the generic
                // Operation_Failed fault, so the original exception never reaches the caller.
                Logger.LogError(LogCategory.EwsServe, ex);
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Operation_Failed);
            }
        }
        #endregion

        #region GetSubscriptionStatus
        /// <summary>
        /// Gets the status of the subscription.
        /// </summary>
        /// <param name="subscriptionAlternateId">The subscription alternate identifier.</param>
        protected override EwsSubscriptionStatusEnum GetSubscriptionStatus(string subscriptionAlternateId)
        {
            _subscription = DataAdapter.Subscriptions.FirstOrDefault(x => x.AlternateId == subscriptionAlternateId);
            // An unknown id gives the Invalid status and leaves _subscription null.
            return _subscription?.Status ?? EwsSubscriptionStatusEnum.Invalid;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (!_disposed)
            {
                if (disposing)
                {
                    DataAdapter?.Dispose();

                    DisposeOfProcessorValueDataSource();
                }

                _disposed = true;
            }
        }
        #endregion
        #endregion
    }
}
