using Ews.Common;

namespace Ews.Server.Contract
{
    // Message contracts of IDataExchange. Each wraps one inner request or response as the single,
    // unwrapped body element named after its member.

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AcknowledgeAlarmEventsRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public AcknowledgeAlarmEventsRequest AcknowledgeAlarmEventsRequest { get; set; }

        public AcknowledgeAlarmEventsRequest1()
        {
        }

        public AcknowledgeAlarmEventsRequest1(AcknowledgeAlarmEventsRequest AcknowledgeAlarmEventsRequest)
        {
            this.AcknowledgeAlarmEventsRequest = AcknowledgeAlarmEventsRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return AcknowledgeAlarmEventsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AcknowledgeAlarmEventsResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public AcknowledgeAlarmEventsResponse AcknowledgeAlarmEventsResponse { get; set; }

        public AcknowledgeAlarmEventsResponse1()
        {
        }

        public AcknowledgeAlarmEventsResponse1(AcknowledgeAlarmEventsResponse AcknowledgeAlarmEventsResponse)
        {
            this.AcknowledgeAlarmEventsResponse = AcknowledgeAlarmEventsResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return AcknowledgeAlarmEventsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ForceValuesRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public ForceValuesRequest ForceValuesRequest { get; set; }

        public ForceValuesRequest1()
        {
        }

        public ForceValuesRequest1(ForceValuesRequest ForceValuesRequest)
        {
            this.ForceValuesRequest = ForceValuesRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return ForceValuesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ForceValuesResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public ForceValuesResponse ForceValuesResponse { get; set; }

        public ForceValuesResponse1()
        {
        }

        public ForceValuesResponse1(ForceValuesResponse ForceValuesResponse)
        {
            this.ForceValuesResponse = ForceValuesResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return ForceValuesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAlarmEventsRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetAlarmEventsRequest GetAlarmEventsRequest { get; set; }

        public GetAlarmEventsRequest1()
        {
        }

        public GetAlarmEventsRequest1(GetAlarmEventsRequest GetAlarmEventsRequest)
        {
            this.GetAlarmEventsRequest = GetAlarmEventsRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetAlarmEventsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAlarmEventsResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetAlarmEventsResponse GetAlarmEventsResponse { get; set; }

        public GetAlarmEventsResponse1()
        {
        }

        public GetAlarmEventsResponse1(GetAlarmEventsResponse GetAlarmEventsResponse)
        {
            this.GetAlarmEventsResponse = GetAlarmEventsResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetAlarmEventsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAlarmEventTypesRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetAlarmEventTypesRequest GetAlarmEventTypesRequest { get; set; }

        public GetAlarmEventTypesRequest1()
        {
        }

        public GetAlarmEventTypesRequest1(GetAlarmEventTypesRequest GetAlarmEventTypesRequest)
        {
            this.GetAlarmEventTypesRequest = GetAlarmEventTypesRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetAlarmEventTypesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAlarmEventTypesResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetAlarmEventTypesResponse GetAlarmEventTypesResponse { get; set; }

        public GetAlarmEventTypesResponse1()
        {
        }

        public GetAlarmEventTypesResponse1(GetAlarmEventTypesResponse GetAlarmEventTypesResponse)
        {
            this.GetAlarmEventTypesResponse = GetAlarmEventTypesResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetAlarmEventTypesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAlarmHistoryRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetAlarmHistoryRequest GetAlarmHistoryRequest { get; set; }

        public GetAlarmHistoryRequest1()
        {
        }

        public GetAlarmHistoryRequest1(GetAlarmHistoryRequest GetAlarmHistoryRequest)
        {
            this.GetAlarmHistoryRequest = GetAlarmHistoryRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetAlarmHistoryRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAlarmHistoryResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetAlarmHistoryResponse GetAlarmHistoryResponse { get; set; }

        public GetAlarmHistoryResponse1()
        {
        }

        public GetAlarmHistoryResponse1(GetAlarmHistoryResponse GetAlarmHistoryResponse)
        {
            this.GetAlarmHistoryResponse = GetAlarmHistoryResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetAlarmHistoryResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetContainerItemsRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetContainerItemsRequest GetContainerItemsRequest { get; set; }

        public GetContainerItemsRequest1()
        {
        }

        public GetContainerItemsRequest1(GetContainerItemsRequest GetContainerItemsRequest)
        {
            this.GetContainerItemsRequest = GetContainerItemsRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetContainerItemsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetContainerItemsResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetContainerItemsResponse GetContainerItemsResponse { get; set; }

        public GetContainerItemsResponse1()
        {
        }

        public GetContainerItemsResponse1(GetContainerItemsResponse GetContainerItemsResponse)
        {
            this.GetContainerItemsResponse = GetContainerItemsResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetContainerItemsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetEnumsRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetEnumsRequest GetEnumsRequest { get; set; }

        public GetEnumsRequest1()
        {
        }

        public GetEnumsRequest1(GetEnumsRequest GetEnumsRequest)
        {
            this.GetEnumsRequest = GetEnumsRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetEnumsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetEnumsResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetEnumsResponse GetEnumsResponse { get; set; }

        public GetEnumsResponse1()
        {
        }

        public GetEnumsResponse1(GetEnumsResponse GetEnumsResponse)
        {
            this.GetEnumsResponse = GetEnumsResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetEnumsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetHierarchicalInformationRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetHierarchicalInformationRequest GetHierarchicalInformationRequest { get; set; }

        public GetHierarchicalInformationRequest1()
        {
        }

        public GetHierarchicalInformationRequest1(GetHierarchicalInformationRequest GetHierarchicalInformationRequest)
        {
            this.GetHierarchicalInformationRequest = GetHierarchicalInformationRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetHierarchicalInformationRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetHierarchicalInformationResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetHierarchicalInformationResponse GetHierarchicalInformationResponse { get; set; }

        public GetHierarchicalInformationResponse1()
        {
        }

        public GetHierarchicalInformationResponse1(GetHierarchicalInformationResponse GetHierarchicalInformationResponse)
        {
            this.GetHierarchicalInformationResponse = GetHierarchicalInformationResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetHierarchicalInformationResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetHistoricalDataAggregationRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetHistoricalDataAggregationRequest GetHistoricalDataAggregationRequest { get; set; }

        public GetHistoricalDataAggregationRequest1()
        {
        }

        public GetHistoricalDataAggregationRequest1(GetHistoricalDataAggregationRequest GetHistoricalDataAggregationRequest)
        {
            this.GetHistoricalDataAggregationRequest = GetHistoricalDataAggregationRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetHistoricalDataAggregationRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetHistoricalDataAggregationResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetHistoricalDataAggregationResponse GetHistoricalDataAggregationResponse { get; set; }

        public GetHistoricalDataAggregationResponse1()
        {
        }

        public GetHistoricalDataAggregationResponse1(GetHistoricalDataAggregationResponse GetHistoricalDataAggregationResponse)
        {
            this.GetHistoricalDataAggregationResponse = GetHistoricalDataAggregationResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetHistoricalDataAggregationResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetHistoryRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetHistoryRequest GetHistoryRequest { get; set; }

        public GetHistoryRequest1()
        {
        }

        public GetHistoryRequest1(GetHistoryRequest GetHistoryRequest)
        {
            this.GetHistoryRequest = GetHistoryRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetHistoryRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetHistoryResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetHistoryResponse GetHistoryResponse { get; set; }

        public GetHistoryResponse1()
        {
        }

        public GetHistoryResponse1(GetHistoryResponse GetHistoryResponse)
        {
            this.GetHistoryResponse = GetHistoryResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetHistoryResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetItemsRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetItemsRequest GetItemsRequest { get; set; }

        public GetItemsRequest1()
        {
        }

        public GetItemsRequest1(GetItemsRequest GetItemsRequest)
        {
            this.GetItemsRequest = GetItemsRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetItemsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetItemsResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetItemsResponse GetItemsResponse { get; set; }

        public GetItemsResponse1()
        {
        }

        public GetItemsResponse1(GetItemsResponse GetItemsResponse)
        {
            this.GetItemsResponse = GetItemsResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetItemsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNotificationRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetNotificationRequest GetNotificationRequest { get; set; }

        public GetNotificationRequest1()
        {
        }

        public GetNotificationRequest1(GetNotificationRequest GetNotificationRequest)
        {
            this.GetNotificationRequest = GetNotificationRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetNotificationRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNotificationResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetNotificationResponse GetNotificationResponse { get; set; }

        public GetNotificationResponse1()
        {
        }

        public GetNotificationResponse1(GetNotificationResponse GetNotificationResponse)
        {
            this.GetNotificationResponse = GetNotificationResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetNotificationResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSystemEventsRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetSystemEventsRequest GetSystemEventsRequest { get; set; }

        public GetSystemEventsRequest1()
        {
        }

        public GetSystemEventsRequest1(GetSystemEventsRequest GetSystemEventsRequest)
        {
            this.GetSystemEventsRequest = GetSystemEventsRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetSystemEventsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSystemEventsResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetSystemEventsResponse GetSystemEventsResponse { get; set; }

        public GetSystemEventsResponse1()
        {
        }

        public GetSystemEventsResponse1(GetSystemEventsResponse GetSystemEventsResponse)
        {
            this.GetSystemEventsResponse = GetSystemEventsResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetSystemEventsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSystemEventTypesRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetSystemEventTypesRequest GetSystemEventTypesRequest { get; set; }

        public GetSystemEventTypesRequest1()
        {
        }

        public GetSystemEventTypesRequest1(GetSystemEventTypesRequest GetSystemEventTypesRequest)
        {
            this.GetSystemEventTypesRequest = GetSystemEventTypesRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetSystemEventTypesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSystemEventTypesResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetSystemEventTypesResponse GetSystemEventTypesResponse { get; set; }

        public GetSystemEventTypesResponse1()
        {
        }

        public GetSystemEventTypesResponse1(GetSystemEventTypesResponse GetSystemEventTypesResponse)
        {
            this.GetSystemEventTypesResponse = GetSystemEventTypesResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetSystemEventTypesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUpdatedAlarmEventsRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetUpdatedAlarmEventsRequest GetUpdatedAlarmEventsRequest { get; set; }

        public GetUpdatedAlarmEventsRequest1()
        {
        }

        public GetUpdatedAlarmEventsRequest1(GetUpdatedAlarmEventsRequest GetUpdatedAlarmEventsRequest)
        {
            this.GetUpdatedAlarmEventsRequest = GetUpdatedAlarmEventsRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetUpdatedAlarmEventsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUpdatedAlarmEventsResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetUpdatedAlarmEventsResponse GetUpdatedAlarmEventsResponse { get; set; }

        public GetUpdatedAlarmEventsResponse1()
        {
        }

        public GetUpdatedAlarmEventsResponse1(GetUpdatedAlarmEventsResponse GetUpdatedAlarmEventsResponse)
        {
            this.GetUpdatedAlarmEventsResponse = GetUpdatedAlarmEventsResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetUpdatedAlarmEventsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetValuesRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetValuesRequest GetValuesRequest { get; set; }

        public GetValuesRequest1()
        {
        }

        public GetValuesRequest1(GetValuesRequest GetValuesRequest)
        {
            this.GetValuesRequest = GetValuesRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetValuesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetValuesResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetValuesResponse GetValuesResponse { get; set; }

        public GetValuesResponse1()
        {
        }

        public GetValuesResponse1(GetValuesResponse GetValuesResponse)
        {
            this.GetValuesResponse = GetValuesResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetValuesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetWebServiceInformationRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetWebServiceInformationRequest GetWebServiceInformationRequest { get; set; }

        public GetWebServiceInformationRequest1()
        {
        }

        public GetWebServiceInformationRequest1(GetWebServiceInformationRequest GetWebServiceInformationRequest)
        {
            this.GetWebServiceInformationRequest = GetWebServiceInformationRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return GetWebServiceInformationRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetWebServiceInformationResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public GetWebServiceInformationResponse GetWebServiceInformationResponse { get; set; }

        public GetWebServiceInformationResponse1()
        {
        }

        public GetWebServiceInformationResponse1(GetWebServiceInformationResponse GetWebServiceInformationResponse)
        {
            this.GetWebServiceInformationResponse = GetWebServiceInformationResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return GetWebServiceInformationResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetValuesRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public SetValuesRequest SetValuesRequest { get; set; }

        public SetValuesRequest1()
        {
        }

        public SetValuesRequest1(SetValuesRequest SetValuesRequest)
        {
            this.SetValuesRequest = SetValuesRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return SetValuesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetValuesResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public SetValuesResponse SetValuesResponse { get; set; }

        public SetValuesResponse1()
        {
        }

        public SetValuesResponse1(SetValuesResponse SetValuesResponse)
        {
            this.SetValuesResponse = SetValuesResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return SetValuesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnforceValuesRequest1 : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public UnforceValuesRequest UnforceValuesRequest { get; set; }

        public UnforceValuesRequest1()
        {
        }

        public UnforceValuesRequest1(UnforceValuesRequest UnforceValuesRequest)
        {
            this.UnforceValuesRequest = UnforceValuesRequest;
        }

        public IInnerRequest GetInnerRequest()
        {
            return UnforceValuesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnforceValuesResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public UnforceValuesResponse UnforceValuesResponse { get; set; }

        public UnforceValuesResponse1()
        {
        }

        public UnforceValuesResponse1(UnforceValuesResponse UnforceValuesResponse)
        {
            this.UnforceValuesResponse = UnforceValuesResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return UnforceValuesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RenewRequest : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Renew Renew { get; set; }

        public RenewRequest()
        {
        }

        public RenewRequest(Renew Renew)
        {
            this.Renew = Renew;
        }

        public IInnerRequest GetInnerRequest()
        {
            return Renew;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RenewResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public RenewResponse RenewResponse { get; set; }

        public RenewResponse1()
        {
        }

        public RenewResponse1(RenewResponse RenewResponse)
        {
            this.RenewResponse = RenewResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return RenewResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SubscribeRequest : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Subscribe Subscribe { get; set; }

        public SubscribeRequest()
        {
        }

        public SubscribeRequest(Subscribe Subscribe)
        {
            this.Subscribe = Subscribe;
        }

        public IInnerRequest GetInnerRequest()
        {
            return Subscribe;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SubscribeResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public SubscribeResponse SubscribeResponse { get; set; }

        public SubscribeResponse1()
        {
        }

        public SubscribeResponse1(SubscribeResponse SubscribeResponse)
        {
            this.SubscribeResponse = SubscribeResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return SubscribeResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnsubscribeRequest : IWrappedRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Unsubscribe Unsubscribe { get; set; }

        public UnsubscribeRequest()
        {
        }

        public UnsubscribeRequest(Unsubscribe Unsubscribe)
        {
            this.Unsubscribe = Unsubscribe;
        }

        public IInnerRequest GetInnerRequest()
        {
            return Unsubscribe;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnsubscribeResponse1 : IWrappedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public UnsubscribeResponse UnsubscribeResponse { get; set; }

        public UnsubscribeResponse1()
        {
        }

        public UnsubscribeResponse1(UnsubscribeResponse UnsubscribeResponse)
        {
            this.UnsubscribeResponse = UnsubscribeResponse;
        }

        public IInnerResponse GetInnerResponse()
        {
            return UnsubscribeResponse;
        }
    }
}
