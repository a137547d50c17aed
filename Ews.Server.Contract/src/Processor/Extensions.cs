/*
 * Builds a failed ResultType for one id carrying the Invalid_Value fault message; the processor
 * argument only serves as the extension target and is never read.
 */
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
    public static class Extensions
    {
        public static ResultType CreateDataTypeInconsistendResult(this IEwsRequestProcessor processor, string id)
        {
            var resultType = new ResultType();
		    resultType.Id = id;
		    resultType.Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Invalid_Value);
		    resultType.Success = false;
            return resultType;
        }
    }
}
