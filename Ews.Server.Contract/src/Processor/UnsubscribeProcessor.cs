/*
 * Checks an Unsubscribe request before a derived class removes the subscription. After the base
 * checks, the subscription id is looked up through the derived GetSubscriptionStatus. An unknown
 * id faults with Invalid_Subscription, and an ended one faults with Subscription_Terminated.
 */
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class UnsubscribeProcessor : RequestProcessorBase<UnsubscribeRequest, UnsubscribeResponse1>
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.Unsubscribe; } }

        protected UnsubscribeProcessor(): this(null) { }
        protected UnsubscribeProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        protected override void ValidateRequest(UnsubscribeRequest request)
        {
            base.ValidateRequest(request);

            var unsubscribe = request.Unsubscribe;

            var subscriptionStatus = GetSubscriptionStatus(unsubscribe.SubscriptionId);

            // Any other status passes, leaving the removal to the derived processing.
            if (subscriptionStatus == EwsSubscriptionStatusEnum.Invalid)
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Subscription);
            
            if (subscriptionStatus == EwsSubscriptionStatusEnum.Inactive)
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Subscription_Terminated);
        }

        /// <summary>
        /// Must map an unknown id to Invalid for the fault above to be raised.
        /// </summary>
        protected abstract EwsSubscriptionStatusEnum GetSubscriptionStatus(string subscriptionAlternateId);
    }
}
