/*
 * Validates a Renew request before a derived class extends the subscription. The subscription must
 * exist and still be active, and the requested lifetime is parsed into Duration for the derived
 * processing to use.
 */
using System;
using Ews.Common;
using SxL.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class RenewProcessor : RequestProcessorBase<RenewRequest, RenewResponse1>
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.Renew; } }
        /// <summary>
        /// Set only by ValidateRequest, and holds the provider's default duration when Expires is
        /// empty.
        /// </summary>
        protected TimeSpan Duration { get; set; }

        protected RenewProcessor(): this(null) { }
        protected RenewProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        protected override void ValidateRequest(RenewRequest request)
        {
            base.ValidateRequest(request);

            var renew = request.Renew;

            var subscriptionStatus = GetSubscriptionStatus(renew.SubscriptionId);
            if (subscriptionStatus == EwsSubscriptionStatusEnum.Invalid)
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Subscription);

            if (subscriptionStatus == EwsSubscriptionStatusEnum.Inactive)
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Subscription_Terminated);

            // A missing Expires takes the provider default, which must still pass the maximum
            // check below.
            if (string.IsNullOrEmpty(renew.Expires))
            {
                Duration = InformationProvider.DefaultSubscriptionDuration;
            }
            else
            {
                try
                {
                    Duration = renew.Expires.ToTimeSpan();
                }
                catch
                {
                    throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Expiration);
                }
            }

            // The comparison is in minutes; for example, with a maximum of 60, a 90-minute
            // Duration faults with Invalid_Expiration, while exactly 60 passes.
            if (Duration.TotalMinutes > InformationProvider.MaximumSubscriptionDurationInMinutes)
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Expiration);
        }
        
        protected abstract EwsSubscriptionStatusEnum GetSubscriptionStatus(string subscriptionAlternateId);
    }
}
