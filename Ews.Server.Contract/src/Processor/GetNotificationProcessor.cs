/*
 * Paged notification query base. It adds subscription and notification-id checks to the paging
 * validation. The subclass supplies the status lookup and the id check, and plain PagingData
 * serves as the paging state.
 */
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetNotificationProcessor<TQueryable> : PagedResultsProcessor<GetNotificationRequest1, GetNotificationResponse1, ItemChangedEvents, TQueryable, PagingData>
		where TQueryable : class
	{
		protected abstract bool IsValidNotificationAlternateId(string notificationAlternateId, string moreDataRef);
		protected abstract EwsSubscriptionStatusEnum GetSubscriptionStatus(string subscriptionAlternateId);

		protected GetNotificationProcessor() : this(null) { }

		protected GetNotificationProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetNotification; } }

		protected override void ValidateRequest(GetNotificationRequest1 request)
		{
			// Base validation runs first and parses any MoreDataRef into PagingData before the
			// subscription is looked up.
			base.ValidateRequest(request);
			var innerRequest = request.GetNotificationRequest;
			// first, get the subscription to check whether it exists and is active
			var status = GetSubscriptionStatus(innerRequest.SubscriptionId);
			// Invalid and Inactive both raise the same Invalid_Subscription fault, so a caller
			// cannot tell them apart; any other status passes.
			if (status == EwsSubscriptionStatusEnum.Invalid)
			{
				throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Subscription);
			}
			if (status == EwsSubscriptionStatusEnum.Inactive)
			{
				throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Subscription);
			}
			// The notification id is judged together with MoreDataRef after the subscription
			// checks, so a bad subscription is reported first.
			if (!IsValidNotificationAlternateId(innerRequest.NotificationId, innerRequest.MoreDataRef))
			{
				throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Notification_Id);
			}
		}
	}
}
