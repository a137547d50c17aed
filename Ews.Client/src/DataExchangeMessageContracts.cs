namespace Ews.Client
{
    // Message contracts of IDataExchange: each carries one inner request or response as the single,
    // unwrapped body element named after its member.

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AcknowledgeAlarmEventsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.AcknowledgeAlarmEventsRequest AcknowledgeAlarmEventsRequest;
        
        public AcknowledgeAlarmEventsRequest1() {
        }
        
        public AcknowledgeAlarmEventsRequest1(Ews.Client.AcknowledgeAlarmEventsRequest AcknowledgeAlarmEventsRequest) {
            this.AcknowledgeAlarmEventsRequest = AcknowledgeAlarmEventsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AcknowledgeAlarmEventsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.AcknowledgeAlarmEventsResponse AcknowledgeAlarmEventsResponse;
        
        public AcknowledgeAlarmEventsResponse1() {
        }
        
        public AcknowledgeAlarmEventsResponse1(Ews.Client.AcknowledgeAlarmEventsResponse AcknowledgeAlarmEventsResponse) {
            this.AcknowledgeAlarmEventsResponse = AcknowledgeAlarmEventsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ForceValuesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.ForceValuesRequest ForceValuesRequest;
        
        public ForceValuesRequest1() {
        }
        
        public ForceValuesRequest1(Ews.Client.ForceValuesRequest ForceValuesRequest) {
            this.ForceValuesRequest = ForceValuesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ForceValuesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.ForceValuesResponse ForceValuesResponse;
        
        public ForceValuesResponse1() {
        }
        
        public ForceValuesResponse1(Ews.Client.ForceValuesResponse ForceValuesResponse) {
            this.ForceValuesResponse = ForceValuesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAlarmEventsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetAlarmEventsRequest GetAlarmEventsRequest;
        
        public GetAlarmEventsRequest1() {
        }
        
        public GetAlarmEventsRequest1(Ews.Client.GetAlarmEventsRequest GetAlarmEventsRequest) {
            this.GetAlarmEventsRequest = GetAlarmEventsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAlarmEventsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetAlarmEventsResponse GetAlarmEventsResponse;
        
        public GetAlarmEventsResponse1() {
        }
        
        public GetAlarmEventsResponse1(Ews.Client.GetAlarmEventsResponse GetAlarmEventsResponse) {
            this.GetAlarmEventsResponse = GetAlarmEventsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAlarmEventTypesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetAlarmEventTypesRequest GetAlarmEventTypesRequest;
        
        public GetAlarmEventTypesRequest1() {
        }
        
        public GetAlarmEventTypesRequest1(Ews.Client.GetAlarmEventTypesRequest GetAlarmEventTypesRequest) {
            this.GetAlarmEventTypesRequest = GetAlarmEventTypesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAlarmEventTypesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetAlarmEventTypesResponse GetAlarmEventTypesResponse;
        
        public GetAlarmEventTypesResponse1() {
        }
        
        public GetAlarmEventTypesResponse1(Ews.Client.GetAlarmEventTypesResponse GetAlarmEventTypesResponse) {
            this.GetAlarmEventTypesResponse = GetAlarmEventTypesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAlarmHistoryRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetAlarmHistoryRequest GetAlarmHistoryRequest;
        
        public GetAlarmHistoryRequest1() {
        }
        
        public GetAlarmHistoryRequest1(Ews.Client.GetAlarmHistoryRequest GetAlarmHistoryRequest) {
            this.GetAlarmHistoryRequest = GetAlarmHistoryRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAlarmHistoryResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetAlarmHistoryResponse GetAlarmHistoryResponse;
        
        public GetAlarmHistoryResponse1() {
        }
        
        public GetAlarmHistoryResponse1(Ews.Client.GetAlarmHistoryResponse GetAlarmHistoryResponse) {
            this.GetAlarmHistoryResponse = GetAlarmHistoryResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContainerItemsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetContainerItemsRequest GetContainerItemsRequest;
        
        public GetContainerItemsRequest1() {
        }
        
        public GetContainerItemsRequest1(Ews.Client.GetContainerItemsRequest GetContainerItemsRequest) {
            this.GetContainerItemsRequest = GetContainerItemsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContainerItemsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetContainerItemsResponse GetContainerItemsResponse;
        
        public GetContainerItemsResponse1() {
        }
        
        public GetContainerItemsResponse1(Ews.Client.GetContainerItemsResponse GetContainerItemsResponse) {
            this.GetContainerItemsResponse = GetContainerItemsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEnumsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetEnumsRequest GetEnumsRequest;
        
        public GetEnumsRequest1() {
        }
        
        public GetEnumsRequest1(Ews.Client.GetEnumsRequest GetEnumsRequest) {
            this.GetEnumsRequest = GetEnumsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEnumsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetEnumsResponse GetEnumsResponse;
        
        public GetEnumsResponse1() {
        }
        
        public GetEnumsResponse1(Ews.Client.GetEnumsResponse GetEnumsResponse) {
            this.GetEnumsResponse = GetEnumsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHierarchicalInformationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetHierarchicalInformationRequest GetHierarchicalInformationRequest;
        
        public GetHierarchicalInformationRequest1() {
        }
        
        public GetHierarchicalInformationRequest1(Ews.Client.GetHierarchicalInformationRequest GetHierarchicalInformationRequest) {
            this.GetHierarchicalInformationRequest = GetHierarchicalInformationRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHierarchicalInformationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetHierarchicalInformationResponse GetHierarchicalInformationResponse;
        
        public GetHierarchicalInformationResponse1() {
        }
        
        public GetHierarchicalInformationResponse1(Ews.Client.GetHierarchicalInformationResponse GetHierarchicalInformationResponse) {
            this.GetHierarchicalInformationResponse = GetHierarchicalInformationResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHistoricalDataAggregationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetHistoricalDataAggregationRequest GetHistoricalDataAggregationRequest;
        
        public GetHistoricalDataAggregationRequest1() {
        }
        
        public GetHistoricalDataAggregationRequest1(Ews.Client.GetHistoricalDataAggregationRequest GetHistoricalDataAggregationRequest) {
            this.GetHistoricalDataAggregationRequest = GetHistoricalDataAggregationRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHistoricalDataAggregationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetHistoricalDataAggregationResponse GetHistoricalDataAggregationResponse;
        
        public GetHistoricalDataAggregationResponse1() {
        }
        
        public GetHistoricalDataAggregationResponse1(Ews.Client.GetHistoricalDataAggregationResponse GetHistoricalDataAggregationResponse) {
            this.GetHistoricalDataAggregationResponse = GetHistoricalDataAggregationResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHistoryRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetHistoryRequest GetHistoryRequest;
        
        public GetHistoryRequest1() {
        }
        
        public GetHistoryRequest1(Ews.Client.GetHistoryRequest GetHistoryRequest) {
            this.GetHistoryRequest = GetHistoryRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHistoryResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetHistoryResponse GetHistoryResponse;
        
        public GetHistoryResponse1() {
        }
        
        public GetHistoryResponse1(Ews.Client.GetHistoryResponse GetHistoryResponse) {
            this.GetHistoryResponse = GetHistoryResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetItemsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetItemsRequest GetItemsRequest;
        
        public GetItemsRequest1() {
        }
        
        public GetItemsRequest1(Ews.Client.GetItemsRequest GetItemsRequest) {
            this.GetItemsRequest = GetItemsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetItemsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetItemsResponse GetItemsResponse;
        
        public GetItemsResponse1() {
        }
        
        public GetItemsResponse1(Ews.Client.GetItemsResponse GetItemsResponse) {
            this.GetItemsResponse = GetItemsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNotificationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetNotificationRequest GetNotificationRequest;
        
        public GetNotificationRequest1() {
        }
        
        public GetNotificationRequest1(Ews.Client.GetNotificationRequest GetNotificationRequest) {
            this.GetNotificationRequest = GetNotificationRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNotificationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetNotificationResponse GetNotificationResponse;
        
        public GetNotificationResponse1() {
        }
        
        public GetNotificationResponse1(Ews.Client.GetNotificationResponse GetNotificationResponse) {
            this.GetNotificationResponse = GetNotificationResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSystemEventsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetSystemEventsRequest GetSystemEventsRequest;
        
        public GetSystemEventsRequest1() {
        }
        
        public GetSystemEventsRequest1(Ews.Client.GetSystemEventsRequest GetSystemEventsRequest) {
            this.GetSystemEventsRequest = GetSystemEventsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSystemEventsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetSystemEventsResponse GetSystemEventsResponse;
        
        public GetSystemEventsResponse1() {
        }
        
        public GetSystemEventsResponse1(Ews.Client.GetSystemEventsResponse GetSystemEventsResponse) {
            this.GetSystemEventsResponse = GetSystemEventsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSystemEventTypesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetSystemEventTypesRequest GetSystemEventTypesRequest;
        
        public GetSystemEventTypesRequest1() {
        }
        
        public GetSystemEventTypesRequest1(Ews.Client.GetSystemEventTypesRequest GetSystemEventTypesRequest) {
            this.GetSystemEventTypesRequest = GetSystemEventTypesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSystemEventTypesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetSystemEventTypesResponse GetSystemEventTypesResponse;
        
        public GetSystemEventTypesResponse1() {
        }
        
        public GetSystemEventTypesResponse1(Ews.Client.GetSystemEventTypesResponse GetSystemEventTypesResponse) {
            this.GetSystemEventTypesResponse = GetSystemEventTypesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUpdatedAlarmEventsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetUpdatedAlarmEventsRequest GetUpdatedAlarmEventsRequest;
        
        public GetUpdatedAlarmEventsRequest1() {
        }
        
        public GetUpdatedAlarmEventsRequest1(Ews.Client.GetUpdatedAlarmEventsRequest GetUpdatedAlarmEventsRequest) {
            this.GetUpdatedAlarmEventsRequest = GetUpdatedAlarmEventsRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUpdatedAlarmEventsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetUpdatedAlarmEventsResponse GetUpdatedAlarmEventsResponse;
        
        public GetUpdatedAlarmEventsResponse1() {
        }
        
        public GetUpdatedAlarmEventsResponse1(Ews.Client.GetUpdatedAlarmEventsResponse GetUpdatedAlarmEventsResponse) {
            this.GetUpdatedAlarmEventsResponse = GetUpdatedAlarmEventsResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetValuesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetValuesRequest GetValuesRequest;
        
        public GetValuesRequest1() {
        }
        
        public GetValuesRequest1(Ews.Client.GetValuesRequest GetValuesRequest) {
            this.GetValuesRequest = GetValuesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetValuesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetValuesResponse GetValuesResponse;
        
        public GetValuesResponse1() {
        }
        
        public GetValuesResponse1(Ews.Client.GetValuesResponse GetValuesResponse) {
            this.GetValuesResponse = GetValuesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWebServiceInformationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetWebServiceInformationRequest GetWebServiceInformationRequest;
        
        public GetWebServiceInformationRequest1() {
        }
        
        public GetWebServiceInformationRequest1(Ews.Client.GetWebServiceInformationRequest GetWebServiceInformationRequest) {
            this.GetWebServiceInformationRequest = GetWebServiceInformationRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWebServiceInformationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.GetWebServiceInformationResponse GetWebServiceInformationResponse;
        
        public GetWebServiceInformationResponse1() {
        }
        
        public GetWebServiceInformationResponse1(Ews.Client.GetWebServiceInformationResponse GetWebServiceInformationResponse) {
            this.GetWebServiceInformationResponse = GetWebServiceInformationResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RenewRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.Renew Renew;
        
        public RenewRequest() {
        }
        
        public RenewRequest(Ews.Client.Renew Renew) {
            this.Renew = Renew;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RenewResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.RenewResponse RenewResponse;
        
        public RenewResponse1() {
        }
        
        public RenewResponse1(Ews.Client.RenewResponse RenewResponse) {
            this.RenewResponse = RenewResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetValuesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.SetValuesRequest SetValuesRequest;
        
        public SetValuesRequest1() {
        }
        
        public SetValuesRequest1(Ews.Client.SetValuesRequest SetValuesRequest) {
            this.SetValuesRequest = SetValuesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetValuesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.SetValuesResponse SetValuesResponse;
        
        public SetValuesResponse1() {
        }
        
        public SetValuesResponse1(Ews.Client.SetValuesResponse SetValuesResponse) {
            this.SetValuesResponse = SetValuesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.Subscribe Subscribe;
        
        public SubscribeRequest() {
        }
        
        public SubscribeRequest(Ews.Client.Subscribe Subscribe) {
            this.Subscribe = Subscribe;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.SubscribeResponse SubscribeResponse;
        
        public SubscribeResponse1() {
        }
        
        public SubscribeResponse1(Ews.Client.SubscribeResponse SubscribeResponse) {
            this.SubscribeResponse = SubscribeResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnforceValuesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.UnforceValuesRequest UnforceValuesRequest;
        
        public UnforceValuesRequest1() {
        }
        
        public UnforceValuesRequest1(Ews.Client.UnforceValuesRequest UnforceValuesRequest) {
            this.UnforceValuesRequest = UnforceValuesRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnforceValuesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.UnforceValuesResponse UnforceValuesResponse;
        
        public UnforceValuesResponse1() {
        }
        
        public UnforceValuesResponse1(Ews.Client.UnforceValuesResponse UnforceValuesResponse) {
            this.UnforceValuesResponse = UnforceValuesResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnsubscribeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.Unsubscribe Unsubscribe;
        
        public UnsubscribeRequest() {
        }
        
        public UnsubscribeRequest(Ews.Client.Unsubscribe Unsubscribe) {
            this.Unsubscribe = Unsubscribe;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnsubscribeResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
        public Ews.Client.UnsubscribeResponse UnsubscribeResponse;
        
        public UnsubscribeResponse1() {
        }
        
        public UnsubscribeResponse1(Ews.Client.UnsubscribeResponse UnsubscribeResponse) {
            this.UnsubscribeResponse = UnsubscribeResponse;
        }
    }
}
