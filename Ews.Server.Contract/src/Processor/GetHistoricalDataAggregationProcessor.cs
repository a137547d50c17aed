/*
 * Validation base for aggregated historical data. It checks the requested id and user access, and
 * settles a time window. It then converts the filter's aggregation group, type and period strings
 * into typed properties that a subclass reads. IsValidRequest requires both the parameter and the
 * filter to exist, and ValidateRequest reads the filter unconditionally from the aggregation
 * settings onward.
 */
using System;
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetHistoricalDataAggregationProcessor : RequestProcessorBase<GetHistoricalDataAggregationRequest1, GetHistoricalDataAggregationResponse1>
	{
		protected GetHistoricalDataAggregationProcessor() : this(null) { }

		protected GetHistoricalDataAggregationProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetHistoricalDataAggregation; } }

		protected DateTime TimeFrom { get; set; }
		protected DateTime TimeTo { get; set; }
		protected EwsAggregationGroupEnum Group { get; set; }
		protected EwsAggregationTypeEnum Type { get; set; }
		protected List<int> Periods { get; set; }

		protected override void ValidateRequest(GetHistoricalDataAggregationRequest1 request)
		{
			base.ValidateRequest(request);
			var innerRequest = request.GetHistoricalDataAggregationRequest;
			// The window defaults to the last calendar month in UTC; each end is replaced by a
			// specified filter time.
			var timeNow = DateTime.UtcNow;
			TimeFrom = timeNow.AddMonths(-1);
			TimeTo = timeNow;
			var id = innerRequest.GetHistoricalDataAggregationParameter.Id;
			AssertIsValidId(id);
			AssertUserHasAccess(id);
			if (innerRequest.GetHistoricalDataAggregationFilter != null)
			{
				if (innerRequest.GetHistoricalDataAggregationFilter.TimeFromSpecified)
				{
					TimeFrom = innerRequest.GetHistoricalDataAggregationFilter.TimeFrom;
				}
				if (innerRequest.GetHistoricalDataAggregationFilter.TimeToSpecified)
				{
					TimeTo = innerRequest.GetHistoricalDataAggregationFilter.TimeTo;
				}
				// An inverted window, with TimeFrom after TimeTo, throws Invalid_Time.
				if (TimeFrom > TimeTo)
				{
					throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Time);
				}
			}

			// Group and Type are extracted before the periods, so their faults come first.
			Group = ExtractAggregationGroupParameter(innerRequest.GetHistoricalDataAggregationFilter.AggregationGroup);
			Type = ExtractAggregationTypeParameter(innerRequest.GetHistoricalDataAggregationFilter.AggregationType);

			var periodsAsString = innerRequest.GetHistoricalDataAggregationFilter.AggregationPeriods;
			bool failed = false;
			// A null or empty period list fails the request, and Periods is not assigned in that
			// case.
			if (periodsAsString == null || periodsAsString.Count == 0)
			{
				failed = true;
			}
			else
			{
				Periods = new List<int>(periodsAsString.Count);
				foreach (var period in innerRequest.GetHistoricalDataAggregationFilter.AggregationPeriods)
				{
					int periodAsInt;
					// int.TryParse with no style arguments accepts surrounding whitespace and a
					// sign. Example: "1", "7" give Periods 1, 7. With "1", "x" the loop stops at
					// "x" with Periods holding only 1, and Invalid_Request is thrown.
					if (int.TryParse(period, out periodAsInt))
					{
						Periods.Add(periodAsInt);
					}
					else
					{
						failed = true;
						break;
					}
				}
			}
			if (failed)
			{
				throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Request);
			}
		}

		protected override bool IsValidRequest(GetHistoricalDataAggregationRequest1 request)
		{
			return base.IsValidRequest(request) && request.GetHistoricalDataAggregationRequest.GetHistoricalDataAggregationParameter != null
				&& request.GetHistoricalDataAggregationRequest.GetHistoricalDataAggregationFilter != null;
		}
	}
}
