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
    public class GetHierarchicalInformationResponse : IInnerResponse
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("ContainerItem", IsNullable=false)]
        public System.Collections.Generic.List<ItemPathType> GetHierarchicalInformationPath { get; set; }

        public virtual bool ShouldSerializeGetHierarchicalInformationPath()
        {
            return GetHierarchicalInformationPath != null && GetHierarchicalInformationPath.Count > 0;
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
    public class GetHistoricalDataAggregationFilterType
    {
        public System.DateTime TimeFrom { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeFromSpecified { get; set; }

        public System.DateTime TimeTo { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeToSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AggregationGroup { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Period", DataType="integer", IsNullable=false)]
        public System.Collections.Generic.List<string> AggregationPeriods { get; set; }

        public virtual bool ShouldSerializeAggregationPeriods()
        {
            return AggregationPeriods != null && AggregationPeriods.Count > 0;
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AggregationType { get; set; }
    }
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoricalDataAggregationParameterType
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoricalDataAggregationRequest : IMetadataRequest, IInnerRequest
    {
        public GetHistoricalDataAggregationParameterType GetHistoricalDataAggregationParameter { get; set; }

        public GetHistoricalDataAggregationFilterType GetHistoricalDataAggregationFilter { get; set; }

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoryFilterType
    {
        public System.DateTime TimeFrom { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeFromSpecified { get; set; }

        public System.DateTime TimeTo { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeToSpecified { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoryParameterType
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoryRequest : IMetadataRequest, IInnerRequest, IPagedRequest
    {
        public GetHistoryParameterType GetHistoryParameter { get; set; }

        public GetHistoryFilterType GetHistoryFilter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool metadata { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool metadataSpecified { get; set; }
        
        public string GetMoreDataRef()
        {
            if (GetHistoryParameter != null)
            {
                return GetHistoryParameter.MoreDataRef;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class EnumsType
    {
        private string _id = string.Empty;

        private string _name = string.Empty;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("EnumValue", IsNullable=false)]
        public System.Collections.Generic.List<EnumType> EnumValues { get; set; }

        public virtual bool ShouldSerializeEnumValues()
        {
            return EnumValues != null && EnumValues.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class EnumType
    {
        public string Value { get; set; }

        public string Text { get; set; }
    }
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ContainerItemSimpleType
    {
        private string _id = string.Empty;

        private string _name = string.Empty;

        private string _type = string.Empty;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value!=null?value:"";
            }
        }

        public string Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value!=null?value:"";
            }
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ContainerItemType
    {
        private string _id = string.Empty;

        private string _name = string.Empty;

        private string _type = string.Empty;

        private ItemType _items = new ItemType();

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value!=null?value:"";
            }
        }

        public string Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value!=null?value:"";
            }
        }

        public ItemType Items
        {
            get
            {
                return this._items;
            }
            set
            {
                this._items = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Model", IsNullable=false)]
        public System.Collections.Generic.List<MetaModelType> Metadata { get; set; }

        public virtual bool ShouldSerializeMetadata()
        {
            return Metadata != null && Metadata.Count > 0 && CompatabilityVersion == EwsVersion.Ews12;
        }

        [System.Xml.Serialization.XmlIgnore]

        public EwsVersion CompatabilityVersion { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ErrorResultType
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

        public string Message { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class HistoryItemType : IEwsHasValueTypeAttribute
    {
        private string _id = string.Empty;

        private string _name = string.Empty;

        private string _type = string.Empty;

        private string _unit = string.Empty;
        
        private string _valueItemId = string.Empty;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value!=null?value:"";
            }
        }

        public string Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Unit
        {
            get
            {
                return this._unit;
            }
            set
            {
                this._unit = value!=null?value:"";
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueItemId
        {
            get
            {
                return this._valueItemId;
            }
            set
            {
                this._valueItemId = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Model", IsNullable=false)]
        public System.Collections.Generic.List<MetaModelType> Metadata { get; set; }

        public virtual bool ShouldSerializeMetadata()
        {
            return Metadata != null && Metadata.Count > 0 && CompatabilityVersion == EwsVersion.Ews12;
        }

        public string GetEwsValueTypeAttribute()
        {
            return Type;
        }

        [System.Xml.Serialization.XmlIgnore]

        public EwsVersion CompatabilityVersion { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class HistoryRecordsType
    {
        private string _valueItemId = string.Empty;

        private string _unit = string.Empty;

        private string _type = string.Empty;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValueItemId
        {
            get
            {
                return this._valueItemId;
            }
            set
            {
                this._valueItemId = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Unit
        {
            get
            {
                return this._unit;
            }
            set
            {
                this._unit = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("HistoryRecord", IsNullable=false)]
        public System.Collections.Generic.List<HistoryRecordType> List { get; set; }

        public virtual bool ShouldSerializeList()
        {
            return List != null && List.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Model", IsNullable=false)]
        public System.Collections.Generic.List<MetaModelType> Metadata { get; set; }

        public virtual bool ShouldSerializeMetadata()
        {
            return Metadata != null && Metadata.Count > 0 && CompatabilityVersion == EwsVersion.Ews12;
        }

        [System.Xml.Serialization.XmlIgnore]

        public EwsVersion CompatabilityVersion { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class HistoryRecordType : IEwsHasValueStateAttribute
    {
        private string _value = string.Empty;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string State { get; set; }

        public System.DateTime TimeStamp { get; set; }
        
        public string GetEwsValueStateAttribute()
        {
            return State;
        }
    }
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ResultType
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

        public bool Success { get; set; }

        public string Message { get; set; }
    }
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ValueItemType : IEwsHasValueTypeAttribute, IEwsHasValueStateAttribute
    {
        private string _id = string.Empty;

        private string _name = string.Empty;

        private string _type = string.Empty;

        private string _value = string.Empty;

        private string _unit = string.Empty;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value!=null?value:"";
            }
        }

        public string Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Unit
        {
            get
            {
                return this._unit;
            }
            set
            {
                this._unit = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Writeable { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string State { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Forceable { get; set; }

        public virtual bool ShouldSerializeForceable()
        {
            return CompatabilityVersion == EwsVersion.Ews12;
        }

        public string EnumId { get; set; }

        public virtual bool ShouldSerializeEnumId()
        {
            return CompatabilityVersion == EwsVersion.Ews12;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Model", IsNullable=false)]
        public System.Collections.Generic.List<MetaModelType> Metadata { get; set; }

        public virtual bool ShouldSerializeMetadata()
        {
            return Metadata != null && Metadata.Count > 0 && CompatabilityVersion == EwsVersion.Ews12;
        }

        public string GetEwsValueTypeAttribute()
        {
            return Type;
        }

        public string GetEwsValueStateAttribute()
        {
            return State;
        }

        [System.Xml.Serialization.XmlIgnore]
        public EwsVersion CompatabilityVersion { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ValueItemTypeBase
    {
        private string _id = string.Empty;

        private string _name = string.Empty;

        private string _type = string.Empty;

        private string _unit = string.Empty;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value!=null?value:"";
            }
        }

        public string Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Unit
        {
            get
            {
                return this._unit;
            }
            set
            {
                this._unit = value!=null?value:"";
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Writeable { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Forceable { get; set; }

        public virtual bool ShouldSerializeForceable()
        {
            return CompatabilityVersion == EwsVersion.Ews12;
        }

        public string EnumId { get; set; }

        public virtual bool ShouldSerializeEnumId()
        {
            return CompatabilityVersion == EwsVersion.Ews12;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Model", IsNullable=false)]
        public System.Collections.Generic.List<MetaModelType> Metadata { get; set; }

        public virtual bool ShouldSerializeMetadata()
        {
            return Metadata != null && Metadata.Count > 0 && CompatabilityVersion == EwsVersion.Ews12;
        }

        [System.Xml.Serialization.XmlIgnore]

        public EwsVersion CompatabilityVersion { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ValueTypeStateful
    {
        private string _id = string.Empty;

        private string _value = string.Empty;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string State { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value!=null?value:"";
            }
        }

        public System.DateTime TimeStamp { get; set; }

        public virtual bool ShouldSerializeTimeStamp()
        {
            return CompatabilityVersion == EwsVersion.Ews12;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeStampSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnore]

        public EwsVersion CompatabilityVersion { get; set; }
    }
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ValueTypeStateless
    {
        private string _id = string.Empty;

        private string _value = string.Empty;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value!=null?value:"";
            }
        }
    }
}
