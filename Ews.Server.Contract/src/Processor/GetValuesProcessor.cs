/*
 * Serves the GetValues call. Validation demands a non-empty id list, then each id is checked on
 * its own and either fetched through the derived RetrieveValueItem or reported as an error result,
 * so one bad id does not fail the whole request.
 */
using System.Collections.Generic;
using Ews.Common;
using SxL.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class GetValuesProcessor : RequestProcessorBase<GetValuesRequest1, GetValuesResponse1>
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetValues; } }

        protected GetValuesProcessor(): this(null) { }
        protected GetValuesProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        protected override void ValidateRequest(GetValuesRequest1 request)
        {
            base.ValidateRequest(request);
            
            var getValuesRequest = request.GetValuesRequest;

            AssertIdList(getValuesRequest.GetValuesIds);
        }

        protected abstract ValueTypeStateful RetrieveValueItem(string item);

        protected override GetValuesResponse1 ProcessRequest_Subclass(GetValuesRequest1 request)
        {
            var response = new GetValuesResponse1
            {
                GetValuesResponse = new GetValuesResponse
                {
                    GetValuesItems = new List<ValueTypeStateful>(),
                    GetValuesErrorResults = new List<ErrorResultType>()
                }
            };

            // Ids are handled in request order, and duplicates are fetched again each time. For
            // example, ids "a" and "" give one item for "a" and one Invalid_Id error for the empty
            // id, as long as UserHasAccess allows both.
            foreach (var id in request.GetValuesRequest.GetValuesIds)
            {
                ErrorResultType errorResult;

                if (!ValidateId(id, out errorResult))
                {
                    response.GetValuesResponse.GetValuesErrorResults.Add(errorResult);
                    continue;
                }

                response.GetValuesResponse.GetValuesItems.Add(RetrieveValueItem(id));
            }

            return response;
        }
    }
}
