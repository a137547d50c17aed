/*
 * Validates a paged history request for one id before the paged base class runs the query. It
 * checks the id and the user's access, then settles the TimeFrom and TimeTo window that subclasses
 * filter by. IsValidRequest requires the parameter, so ValidateRequest can read its Id without a
 * null check.
 */
using System;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	/// <summary>
	/// Paged history for one id within a time window.
	/// </summary>
	public abstract class GetHistoryProcessor<TQueryable> : PagedResultsProcessor<GetHistoryRequest1, GetHistoryResponse1, HistoryRecordType, TQueryable, HistoryPagingData>
		where TQueryable : class
	{
		protected GetHistoryProcessor() : this(null) { }

		protected GetHistoryProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetHistory; } }

		protected DateTime TimeFrom { get; set; }
		protected DateTime TimeTo { get; set; }

		protected override void ValidateRequest(GetHistoryRequest1 request)
		{
			// The base call rejects a non-paged request and decodes the more-data reference into
			// PagingData before the id checks run.
			base.ValidateRequest(request);
			var innerRequest = request.GetHistoryRequest;
			// The default window is the last month up to now, in UTC. Each specified time replaces
			// its default.
			var timeNow = DateTime.UtcNow;
			TimeFrom = timeNow.AddMonths(-1);
			TimeTo = timeNow;
			var id = innerRequest.GetHistoryParameter.Id;
			AssertIsValidId(id);
			AssertUserHasAccess(id);
			if (innerRequest.GetHistoryFilter != null)
			{
				if (innerRequest.GetHistoryFilter.TimeFromSpecified)
				{
					TimeFrom = innerRequest.GetHistoryFilter.TimeFrom;
				}
				if (innerRequest.GetHistoryFilter.TimeToSpecified)
				{
					TimeTo = innerRequest.GetHistoryFilter.TimeTo;
				}
				// Equal times pass. A TimeFrom after now with no TimeTo given is compared against
				// the default TimeTo of now, so it faults.
				if (TimeFrom > TimeTo)
				{
					throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Time);
				}
			}
		}

		protected override bool IsValidRequest(GetHistoryRequest1 request)
		{
			return base.IsValidRequest(request) && request.GetHistoryRequest.GetHistoryParameter != null;
		}
	}
}
