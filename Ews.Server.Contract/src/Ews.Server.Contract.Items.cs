using Ews.Common;
using System;
using System.Collections.Generic;
namespace Ews.Server.Contract
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class AlarmEventsType
    {
        private string _id = string.Empty;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ID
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

        public string SourceID { get; set; }

        public string SourceName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Acknowledgeable { get; set; }

        public System.DateTime TimeStampOccurrence { get; set; }

        public System.DateTime TimeStampTransition { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Priority { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string State { get; set; }

        public string Type { get; set; }

        public string Message { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ArrayOfAlarmEventType
    {
        private System.Collections.Generic.List<AlarmEventsType> _alarmEvent = new System.Collections.Generic.List<AlarmEventsType>();

        [System.Xml.Serialization.XmlElementAttribute("AlarmEvent")]
        public System.Collections.Generic.List<AlarmEventsType> AlarmEvent
        {
            get
            {
                return this._alarmEvent;
            }
            set
            {
                this._alarmEvent = value;
            }
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SimpleResponseStatusType
    {
        public string MoreDataRef { get; set; }

        public bool MoreDataAvailable { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class HistoryResponseStatusType
    {
        public string MoreDataRef { get; set; }

        public bool MoreDataAvailable { get; set; }

        public System.DateTime TimeFrom { get; set; }

        public System.DateTime TimeTo { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class AlarmResponseStatusType
    {
        public string MoreDataRef { get; set; }

        public bool MoreDataAvailable { get; set; }

        public string LastUpdate { get; set; }

        public bool NeedsRefresh { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class AlarmItemType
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

        public string Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string State { get; set; }

        public string ValueItemId { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public EwsVersion CompatabilityVersion { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ItemType
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("ContainerItem", IsNullable=false)]
        public System.Collections.Generic.List<ContainerItemSimpleType> ContainerItems { get; set; }

        public virtual bool ShouldSerializeContainerItems()
        {
            return ContainerItems != null && ContainerItems.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public System.Collections.Generic.List<ValueItemTypeBase> ValueItems { get; set; }

        public virtual bool ShouldSerializeValueItems()
        {
            return ValueItems != null && ValueItems.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("HistoryItem", IsNullable=false)]
        public System.Collections.Generic.List<HistoryItemType> HistoryItems { get; set; }

        public virtual bool ShouldSerializeHistoryItems()
        {
            return HistoryItems != null && HistoryItems.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("AlarmItem", IsNullable=false)]
        public System.Collections.Generic.List<AlarmItemType> AlarmItems { get; set; }

        public virtual bool ShouldSerializeAlarmItems()
        {
            return AlarmItems != null && AlarmItems.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ArrayOfItemType
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public System.Collections.Generic.List<ValueItemType> ValueItems { get; set; }

        public virtual bool ShouldSerializeValueItems()
        {
            return ValueItems != null && ValueItems.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("HistoryItem", IsNullable=false)]
        public System.Collections.Generic.List<HistoryItemType> HistoryItems { get; set; }

        public virtual bool ShouldSerializeHistoryItems()
        {
            return HistoryItems != null && HistoryItems.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("AlarmItem", IsNullable=false)]
        public System.Collections.Generic.List<AlarmItemType> AlarmItems { get; set; }

        public virtual bool ShouldSerializeAlarmItems()
        {
            return AlarmItems != null && AlarmItems.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ItemPathType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string order { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    /// <summary>
    /// One metadata model. The server carries its content as it is, without interpreting it.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class MetaModelType
    {
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ItemChangedEvents
    {
        public ArrayOfAlarmEventType AlarmEvents { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("HierarchyChangedEvent", IsNullable=false)]
        public System.Collections.Generic.List<HierarchyChangedEventType> HierarchyChangedEvents { get; set; }

        public virtual bool ShouldSerializeHierarchyChangedEvents()
        {
            return HierarchyChangedEvents != null && HierarchyChangedEvents.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("SystemEvent", IsNullable=false)]
        public System.Collections.Generic.List<SystemEventsType> SystemEvents { get; set; }

        public virtual bool ShouldSerializeSystemEvents()
        {
            return SystemEvents != null && SystemEvents.Count > 0;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ValueChangedEvent", IsNullable=false)]
        public System.Collections.Generic.List<ValueChangedEventType> ValueChangedEvents { get; set; }

        public virtual bool ShouldSerializeValueChangedEvents()
        {
            return ValueChangedEvents != null && ValueChangedEvents.Count > 0;
        }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class HierarchyChangedEventType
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

        public string Type { get; set; }

        public System.DateTime TimeStamp { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ValueChangedEventType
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string State { get; set; }

        public System.DateTime TimeStamp { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeStampSpecified { get; set; }

        public string Value { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SystemEventsType
    {
        public string ID { get; set; }

        public string SourceID { get; set; }

        public string SourceName { get; set; }

        public string Message { get; set; }

        public System.DateTime TimeStamp { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Priority { get; set; }

        public string Type { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class WebServiceInformationType
    {
        public string MajorVersion { get; set; }

        public string MinorVersion { get; set; }

        public string UsedNameSpace { get; set; }
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SystemInformationType
    {
        public string Version { get; set; }

        public string Name { get; set; }

        public string Id { get; set; }
    }
}
