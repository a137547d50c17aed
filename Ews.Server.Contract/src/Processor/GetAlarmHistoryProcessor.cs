/*
 * Paged alarm-history query base. ValidateRequest fills a priority range, a time window and a type
 * filter from the optional filter. It then requires a valid, accessible area or source id from the
 * parameter, which IsValidRequest insists must exist. The stored properties are what a subclass
 * uses for its query.
 */
using System;
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetAlarmHistoryProcessor<TQueryable> : PagedResultsProcessor<GetAlarmHistoryRequest1, GetAlarmHistoryResponse1, AlarmEventsType, TQueryable, AlarmHistoryPagingData>
		where TQueryable : class
	{
		protected GetAlarmHistoryProcessor() : this(null) { }

		protected GetAlarmHistoryProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetAlarmHistory; } }

		protected int PriorityFrom { get; set; }
		protected int PriorityTo { get; set; } = 1000;
		protected DateTime TimeFrom { get; set; }
		protected DateTime TimeTo { get; set; }
		protected List<string> Types { get; set; }

		protected override void ValidateRequest(GetAlarmHistoryRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.GetAlarmHistoryRequest;
			// The window defaults to one calendar month ending now in UTC and applies even without
			// a filter. AddMonths clamps the day, so the 31st maps to the last day of a shorter
			// prior month.
			var timeNow = DateTime.UtcNow;
			TimeFrom = timeNow.AddMonths(-1);
			TimeTo = timeNow;
			if (innerRequest.GetAlarmHistoryFilter != null)
			{
				PriorityFrom = ExtractPriorityParameter(innerRequest.GetAlarmHistoryFilter.PriorityFrom, 0, 1000);
				PriorityTo = ExtractPriorityParameter(innerRequest.GetAlarmHistoryFilter.PriorityTo, 1000, 1000);
				// Only the order is checked here. Example: PriorityFrom 300 with PriorityTo 200
				// throws Invalid_Priority.
				if (PriorityFrom > PriorityTo)
				{
					throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Priority);
				}

				Types = innerRequest.GetAlarmHistoryFilter.Types;
				if ((Types != null) && (Types.Count > 0))
				{
					AssertValidAlarmEventTypes(Types);
				}
				if (innerRequest.GetAlarmHistoryFilter != null)
				{
					// Each end is overridden independently, so giving only TimeFrom keeps TimeTo
					// at now. A TimeFrom later than now then fails the order check below.
					if (innerRequest.GetAlarmHistoryFilter.TimeFromSpecified)
					{
						TimeFrom = request.GetAlarmHistoryRequest.GetAlarmHistoryFilter.TimeFrom;
					}
					if (innerRequest.GetAlarmHistoryFilter.TimeToSpecified)
					{
						TimeTo = request.GetAlarmHistoryRequest.GetAlarmHistoryFilter.TimeTo;
					}
					if (TimeFrom > TimeTo)
					{
						throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Time);
					}
				}
			}
			// Checked after the filter, so a filter fault is raised before an id or access fault.
			var alarmAreaOrSourceId = request.GetAlarmHistoryRequest.GetAlarmHistoryParameter.Id;
			AssertIsValidId(alarmAreaOrSourceId);
			AssertUserHasAccess(alarmAreaOrSourceId);
		}

		protected override bool IsValidRequest(GetAlarmHistoryRequest1 request)
		{
			return base.IsValidRequest(request) && request.GetAlarmHistoryRequest.GetAlarmHistoryParameter != null;
		}
	}
}
