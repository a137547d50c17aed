using System;
using Ews.Client;
using Ews.Common;
using SxL.Common;

namespace Mongoose.Process.Ews
{
	/// <summary>
	/// The subscription calls of an EWS reader. Each call opens a client on the endpoint, closes it
	/// afterwards and aborts it when the call fails; faults reach the caller as FaultException.
	/// </summary>
	public static class EwsConnection
	{
		/// <summary>
		/// Subscriptions exist from EWS 1.2 on, so the requests are sent as 1.2.
		/// </summary>
		private const string Version = "1.2";

		public static GetNotificationResponse GetNotification(IEndpoint endpoint, string subscriptionId, string notificationId, string moreDataRef)
		{
			return Call(endpoint, client => client.GetNotification(new GetNotificationRequest
			{
				SubscriptionId = subscriptionId,
				NotificationId = notificationId,
				MoreDataRef = moreDataRef,
				version = Version
			}));
		}

		/// <summary>
		/// Unset priorities and an empty type list are left out of the event filter.
		/// </summary>
		public static SubscribeResponse Subscribe(IEndpoint endpoint, EwsSubscriptionEventTypeEnum eventType, string[] ids, int expirationInMinutes, int? priorityFrom, int? priorityTo, string[] types, EwsEventIdTypeModeEnum idMode)
		{
			return Call(endpoint, client => client.Subscribe(new Subscribe
			{
				Filter = new SubscribeFilterType
				{
					Ids = new SubscribeIdsType { Id = ids, eventMode = idMode.ToString() },
					EventType = eventType.ToString(),
					EventFilter = new SubscribeEventFilterType
					{
						PriorityFrom = priorityFrom?.ToString(),
						PriorityTo = priorityTo?.ToString(),
						Types = types.Length > 0 ? types : null
					}
				},
				Expires = TimeSpan.FromMinutes(expirationInMinutes).ToDuration(),
				version = Version
			}));
		}

		public static RenewResponse Renew(IEndpoint endpoint, string subscriptionId, int expirationInMinutes)
		{
			return Call(endpoint, client => client.Renew(new Renew
			{
				SubscriptionId = subscriptionId,
				Expires = TimeSpan.FromMinutes(expirationInMinutes).ToDuration(),
				version = Version
			}));
		}

		public static UnsubscribeResponse Unsubscribe(IEndpoint endpoint, string subscriptionId)
		{
			return Call(endpoint, client => client.Unsubscribe(new Unsubscribe
			{
				SubscriptionId = subscriptionId,
				version = Version
			}));
		}

		private static TResponse Call<TResponse>(IEndpoint endpoint, Func<EwsClient, TResponse> call)
		{
			var client = endpoint.CreateClientConnection();
			try
			{
				var response = call(client);
				client.Close();
				return response;
			}
			catch
			{
				client.Abort();
				throw;
			}
		}
	}
}
