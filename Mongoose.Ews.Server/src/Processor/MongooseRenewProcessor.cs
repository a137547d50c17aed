/*
 * Renews subscriptions. GetSubscriptionStatus finds the subscription by its AlternateId, keeps it
 * in _subscription and reports its status, or Invalid when none exists. ProcessRequest_Subclass
 * then renews that same kept subscription for the requested duration and returns its id and
 * remaining lifetime. The renewal therefore depends on the status lookup having run first for the
 * request's id.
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
    public class MongooseRenewProcessor : RenewProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        /// <summary>
        /// Shared between the status lookup and the renewal, and replaced by the subscription that
        /// RenewSubscription returns.
        /// </summary>
        private EwsSubscription _subscription;
        private bool _disposed;

        public MongooseRenewProcessor()
        {    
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

        protected override RenewResponse1 ProcessRequest_Subclass(RenewRequest request)
        {
            try
            {
                // Convert.ToInt32 rounds the minutes to the nearest whole number with ties to
                // even, so 30.4 becomes 30 and 90.5 becomes 90.
                _subscription = DataAdapter.RenewSubscription(_subscription, Convert.ToInt32(Duration.TotalMinutes));
                // Expires is the time left from the current UTC time until ExpiresOn, not the
                // requested duration.
                return new RenewResponse1
                {
                    RenewResponse = new RenewResponse
                    {
                        SubscriptionId = _subscription.AlternateId,
                        Expires = (_subscription.ExpiresOn - DateTime.UtcNow).ToDuration()
                    }
                };
            }
            catch (Exception e)
            {
                // Any exception raised while renewing or building the response is logged, then
                // returned to the client as an Invalid_Subscription fault.
                Logger.LogError(LogCategory.EwsServe, e);
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Subscription);
            }
        }

        protected override EwsSubscriptionStatusEnum GetSubscriptionStatus(string subscriptionAlternateId)
        {
            // The found subscription stays in _subscription so that ProcessRequest_Subclass renews
            // the same object.
            _subscription = DataAdapter.Subscriptions.FirstOrDefault(x => x.AlternateId == subscriptionAlternateId);
            // A missing subscription is reported as Invalid instead of null.
            return _subscription?.Status ?? EwsSubscriptionStatusEnum.Invalid;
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
