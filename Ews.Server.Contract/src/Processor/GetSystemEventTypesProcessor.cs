/*
 * Answers the GetSystemEventTypes call by wrapping the event type names a derived class supplies
 * into the response envelope. The base ProcessRequest drives logging and validation, then calls
 * ProcessRequest_Subclass, which builds an empty list and fills it from GetSystemEventTypeNames.
 */
using System.Collections.Generic;
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class GetSystemEventTypesProcessor : RequestProcessorBase<GetSystemEventTypesRequest1, GetSystemEventTypesResponse1>
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetSystemEventTypes; } }

        protected GetSystemEventTypesProcessor(): this(null) { }
        protected GetSystemEventTypesProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        protected override GetSystemEventTypesResponse1 ProcessRequest_Subclass(GetSystemEventTypesRequest1 request)
        {
            base.ValidateRequest(request);

            var response = new GetSystemEventTypesResponse1
            {
                GetSystemEventTypesResponse =
                    new GetSystemEventTypesResponse
                    {
                        GetSystemEventTypesTypes = new List<string>()
                    }
            };

            // AddRange copies the names in the order GetSystemEventTypeNames returns them, so an
            // empty list yields an empty type list in the response.
            response.GetSystemEventTypesResponse.GetSystemEventTypesTypes.AddRange(GetSystemEventTypeNames());

            return response;
        }

        protected abstract List<string> GetSystemEventTypeNames();
    }
}
