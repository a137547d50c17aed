namespace Ews.Server.Contract
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public interface IDataExchange
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/AcknowledgeAlarmEventsIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/AcknowledgeAlarmEventsO" +
            "ut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/AcknowledgeAlarmEventsF" +
            "ault_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/AcknowledgeAlarmEventsF" +
            "ault_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/AcknowledgeAlarmEventsF" +
            "ault_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/AcknowledgeAlarmEventsF" +
            "ault_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/AcknowledgeAlarmEventsF" +
            "ault_Missing_Id_List", Name="Fault_Missing_Id_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AcknowledgeAlarmEventsResponse1 AcknowledgeAlarmEvents(AcknowledgeAlarmEventsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesFault_Inval" +
            "id_Value", Name="Fault_Invalid_Value", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesFault_Perm" +
            "ission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesFault_Inval" +
            "id_Id", Name="Fault_Invalid_Id", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesFault_Time" +
            "Out", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesFault_Valu" +
            "eitem_List", Name="Fault_Missing_Valueitem_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesFault_Oper" +
            "ation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/ForceValuesFault_Inval" +
            "idRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ForceValuesResponse1 ForceValues(ForceValuesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsFault_" +
            "Invalid_Reference", Name="Fault_Invalid_Reference", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsFault_" +
            "Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsFault_" +
            "Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsFault_" +
            "TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsFault_" +
            "InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsFault_" +
            "Invalid_Priority", Name="Fault_Invalid_Priority", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventsFault_" +
            "Invalid_Type", Name="Fault_Invalid_Type", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAlarmEventsResponse1 GetAlarmEvents(GetAlarmEventsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventTypesIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventTypesOu" +
            "t")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventTypesF" +
            "ault_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventTypesF" +
            "ault_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventTypesF" +
            "ault_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmEventTypesF" +
            "ault_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAlarmEventTypesResponse1 GetAlarmEventTypes(GetAlarmEventTypesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_Invalid_Type", Name="Fault_Invalid_Type", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_Invalid_Reference", Name="Fault_Invalid_Reference", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_Invalid_Time", Name="Fault_Invalid_Time", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_Invalid_Priority", Name="Fault_Invalid_Priority", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetAlarmHistoryFault" +
            "_Invalid_Id", Name="Fault_Invalid_Id", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAlarmHistoryResponse1 GetAlarmHistory(GetAlarmHistoryRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsF" +
            "ault_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsF" +
            "ault_Invalid_Reference", Name="Fault_Invalid_Reference", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsF" +
            "ault_Missing_Id_List", Name="Fault_Missing_Id_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsF" +
            "ault_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsF" +
            "ault_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsF" +
            "ault_Metadata_not_Supported", Name="Fault_Metadata_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetContainerItemsF" +
            "ault_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetContainerItemsResponse1 GetContainerItems(GetContainerItemsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetEnumsIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetEnumsOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetEnumsFault_Time" +
            "Out", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetEnumsFault_Miss" +
            "ing_Id_List", Name="Fault_Missing_Id_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetEnumsFault_Oper" +
            "ation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetEnumsFault_Perm" +
            "ission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetEnumsFault_Inval" +
            "idRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetEnumsResponse1 GetEnums(GetEnumsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHierarchicalInformati" +
            "onIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHierarchicalInformati" +
            "onOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHierarchicalInfo" +
            "rmationFault_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHierarchicalInfo" +
            "rmationFault_Invalid_Id", Name="Fault_Invalid_Id", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHierarchicalInfo" +
            "rmationFault_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHierarchicalInfo" +
            "rmationFault_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHierarchicalInfo" +
            "rmationFault_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetHierarchicalInformationResponse1 GetHierarchicalInformation(GetHierarchicalInformationRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAggregat" +
            "ionIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAggregat" +
            "ionOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_Invalid_Reference", Name="Fault_Invalid_Reference", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_Invalid_Time", Name="Fault_Invalid_Time", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_InvalidGroup", Name="Fault_Invalid_Group", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_Invalid_Type", Name="Fault_Invalid_Type", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoricalDataAg" +
            "gregationFault_Invalid_Id", Name="Fault_Invalid_Id", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetHistoricalDataAggregationResponse1 GetHistoricalDataAggregation(GetHistoricalDataAggregationRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryFault_Ti" +
            "meOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryFault_In" +
            "valid_Reference", Name="Fault_Invalid_Reference", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryFault_In" +
            "valid_Id", Name="Fault_Invalid_Id", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryFault_Op" +
            "eration_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryFault_Pe" +
            "rmission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryFault_In" +
            "validRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryFault_In" +
            "valid_Time", Name="Fault_Invalid_Time", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetHistoryFault_Me" +
            "tadata_not_Supported", Name="Fault_Metadata_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetHistoryResponse1 GetHistory(GetHistoryRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetItemsIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetItemsOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetItemsFault_Perm" +
            "ission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetItemsFault_Miss" +
            "ing_Id_List", Name="Fault_Missing_Id_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetItemsFault_Time" +
            "Out", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetItemsFault_Meta" +
            "data_not_Supported", Name="Fault_Metadata_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetItemsFault_Oper" +
            "ation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetItemsFault_Inval" +
            "idRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetItemsResponse1 GetItems(GetItemsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetNotificationIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetNotificationOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetNotificationFaul" +
            "t_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetNotificationFaul" +
            "t_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetNotificationFaul" +
            "t_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetNotificationFaul" +
            "t_Invalid_Notification_Id", Name="Fault_Invalid_Notification_Id", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetNotificationFaul" +
            "t_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetNotificationFaul" +
            "t_Invalid_Subscription", Name="Fault_Invalid_Subscription", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetNotificationResponse1 GetNotification(GetNotificationRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsFau" +
            "lt_Invalid_Type", Name="Fault_Invalid_Type", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsFau" +
            "lt_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsFau" +
            "lt_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsFau" +
            "lt_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsFau" +
            "lt_Invalid_Reference", Name="Fault_Invalid_Reference", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsFau" +
            "lt_Invalid_Priority", Name="Fault_Invalid_Priority", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventsFau" +
            "lt_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSystemEventsResponse1 GetSystemEvents(GetSystemEventsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventTypesIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventTypesO" +
            "ut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventTyp" +
            "esFault_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventTyp" +
            "esFault_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventTyp" +
            "esFault_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetSystemEventTyp" +
            "esFault_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSystemEventTypesResponse1 GetSystemEventTypes(GetSystemEventTypesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEventsIn" +
            "", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEventsOu" +
            "t")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEv" +
            "entsFault_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEv" +
            "entsFault_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEv" +
            "entsFault_Invalid_Reference", Name="Fault_Invalid_Reference", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEv" +
            "entsFault_Invalid_Priority", Name="Fault_Invalid_Priority", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEv" +
            "entsFault_Invalid_Type", Name="Fault_Invalid_Type", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEv" +
            "entsFault_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetUpdatedAlarmEv" +
            "entsFault_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetUpdatedAlarmEventsResponse1 GetUpdatedAlarmEvents(GetUpdatedAlarmEventsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetValuesIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetValuesOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetValuesFault_Oper" +
            "ation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetValuesFault_Perm" +
            "ission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetValuesFault_Time" +
            "Out", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetValuesFault_Inval" +
            "idRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetValuesFault_Miss" +
            "ing_Id_List", Name="Fault_Missing_Id_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetValuesResponse1 GetValues(GetValuesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetWebServiceInformatio" +
            "nIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetWebServiceInformatio" +
            "nOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetWebServiceInfor" +
            "mationFault_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetWebServiceInfor" +
            "mationFault_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetWebServiceInfor" +
            "mationFault_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/GetWebServiceInfor" +
            "mationFault_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetWebServiceInformationResponse1 GetWebServiceInformation(GetWebServiceInformationRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewFault_Inval" +
            "id_Time", Name="Fault_Invalid_Time", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewFault_Permi" +
            "ssion_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewFault_TimeO" +
            "ut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewFault_Invali" +
            "dRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewFault_Opera" +
            "tion_Failed", Name="Fault_Operation_Failed", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewFault_Inval" +
            "id_Subscription", Name="Fault_Invalid_Subscription", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/RenewFault_Opera" +
            "tion_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RenewResponse1 Renew(RenewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesFault_Miss" +
            "ing_Valueitem_Lists", Name="Fault_Missing_Valueitem_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesFault_Time" +
            "Out", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesFault_Inval" +
            "id_Value", Name="Fault_Invalid_Value", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesFault_Inval" +
            "id_Id", Name="Fault_Invalid_Id", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesFault_Inva" +
            "lidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesFault_Oper" +
            "ation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SetValuesFault_Perm" +
            "ission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetValuesResponse1 SetValues(SetValuesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Perm" +
            "ission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Inval" +
            "id_Type", Name="Fault_Invalid_Type", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Oper" +
            "ation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Inval" +
            "idRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Oper" +
            "ation_Failed", Name="Fault_Operation_Failed", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Inval" +
            "id_Time", Name="Fault_Invalid_Time", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Miss" +
            "ing_Id_List", Name="Fault_Missing_Id_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Inval" +
            "id_EventMode", Name="Fault_Invalid_EventMode", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Inval" +
            "id_EventType", Name="Fault_Invalid_EventType", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Inval" +
            "id_Priority", Name="Fault_Invalid_Priority", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Inval" +
            "id_Alarmfilter", Name="Fault_Invalid_Alarmfilter", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/SubscribeFault_Time" +
            "Out", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SubscribeResponse1 Subscribe(SubscribeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnforceValuesIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnforceValuesOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnforceValuesFault" +
            "_Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnforceValuesFault" +
            "_Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnforceValuesFault" +
            "_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnforceValuesFault" +
            "_InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnforceValuesFault" +
            "_Missing_Id_List", Name="Fault_Missing_Id_List", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UnforceValuesResponse1 UnforceValues(UnforceValuesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeIn", ReplyAction="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeOut")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeFault_" +
            "Operation_Failed", Name="Fault_Operation_Failed", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeFault_" +
            "Invalid_Subscription", Name="Fault_Invalid_Subscription", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeFault_" +
            "Subscription_Terminated", Name="Fault_Subscription_Terminated", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeFault_" +
            "Operation_Not_Supported", Name="Fault_Operation_Not_Supported", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeFault_" +
            "Permission_Denied", Name="Fault_Permission_Denied", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeStatusFau" +
            "lt_TimeOut", Name="Fault_TimeOut", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://www.zallanex-electric.com/common/dataexchange/2011/05/UnsubscribeFault_" +
            "InvalidRequest", Name="Fault_InvalidRequest", Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05/DataExchangeInter" +
            "face/Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UnsubscribeResponse1 Unsubscribe(UnsubscribeRequest request);
    }
}
