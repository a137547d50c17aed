/*
 * Validation base for system-event queries. From the filter it checks every listed id, then
 * derives a time window, a priority range and a type filter, and stores them for the subclass. It
 * is not paged. IsValidRequest requires both the inner request and its filter.
 */
using System;
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetSystemEventsProcessor : RequestProcessorBase<GetSystemEventsRequest1, GetSystemEventsResponse1>
	{
		protected GetSystemEventsProcessor() : this(null) { }

		protected GetSystemEventsProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetSystemEvents; } }

		protected DateTime TimeFrom { get; set; }
		protected DateTime TimeTo { get; set; }
		protected int PriorityFrom { get; set; }
		protected int PriorityTo { get; set; }
		protected List<string> Types { get; set; }

		protected override void ValidateRequest(GetSystemEventsRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.GetSystemEventsRequest;
			var timeNow = DateTime.UtcNow;
			TimeFrom = timeNow.AddMonths(-1);
			TimeTo = timeNow;
			AssertIdList(innerRequest.GetSystemEventsFilter.Ids);
			// The first invalid id throws Invalid_Id. Each id is also checked for user access, so
			// one inaccessible id fails the whole request.
			foreach (var id in innerRequest.GetSystemEventsFilter.Ids)
			{
				if (!IsValidId(id))
				{
					throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Id);
				}
				AssertUserHasAccess(id);
			}
			if (innerRequest.GetSystemEventsFilter.TimeFromSpecified)
			{
				TimeFrom = innerRequest.GetSystemEventsFilter.TimeFrom;
			}
			if (innerRequest.GetSystemEventsFilter.TimeToSpecified)
			{
				TimeTo = innerRequest.GetSystemEventsFilter.TimeTo;
			}
			// Example: giving only a TimeFrom in the future, with TimeTo defaulting to now, throws
			// Invalid_Time.
			if (TimeFrom > TimeTo)
			{
				throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Time);
			}
			PriorityFrom = ExtractPriorityParameter(innerRequest.GetSystemEventsFilter.PriorityFrom, 0, 1000);
			PriorityTo = ExtractPriorityParameter(innerRequest.GetSystemEventsFilter.PriorityTo, 1000, 1000);
			// Only the order is checked. PriorityTo has no initializer but is always assigned just
			// above.
			if (PriorityFrom > PriorityTo)
			{
				throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Priority);
			}
			Types = innerRequest.GetSystemEventsFilter.Types;
			// Names are checked against system event types, not alarm event types.
			if ((Types != null) && (Types.Count > 0))
			{
				AssertValidSystemEventTypes(Types);
			}
		}

		protected override bool IsValidRequest(GetSystemEventsRequest1 request)
		{
			return base.IsValidRequest(request)&& request.GetSystemEventsRequest != null && request.GetSystemEventsRequest.GetSystemEventsFilter != null;
		}
	}
}
