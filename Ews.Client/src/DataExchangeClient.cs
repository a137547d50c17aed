namespace Ews.Client
{
    using System.Diagnostics;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DataExchangeClient : System.ServiceModel.ClientBase<Ews.Client.IDataExchange>, Ews.Client.IDataExchange {
        
        public DataExchangeClient() {
        }
        
        public DataExchangeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DataExchangeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataExchangeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataExchangeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AcknowledgeAlarmEventsResponse1 IDataExchange.AcknowledgeAlarmEvents(AcknowledgeAlarmEventsRequest1 request) => Channel.AcknowledgeAlarmEvents(request);

        public AcknowledgeAlarmEventsResponse AcknowledgeAlarmEvents(AcknowledgeAlarmEventsRequest request) => ((IDataExchange)(this)).AcknowledgeAlarmEvents(new AcknowledgeAlarmEventsRequest1 {AcknowledgeAlarmEventsRequest = request}).AcknowledgeAlarmEventsResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ForceValuesResponse1 IDataExchange.ForceValues(ForceValuesRequest1 request) => Channel.ForceValues(request);

        public ForceValuesResponse ForceValues(ForceValuesRequest request) => ((IDataExchange)(this)).ForceValues(new ForceValuesRequest1 {ForceValuesRequest = request}).ForceValuesResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmEventsResponse1 IDataExchange.GetAlarmEvents(GetAlarmEventsRequest1 request) => Channel.GetAlarmEvents(request);

        public GetAlarmEventsResponse GetAlarmEvents(GetAlarmEventsRequest request) => ((IDataExchange)(this)).GetAlarmEvents(new GetAlarmEventsRequest1 {GetAlarmEventsRequest = request}).GetAlarmEventsResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmEventTypesResponse1 IDataExchange.GetAlarmEventTypes(GetAlarmEventTypesRequest1 request) => Channel.GetAlarmEventTypes(request);

        public GetAlarmEventTypesResponse GetAlarmEventTypes(GetAlarmEventTypesRequest request) => ((IDataExchange)(this)).GetAlarmEventTypes(new GetAlarmEventTypesRequest1 {GetAlarmEventTypesRequest = request}).GetAlarmEventTypesResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmHistoryResponse1 IDataExchange.GetAlarmHistory(GetAlarmHistoryRequest1 request) => Channel.GetAlarmHistory(request);

        public GetAlarmHistoryResponse GetAlarmHistory(GetAlarmHistoryRequest request) => ((IDataExchange)(this)).GetAlarmHistory(new GetAlarmHistoryRequest1 {GetAlarmHistoryRequest = request}).GetAlarmHistoryResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetContainerItemsResponse1 IDataExchange.GetContainerItems(GetContainerItemsRequest1 request) => Channel.GetContainerItems(request);

        public GetContainerItemsResponse GetContainerItems(GetContainerItemsRequest request) => ((IDataExchange)(this)).GetContainerItems(new GetContainerItemsRequest1 {GetContainerItemsRequest = request}).GetContainerItemsResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEnumsResponse1 IDataExchange.GetEnums(GetEnumsRequest1 request) => Channel.GetEnums(request);

        public GetEnumsResponse GetEnums(GetEnumsRequest request) => ((IDataExchange)(this)).GetEnums(new GetEnumsRequest1 {GetEnumsRequest = request}).GetEnumsResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHierarchicalInformationResponse1 IDataExchange.GetHierarchicalInformation(GetHierarchicalInformationRequest1 request) => Channel.GetHierarchicalInformation(request);

        public GetHierarchicalInformationResponse GetHierarchicalInformation(GetHierarchicalInformationRequest request) => ((IDataExchange)(this)).GetHierarchicalInformation(new GetHierarchicalInformationRequest1 {GetHierarchicalInformationRequest = request}).GetHierarchicalInformationResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHistoricalDataAggregationResponse1 IDataExchange.GetHistoricalDataAggregation(GetHistoricalDataAggregationRequest1 request) => Channel.GetHistoricalDataAggregation(request);

        public GetHistoricalDataAggregationResponse GetHistoricalDataAggregation(GetHistoricalDataAggregationRequest request) => ((IDataExchange)(this)).GetHistoricalDataAggregation(new GetHistoricalDataAggregationRequest1 {GetHistoricalDataAggregationRequest = request}).GetHistoricalDataAggregationResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHistoryResponse1 IDataExchange.GetHistory(GetHistoryRequest1 request) => Channel.GetHistory(request);

        public GetHistoryResponse GetHistory(GetHistoryRequest request) => ((IDataExchange)(this)).GetHistory(new GetHistoryRequest1 {GetHistoryRequest = request}).GetHistoryResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemsResponse1 IDataExchange.GetItems(GetItemsRequest1 request) => Channel.GetItems(request);

        public GetItemsResponse GetItems(GetItemsRequest request) => ((IDataExchange)(this)).GetItems(new GetItemsRequest1 {GetItemsRequest = request}).GetItemsResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNotificationResponse1 IDataExchange.GetNotification(GetNotificationRequest1 request) => Channel.GetNotification(request);

        public GetNotificationResponse GetNotification(GetNotificationRequest request) => ((IDataExchange)(this)).GetNotification(new GetNotificationRequest1 {GetNotificationRequest = request}).GetNotificationResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemEventsResponse1 IDataExchange.GetSystemEvents(GetSystemEventsRequest1 request) => Channel.GetSystemEvents(request);

        public GetSystemEventsResponse GetSystemEvents(GetSystemEventsRequest request) => ((IDataExchange)(this)).GetSystemEvents(new GetSystemEventsRequest1 {GetSystemEventsRequest = request}).GetSystemEventsResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemEventTypesResponse1 IDataExchange.GetSystemEventTypes(GetSystemEventTypesRequest1 request) => Channel.GetSystemEventTypes(request);

        public GetSystemEventTypesResponse GetSystemEventTypes(GetSystemEventTypesRequest request) => ((IDataExchange)(this)).GetSystemEventTypes(new GetSystemEventTypesRequest1 {GetSystemEventTypesRequest = request}).GetSystemEventTypesResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUpdatedAlarmEventsResponse1 IDataExchange.GetUpdatedAlarmEvents(GetUpdatedAlarmEventsRequest1 request) => Channel.GetUpdatedAlarmEvents(request);

        public GetUpdatedAlarmEventsResponse GetUpdatedAlarmEvents(GetUpdatedAlarmEventsRequest request) => ((IDataExchange)(this)).GetUpdatedAlarmEvents(new GetUpdatedAlarmEventsRequest1 {GetUpdatedAlarmEventsRequest = request}).GetUpdatedAlarmEventsResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetValuesResponse1 IDataExchange.GetValues(GetValuesRequest1 request) => Channel.GetValues(request);

        public GetValuesResponse GetValues(GetValuesRequest request) => ((IDataExchange)(this)).GetValues(new GetValuesRequest1 {GetValuesRequest = request}).GetValuesResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWebServiceInformationResponse1 IDataExchange.GetWebServiceInformation(GetWebServiceInformationRequest1 request) => Channel.GetWebServiceInformation(request);

        public GetWebServiceInformationResponse GetWebServiceInformation(GetWebServiceInformationRequest request) => ((IDataExchange)(this)).GetWebServiceInformation(new GetWebServiceInformationRequest1 {GetWebServiceInformationRequest = request}).GetWebServiceInformationResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RenewResponse1 IDataExchange.Renew(RenewRequest request) => Channel.Renew(request);

        public RenewResponse Renew(Renew request) => ((IDataExchange)(this)).Renew(new RenewRequest {Renew = request}).RenewResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetValuesResponse1 IDataExchange.SetValues(SetValuesRequest1 request) => Channel.SetValues(request);

        public SetValuesResponse SetValues(SetValuesRequest request) => ((IDataExchange)(this)).SetValues(new SetValuesRequest1 {SetValuesRequest = request}).SetValuesResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SubscribeResponse1 IDataExchange.Subscribe(SubscribeRequest request) => Channel.Subscribe(request);

        public SubscribeResponse Subscribe(Subscribe request) => ((IDataExchange)(this)).Subscribe(new SubscribeRequest {Subscribe = request}).SubscribeResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnforceValuesResponse1 IDataExchange.UnforceValues(UnforceValuesRequest1 request) => Channel.UnforceValues(request);

        public UnforceValuesResponse UnforceValues(UnforceValuesRequest request) => ((IDataExchange)(this)).UnforceValues(new UnforceValuesRequest1 {UnforceValuesRequest = request}).UnforceValuesResponse;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnsubscribeResponse1 IDataExchange.Unsubscribe(UnsubscribeRequest request) => Channel.Unsubscribe(request);

        public UnsubscribeResponse Unsubscribe(Unsubscribe request) => ((IDataExchange)(this)).Unsubscribe(new UnsubscribeRequest {Unsubscribe = request}).UnsubscribeResponse;
    }
}
