/*
 * Paged alarm-event query base. It adds a priority range and an event type filter to the paging
 * validation of PagedResultsProcessor and stores them in properties that the subclass reads when
 * building its query.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetAlarmEventsProcessor<TQueryable> : PagedResultsProcessor<GetAlarmEventsRequest1, GetAlarmEventsResponse1, AlarmEventsType, TQueryable, AlarmPagingData>
		where TQueryable : class
	{
		protected GetAlarmEventsProcessor() : this(null) { }

		protected GetAlarmEventsProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetAlarmEvents; } }

		protected int PriorityFrom { get; set; }
		/// <summary>
		/// Without a filter the range stays at its defaults, 0 through 1000.
		/// </summary>
		protected int PriorityTo { get; set; } = 1000;
		protected List<string> Types { get; set; }

		protected override void ValidateRequest(GetAlarmEventsRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.GetAlarmEventsRequest;

			if (innerRequest.GetAlarmEventsFilter != null)
			{
				PriorityFrom = ExtractPriorityParameter(innerRequest.GetAlarmEventsFilter.PriorityFrom, 0, 1000);
				PriorityTo = ExtractPriorityParameter(innerRequest.GetAlarmEventsFilter.PriorityTo, 1000, 1000);
				// Rejects an inverted range or bounds outside 0 to 1000. For example, PriorityFrom
				// 500 with PriorityTo 100 throws Invalid_Priority.
				if ((PriorityFrom > PriorityTo) || (PriorityFrom < 0) || (PriorityTo > 1000))
				{
					throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Priority);
				}
				Types = innerRequest.GetAlarmEventsFilter.Types;
				// A null or empty Types list is stored as given and skips the type check.
				if ((Types != null) && (Types.Count > 0))
				{
					AssertValidAlarmEventTypes(Types);
				}
			}
		}
	}
}
