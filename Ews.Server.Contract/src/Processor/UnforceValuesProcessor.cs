/*
 * Releases forced values for a list of ids. Validation faults the whole call when the id list is
 * missing or empty; processing then gives each id one ResultType: a permission or invalid-id
 * failure from ValidateId, an Unforced_Value failure when IsForced returns false, or whatever
 * UnforceValue returns. Because the base pipeline limits this operation to version 1.2, a 1.1
 * request is refused as invalid before this code runs.
 */
using System.Collections.Generic;
using Ews.Common;
using SxL.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class UnforceValuesProcessor : RequestProcessorBase<UnforceValuesRequest1, UnforceValuesResponse1>
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.UnforceValues; } }

        protected UnforceValuesProcessor(): this(null) { }
        protected UnforceValuesProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        protected override void ValidateRequest(UnforceValuesRequest1 request)
        {
            base.ValidateRequest(request);

            var unforceValuesRequest = request.UnforceValuesRequest;

            // Once this passes, ProcessRequest_Subclass can iterate the ids without a null check.
            AssertIdList(unforceValuesRequest.UnforceValuesIds);
        }

        /// <summary>
        /// Asked only for ids that passed the access and non-empty checks; false skips UnforceValue
        /// for that id.
        /// </summary>
        protected abstract bool IsForced(string valueItemId);

        /// <summary>
        /// Called only for ids that passed the checks and are currently forced.
        /// </summary>
        protected abstract ResultType UnforceValue(string valueItemId);

        protected override UnforceValuesResponse1 ProcessRequest_Subclass(UnforceValuesRequest1 request)
        {
            var response = new UnforceValuesResponse1
            {
                UnforceValuesResponse = new UnforceValuesResponse
                {
                    UnforceValuesResults = new List<ResultType>()
                }
            };

            // Each id produces exactly one result, in request order.
            foreach (string id in request.UnforceValuesRequest.UnforceValuesIds)
            {
                ResultType resultType;

                if (!ValidateId(id, out resultType))
                {
                    response.UnforceValuesResponse.UnforceValuesResults.Add(resultType);
                    continue;
                }

                // Unforcing a value that is not forced is reported as a per-item failure rather
                // than a fault.
                if (!IsForced(id))
                {
                    resultType = new ResultType
                    {
                        Id = id,
                        Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Unforced_Value),
                        Success = false
                    };

                    response.UnforceValuesResponse.UnforceValuesResults.Add(resultType);
                    continue;
                }

                // The subclass result is added as returned, so it must set Success and Message
                // itself.
                response.UnforceValuesResponse.UnforceValuesResults.Add(UnforceValue(id));
            }

            return response;
        }
    }
}
