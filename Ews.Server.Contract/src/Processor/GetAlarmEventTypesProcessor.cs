/*
 * Returns the alarm event type names supplied by the subclass. There is no per-item validation or
 * paging, only a copy of GetAlarmEventTypeNames into a fresh response list.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetAlarmEventTypesProcessor : RequestProcessorBase<GetAlarmEventTypesRequest1, GetAlarmEventTypesResponse1>
	{
		protected abstract List<string> GetAlarmEventTypeNames();

		protected GetAlarmEventTypesProcessor() : this(null) { }

		protected GetAlarmEventTypesProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetAlarmEventTypes; } }
		protected override GetAlarmEventTypesResponse1 ProcessRequest_Subclass(GetAlarmEventTypesRequest1 request)
		{
			// Runs the base request checks at the start of processing, before any names are
			// fetched.
			base.ValidateRequest(request);
		    var response = new GetAlarmEventTypesResponse1()
		    {
		        GetAlarmEventTypesResponse = new GetAlarmEventTypesResponse()
		        {
		            GetAlarmEventTypesTypes = new List<string>()
		        }
            };
		    // AddRange copies the entries into the response's own list and throws
		    // ArgumentNullException if the subclass returns null.
		    response.GetAlarmEventTypesResponse.GetAlarmEventTypesTypes.AddRange(GetAlarmEventTypeNames());
		    return response;
		}
	}
}
