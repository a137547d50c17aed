using System.ServiceModel;
using Ews.Common;

namespace Ews.Server.Contract
{
    /// <summary>
    /// Builds the SOAP faults and per-item messages of the DataExchange contract. The fault subcode is the
    /// SoapFaultCodes member name, which the client parses back; the text is the contract's Fault_* name.
    /// </summary>
    public static class MessageFactory
    {
        public const string FaultNamespace = "http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInterface/Fault";

        public static FaultException<string> CreateFaultException(SoapFaultCodes code)
        {
            var message = GetStringForFaultException(code);
            return new FaultException<string>(message, new FaultReason(message), FaultCode.CreateSenderFaultCode(code.ToString(), FaultNamespace));
        }

        public static string GetStringForFaultException(SoapFaultCodes code)
        {
            return "Fault_" + code;
        }

        public static string GetStringForFaultException(SoapFaultCodes code, string id)
        {
            return GetStringForFaultException(code) + ": " + id;
        }
    }
}
