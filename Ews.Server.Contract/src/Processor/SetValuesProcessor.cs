/*
 * Writes a batch of values. Validation faults the whole call when the item list is missing or
 * empty; after that each item is checked in turn and either written through the subclass's
 * SetValue or answered with a failed ResultType, so the results hold one entry per item in request
 * order. Subclasses supply the writability test, the value test and the write itself, and the
 * private overloads turn a false answer from either test into a ResultType.
 */
using System.Collections.Generic;
using Ews.Common;
using SxL.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class SetValuesProcessor : RequestProcessorBase<SetValuesRequest1, SetValuesResponse1>
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.SetValues; } }

        protected SetValuesProcessor(): this(null) { }

        protected SetValuesProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        protected override void ValidateRequest(SetValuesRequest1 request)
        {
            base.ValidateRequest(request);

            var setValuesRequest = request.SetValuesRequest;

            // Rejects a null or empty item list before any item is processed.
            AssertIdList(setValuesRequest.SetValuesItems);
        }

        /// <summary>
        /// Its ResultType is added as returned, so it must report success or failure on its own; it
        /// is reached only after the id, writability and value checks all pass.
        /// </summary>
        protected abstract ResultType SetValue(ValueTypeStateless item);

        /// <summary>
        /// A false return becomes a Read_Only result whose message names the id.
        /// </summary>
        protected abstract bool IsWriteable(string id);

        /// <summary>
        /// Gets the raw string value from the request; a false return becomes a
        /// data-type-inconsistent result.
        /// </summary>
        protected abstract bool IsValidValue(string id, string value);

        protected override SetValuesResponse1 ProcessRequest_Subclass(SetValuesRequest1 request)
        {
            var response = new SetValuesResponse1
            {
                SetValuesResponse = new SetValuesResponse
                {
                    SetValuesResults = new List<ResultType>()
                }
            };

            // Checks run in order id, writability, value; the first failure is recorded and the
            // item is not written.
            foreach (var item in request.SetValuesRequest.SetValuesItems)
            {
                ResultType errorResult;

                if (!ValidateId(item.Id, out errorResult))
                {
                    response.SetValuesResponse.SetValuesResults.Add(errorResult);
                    continue;
                }

                if (!IsWriteable(item.Id, out errorResult))
                {
                    response.SetValuesResponse.SetValuesResults.Add(errorResult);
                    continue;
                }

                if (!IsValidValue(item.Id, item.Value, out errorResult))
                {
                    response.SetValuesResponse.SetValuesResults.Add(errorResult);
                    continue;
                }

                // Exactly one result is added per item, whichever path it takes.
                response.SetValuesResponse.SetValuesResults.Add(SetValue(item));
            }

            return response;
        }

        /// <summary>
        /// Wraps the abstract check so a non-writable id becomes a failed result naming that id.
        /// </summary>
        private bool IsWriteable(string id, out ResultType result)
        {
            result = null;
            if (!IsWriteable(id))
            {
                result = new ResultType
                {
                    Id = id,
                    Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Read_Only, id),
                    Success = false
                };
            }

            // Success is signalled by result staying null, so the caller adds result only when
            // this returns false.
            return result == null;
        }

        private bool IsValidValue(string id, string value, out ResultType result)
        {
            result = null;
            if (!IsValidValue(id, value))
            {
                // Value validation is asked only after the id passed and the item is writable.
                result = this.CreateDataTypeInconsistendResult(id);
            }

            // Same null-means-success convention as the writability wrapper.
            return result == null;
        }
    }
}
