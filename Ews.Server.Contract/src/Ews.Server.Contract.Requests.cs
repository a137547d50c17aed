using Ews.Common;
using System;
using System.Collections.Generic;
namespace Ews.Server.Contract
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class AcknowledgeAlarmEventsRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public System.Collections.Generic.List<string> AcknowledgeAlarmEventsIds { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class AcknowledgeAlarmEventsResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Result", IsNullable=false)]
        public System.Collections.Generic.List<ResultType> AcknowledgeAlarmEventsResults { get; set; }

        public virtual bool ShouldSerializeAcknowledgeAlarmEventsResults()
        {
            return AcknowledgeAlarmEventsResults != null && AcknowledgeAlarmEventsResults.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ForceValuesRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public System.Collections.Generic.List<ValueTypeStateless> ForceValuesItems { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ForceValuesResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Result", IsNullable=false)]
        public System.Collections.Generic.List<ResultType> ForceValuesResults { get; set; }

        public virtual bool ShouldSerializeForceValuesResults()
        {
            return ForceValuesResults != null && ForceValuesResults.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventsParameterType
    {
        public string MoreDataRef { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventsFilterType
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityTo { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Type", IsNullable=false)]
        public System.Collections.Generic.List<string> Types { get; set; }

        public virtual bool ShouldSerializeTypes()
        {
            return Types != null && Types.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventsRequest : IMetadataRequest, IInnerRequest, IPagedRequest
    {
        public GetAlarmEventsParameterType GetAlarmEventsParameter { get; set; }

        public GetAlarmEventsFilterType GetAlarmEventsFilter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool metadata { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool metadataSpecified { get; set; }

        public string GetMoreDataRef()
        {
            if (GetAlarmEventsParameter != null)
            {
                return GetAlarmEventsParameter.MoreDataRef;
            }
            return string.Empty;
        }

        [System.Xml.Serialization.XmlIgnore]
        public int PageSize { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventsResponse : IInnerResponse, IPagedResponse
    {
        public AlarmResponseStatusType GetAlarmEventsResponseStatus { get; set; }

        public ArrayOfAlarmEventType GetAlarmEventsAlarmEvents { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventTypesRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventTypesResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Type", IsNullable=false)]
        public System.Collections.Generic.List<string> GetAlarmEventTypesTypes { get; set; }

        public virtual bool ShouldSerializeGetAlarmEventTypesTypes()
        {
            return GetAlarmEventTypesTypes != null && GetAlarmEventTypesTypes.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmHistoryParameterType
    {
        private string _id = string.Empty;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value!=null?value:"";
            }
        }

        public string MoreDataRef { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmHistoryFilterType
    {
        public System.DateTime TimeFrom { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeFromSpecified { get; set; }

        public System.DateTime TimeTo { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeToSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityTo { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Type", IsNullable=false)]
        public System.Collections.Generic.List<string> Types { get; set; }

        public virtual bool ShouldSerializeTypes()
        {
            return Types != null && Types.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmHistoryRequest : IMetadataRequest, IInnerRequest, IPagedRequest
    {
        public GetAlarmHistoryParameterType GetAlarmHistoryParameter { get; set; }

        public GetAlarmHistoryFilterType GetAlarmHistoryFilter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool metadata { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool metadataSpecified { get; set; }

        public string GetMoreDataRef()
        {
            if (GetAlarmHistoryParameter != null)
            {
                return GetAlarmHistoryParameter.MoreDataRef;
            }
            return string.Empty;
        }

        [System.Xml.Serialization.XmlIgnore]
        public int PageSize { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmHistoryResponse : IInnerResponse, IPagedResponse
    {
        public SimpleResponseStatusType GetAlarmHistoryResponseStatus { get; set; }

        public ArrayOfAlarmEventType GetAlarmHistoryAlarmEvents { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetContainerItemsRequest : IMetadataRequest, IInnerRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public System.Collections.Generic.List<string> GetContainerItemsIds { get; set; }

        public string MoreDataRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool metadata { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool metadataSpecified { get; set; }

        public string GetMoreDataRef()
        {
            return MoreDataRef;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetContainerItemsResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("ContainerItem", IsNullable=false)]
        public System.Collections.Generic.List<ContainerItemType> GetContainerItemsItems { get; set; }

        public virtual bool ShouldSerializeGetContainerItemsItems()
        {
            return GetContainerItemsItems != null && GetContainerItemsItems.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ErrorResult", IsNullable=false)]
        public System.Collections.Generic.List<ErrorResultType> GetContainerItemsErrorResults { get; set; }

        public virtual bool ShouldSerializeGetContainerItemsErrorResults()
        {
            return GetContainerItemsErrorResults != null && GetContainerItemsErrorResults.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetEnumsRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public System.Collections.Generic.List<string> GetEnumIds { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetEnumsResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Enum", IsNullable=false)]
        public System.Collections.Generic.List<EnumsType> GetEnumsEnums { get; set; }

        public virtual bool ShouldSerializeGetEnumsEnums()
        {
            return GetEnumsEnums != null && GetEnumsEnums.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ErrorResult", IsNullable=false)]
        public System.Collections.Generic.List<ErrorResultType> GetEnumsErrorResults { get; set; }

        public virtual bool ShouldSerializeGetEnumsErrorResults()
        {
            return GetEnumsErrorResults != null && GetEnumsErrorResults.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHierarchicalInformationRequest : IInnerRequest
    {
        public string GetHierarchicalInformationId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoricalDataAggregationResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoryResponse : IInnerResponse, IPagedResponse
    {
        public HistoryRecordsType GetHistoryHistoryRecords { get; set; }

        public HistoryResponseStatusType GetHistoryResponseStatus { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetItemsRequest : IMetadataRequest, IInnerRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public System.Collections.Generic.List<string> GetItemsIds { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool metadata { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool metadataSpecified { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetItemsResponse : IInnerResponse
    {
        public ArrayOfItemType GetItemsItems { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("ErrorResult", IsNullable=false)]
        public System.Collections.Generic.List<ErrorResultType> GetItemsErrorResults { get; set; }

        public virtual bool ShouldSerializeGetItemsErrorResults()
        {
            return GetItemsErrorResults != null && GetItemsErrorResults.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetNotificationRequest : IInnerRequest, IPagedRequest
    {
        public string SubscriptionId { get; set; }

        public string NotificationId { get; set; }

        public string MoreDataRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public string GetMoreDataRef()
        {
            return MoreDataRef;
        }

        [System.Xml.Serialization.XmlIgnore]
        public int PageSize { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetNotificationResponse : IInnerResponse, IPagedResponse
    {
        public string SubscriptionId { get; set; }

        public string NotificationId { get; set; }

        public string MoreDataRef { get; set; }

        public bool MoreDataAvailable { get; set; }

        public ItemChangedEvents Events { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetSystemEventsFilterType
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public System.Collections.Generic.List<string> Ids { get; set; }

        public virtual bool ShouldSerializeIds()
        {
            return Ids != null && Ids.Count > 0;
        }

        public System.DateTime TimeFrom { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeFromSpecified { get; set; }

        public System.DateTime TimeTo { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeToSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityTo { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Type", IsNullable=false)]
        public System.Collections.Generic.List<string> Types { get; set; }

        public virtual bool ShouldSerializeTypes()
        {
            return Types != null && Types.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetSystemEventsRequest : IInnerRequest
    {
        public GetSystemEventsFilterType GetSystemEventsFilter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetSystemEventsResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetSystemEventTypesRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetSystemEventTypesResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Type", IsNullable=false)]
        public System.Collections.Generic.List<string> GetSystemEventTypesTypes { get; set; }

        public virtual bool ShouldSerializeGetSystemEventTypesTypes()
        {
            return GetSystemEventTypesTypes != null && GetSystemEventTypesTypes.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetUpdatedAlarmEventsParameterType
    {
        public string LastUpdate { get; set; }

        public string MoreDataRef { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetUpdatedAlarmEventsFilterType
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityTo { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Type", IsNullable=false)]
        public System.Collections.Generic.List<string> Types { get; set; }

        public virtual bool ShouldSerializeTypes()
        {
            return Types != null && Types.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetUpdatedAlarmEventsRequest : IInnerRequest, IPagedRequest
    {
        public GetUpdatedAlarmEventsParameterType GetUpdatedAlarmEventsParameter { get; set; }

        public GetUpdatedAlarmEventsFilterType GetUpdatedAlarmEventsFilter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public string GetMoreDataRef()
        {
            if (GetUpdatedAlarmEventsParameter != null)
            {
                return GetUpdatedAlarmEventsParameter.MoreDataRef;
            }
            return string.Empty;
        }

        [System.Xml.Serialization.XmlIgnore]
        public int PageSize { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetUpdatedAlarmEventsResponse : IInnerResponse, IPagedResponse
    {
        public AlarmResponseStatusType GetUpdatedAlarmEventsResponseStatus { get; set; }

        public ArrayOfAlarmEventType GetUpdatedAlarmEventsAlarmEvents { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetValuesRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public System.Collections.Generic.List<string> GetValuesIds { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetValuesResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public System.Collections.Generic.List<ValueTypeStateful> GetValuesItems { get; set; }

        public virtual bool ShouldSerializeGetValuesItems()
        {
            return GetValuesItems != null && GetValuesItems.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ErrorResult", IsNullable=false)]
        public System.Collections.Generic.List<ErrorResultType> GetValuesErrorResults { get; set; }

        public virtual bool ShouldSerializeGetValuesErrorResults()
        {
            return GetValuesErrorResults != null && GetValuesErrorResults.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetWebServiceInformationRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetWebServiceInformationResponse : IInnerResponse
    {
        public WebServiceInformationType GetWebServiceInformationVersion { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Operation", IsNullable=false)]
        public System.Collections.Generic.List<string> GetWebServiceInformationSupportedOperations { get; set; }

        public virtual bool ShouldSerializeGetWebServiceInformationSupportedOperations()
        {
            return GetWebServiceInformationSupportedOperations != null && GetWebServiceInformationSupportedOperations.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Profile", IsNullable=false)]
        public System.Collections.Generic.List<string> GetWebServiceInformationSupportedProfiles { get; set; }

        public virtual bool ShouldSerializeGetWebServiceInformationSupportedProfiles()
        {
            return GetWebServiceInformationSupportedProfiles != null && GetWebServiceInformationSupportedProfiles.Count > 0;
        }

        public SystemInformationType GetWebServiceInformationSystem { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class Renew : IInnerRequest
    {
        public string SubscriptionId { get; set; }

        public string Expires { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class RenewResponse : IInnerResponse
    {
        public string SubscriptionId { get; set; }

        public string Expires { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SetValuesRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public System.Collections.Generic.List<ValueTypeStateless> SetValuesItems { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SetValuesResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Result", IsNullable=false)]
        public System.Collections.Generic.List<ResultType> SetValuesResults { get; set; }

        public virtual bool ShouldSerializeSetValuesResults()
        {
            return SetValuesResults != null && SetValuesResults.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SubscribeIdsType
    {
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public System.Collections.Generic.List<string> Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string eventMode { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SubscribeEventFilterType
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PriorityTo { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Type", IsNullable=false)]
        public System.Collections.Generic.List<string> Types { get; set; }

        public virtual bool ShouldSerializeTypes()
        {
            return Types != null && Types.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SubscribeFilterType
    {
        public SubscribeIdsType Ids { get; set; }

        public string EventType { get; set; }

        public SubscribeEventFilterType EventFilter { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class Subscribe : IInnerRequest
    {
        public SubscribeFilterType Filter { get; set; }

        public string Mode { get; set; }

        public string Expires { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SubscribeResponse : IInnerResponse
    {
        public string SubscriptionManager { get; set; }

        public string SubscriptionId { get; set; }

        public string Expires { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Result", IsNullable=false)]
        public System.Collections.Generic.List<ResultType> Results { get; set; }

        public virtual bool ShouldSerializeResults()
        {
            return Results != null && Results.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class UnforceValuesRequest : IInnerRequest
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Id", IsNullable=false)]
        public System.Collections.Generic.List<string> UnforceValuesIds { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class UnforceValuesResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("Result", IsNullable=false)]
        public System.Collections.Generic.List<ResultType> UnforceValuesResults { get; set; }

        public virtual bool ShouldSerializeUnforceValuesResults()
        {
            return UnforceValuesResults != null && UnforceValuesResults.Count > 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class Unsubscribe : IInnerRequest
    {
        public string SubscriptionId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class UnsubscribeResponse : IInnerResponse
    {
        public string SubscriptionId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        public virtual bool ShouldSerializeversion()
        {
            return ExtensionMethods.IncludeVersionInResponse(this);
        }
    }
}
