/*
 * Validates the optional filter of a GetUpdatedAlarmEvents request for a paged processor whose
 * query type is left to derived classes. ValidateRequest runs the base checks, then reads the
 * priority window and event type names from the filter into protected properties that the derived
 * query code reads afterwards. When no filter is sent, they keep their initial values: 0 to 1000
 * with no types.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class GetUpdatedAlarmEventsProcessor<TQueryable>
        : PagedResultsProcessor<GetUpdatedAlarmEventsRequest1, GetUpdatedAlarmEventsResponse1, AlarmEventsType, TQueryable, AlarmPagingData>
        where TQueryable : class
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetUpdatedAlarmEvents; } }

        protected int PriorityFrom { get; set; }
        protected int PriorityTo { get; set; } = 1000;
        protected List<string> Types { get; set; }

        protected GetUpdatedAlarmEventsProcessor() : this(null) { }
        protected GetUpdatedAlarmEventsProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        public abstract bool IsValidAlarmEventType(string eventType);

        protected override void ValidateRequest(GetUpdatedAlarmEventsRequest1 request)
        {
            base.ValidateRequest(request);

            var getUpdatedAlarmEventsRequest = request.GetUpdatedAlarmEventsRequest;

            if (getUpdatedAlarmEventsRequest.GetUpdatedAlarmEventsFilter != null)
            {
                PriorityFrom = ExtractPriorityParameter(getUpdatedAlarmEventsRequest.GetUpdatedAlarmEventsFilter.PriorityFrom, 0);
                PriorityTo = ExtractPriorityParameter(getUpdatedAlarmEventsRequest.GetUpdatedAlarmEventsFilter.PriorityTo, 1000);

                // Equal bounds pass; for example PriorityFrom "700" with PriorityTo "300" gives
                // 700 > 300 and faults with Invalid_Priority.
                if (PriorityFrom > PriorityTo)
                {
                    throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Priority);
                }

                Types = getUpdatedAlarmEventsRequest.GetUpdatedAlarmEventsFilter.Types;

                // An empty type list is treated like a missing one and skips the check against the
                // provider's supported alarm event types.
                if (Types != null && Types.Count > 0)
                {
                    AssertValidAlarmEventTypes(Types);
                }
            }
        }
    }
}
