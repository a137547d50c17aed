using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Ews.Common;

namespace Ews.Client
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventsRequest : INotifyPropertyChanged, IMetadataRequest, IInnerRequest
    {
        private GetAlarmEventsParameterType getAlarmEventsParameterField;

        private GetAlarmEventsFilterType getAlarmEventsFilterField;

        private string _versionField;

        private bool _metadataField;

        private bool _metadataFieldSpecified;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public GetAlarmEventsParameterType GetAlarmEventsParameter
        {
            get
            {
                return this.getAlarmEventsParameterField;
            }
            set
            {
                this.getAlarmEventsParameterField = value;
                this.RaisePropertyChanged("GetAlarmEventsParameter");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public GetAlarmEventsFilterType GetAlarmEventsFilter
        {
            get
            {
                return this.getAlarmEventsFilterField;
            }
            set
            {
                this.getAlarmEventsFilterField = value;
                this.RaisePropertyChanged("GetAlarmEventsFilter");
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string version
        {
            get
            {
                return this._versionField;
            }
            set
            {
                this._versionField = value;
                this.RaisePropertyChanged("version");
            }
        }
        public virtual bool ShouldSerializeversion()
        {
            return this.IncludeVersionInRequest();
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool metadata {
            get {
                return this._metadataField;
            }
            set {
                this._metadataField = value;
                this.RaisePropertyChanged("metadata");
            }
        }
        public virtual bool ShouldSerializemetadata()
        {
            return this.IncludeMetaDataInRequest();
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool metadataSpecified {
            get {
                return this._metadataFieldSpecified;
            }
            set {
                this._metadataFieldSpecified = value;
                this.RaisePropertyChanged("metadataSpecified");
            }
        }
        public virtual bool ShouldSerializemetadataSpecified()
        {
            return this.IncludeMetaDataInRequest();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventsResponse : INotifyPropertyChanged, IInnerResponse
    {

        private AlarmResponseStatusType _getAlarmEventsResponseStatusField;

        private ArrayOfAlarmEventType _getAlarmEventsAlarmEventsField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public AlarmResponseStatusType GetAlarmEventsResponseStatus {
            get {
                return this._getAlarmEventsResponseStatusField;
            }
            set {
                this._getAlarmEventsResponseStatusField = value;
                this.RaisePropertyChanged("GetAlarmEventsResponseStatus");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public ArrayOfAlarmEventType GetAlarmEventsAlarmEvents {
            get {
                return this._getAlarmEventsAlarmEventsField;
            }
            set {
                this._getAlarmEventsAlarmEventsField = value;
                this.RaisePropertyChanged("GetAlarmEventsAlarmEvents");
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string version {
            get {
                return this._versionField;
            }
            set {
                this._versionField = value;
                this.RaisePropertyChanged("version");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventsParameterType : INotifyPropertyChanged {

        private string _moreDataRefField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string MoreDataRef {
            get {
                return this._moreDataRefField;
            }
            set {
                this._moreDataRefField = value;
                this.RaisePropertyChanged("MoreDataRef");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventsFilterType : INotifyPropertyChanged {

        private string _priorityFromField;

        private string _priorityToField;

        private string[] _typesField;

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=0)]
        public string PriorityFrom {
            get {
                return this._priorityFromField;
            }
            set {
                this._priorityFromField = value;
                this.RaisePropertyChanged("PriorityFrom");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=1)]
        public string PriorityTo {
            get {
                return this._priorityToField;
            }
            set {
                this._priorityToField = value;
                this.RaisePropertyChanged("PriorityTo");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=2)]
        [XmlArrayItemAttribute("Type", IsNullable=false)]
        public string[] Types {
            get {
                return this._typesField;
            }
            set {
                this._typesField = value;
                this.RaisePropertyChanged("Types");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ForceValuesRequest : INotifyPropertyChanged, IInnerRequest
    {

        private ValueTypeStateless[] _forceValuesItemsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public ValueTypeStateless[] ForceValuesItems {
            get {
                return this._forceValuesItemsField;
            }
            set {
                this._forceValuesItemsField = value;
                this.RaisePropertyChanged("ForceValuesItems");
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string version {
            get {
                return this._versionField;
            }
            set {
                this._versionField = value;
                this.RaisePropertyChanged("version");
            }
        }
        public virtual bool ShouldSerializeversion()
        {
            return this.IncludeVersionInRequest();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class ForceValuesResponse : INotifyPropertyChanged, IInnerResponse
    {

        private ResultType[] _forceValuesResultsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Result", IsNullable=false)]
        public ResultType[] ForceValuesResults {
            get {
                return this._forceValuesResultsField;
            }
            set {
                this._forceValuesResultsField = value;
                this.RaisePropertyChanged("ForceValuesResults");
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string version {
            get {
                return this._versionField;
            }
            set {
                this._versionField = value;
                this.RaisePropertyChanged("version");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmHistoryRequest : INotifyPropertyChanged, IMetadataRequest,  IInnerRequest
    {

        private GetAlarmHistoryParameterType _getAlarmHistoryParameterField;

        private GetAlarmHistoryFilterType _getAlarmHistoryFilterField;

        private string _versionField;

        private bool _metadataField;

        private bool _metadataFieldSpecified;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public GetAlarmHistoryParameterType GetAlarmHistoryParameter {
            get {
                return this._getAlarmHistoryParameterField;
            }
            set {
                this._getAlarmHistoryParameterField = value;
                this.RaisePropertyChanged("GetAlarmHistoryParameter");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public GetAlarmHistoryFilterType GetAlarmHistoryFilter {
            get {
                return this._getAlarmHistoryFilterField;
            }
            set {
                this._getAlarmHistoryFilterField = value;
                this.RaisePropertyChanged("GetAlarmHistoryFilter");
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string version {
            get {
                return this._versionField;
            }
            set {
                this._versionField = value;
                this.RaisePropertyChanged("version");
            }
        }
        public virtual bool ShouldSerializeversion()
        {
            return this.IncludeVersionInRequest();
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool metadata {
            get {
                return this._metadataField;
            }
            set {
                this._metadataField = value;
                this.RaisePropertyChanged("metadata");
            }
        }
        public virtual bool ShouldSerializemetadata()
        {
            return this.IncludeMetaDataInRequest();
        }
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool metadataSpecified {
            get {
                return this._metadataFieldSpecified;
            }
            set {
                this._metadataFieldSpecified = value;
                this.RaisePropertyChanged("metadataSpecified");
            }
        }
        public virtual bool ShouldSerializemetadataSpecified()
        {
            return this.IncludeMetaDataInRequest();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmHistoryFilterType : INotifyPropertyChanged {

        private System.DateTime _timeFromField;

        private bool _timeFromFieldSpecified;

        private System.DateTime _timeToField;

        private bool _timeToFieldSpecified;

        private string _priorityFromField;

        private string _priorityToField;

        private string[] _typesField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public System.DateTime TimeFrom {
            get {
                return this._timeFromField;
            }
            set {
                this._timeFromField = value;
                this.RaisePropertyChanged("TimeFrom");
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TimeFromSpecified {
            get {
                return this._timeFromFieldSpecified;
            }
            set {
                this._timeFromFieldSpecified = value;
                this.RaisePropertyChanged("TimeFromSpecified");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public System.DateTime TimeTo {
            get {
                return this._timeToField;
            }
            set {
                this._timeToField = value;
                this.RaisePropertyChanged("TimeTo");
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TimeToSpecified {
            get {
                return this._timeToFieldSpecified;
            }
            set {
                this._timeToFieldSpecified = value;
                this.RaisePropertyChanged("TimeToSpecified");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=2)]
        public string PriorityFrom {
            get {
                return this._priorityFromField;
            }
            set {
                this._priorityFromField = value;
                this.RaisePropertyChanged("PriorityFrom");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=3)]
        public string PriorityTo {
            get {
                return this._priorityToField;
            }
            set {
                this._priorityToField = value;
                this.RaisePropertyChanged("PriorityTo");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=4)]
        [XmlArrayItemAttribute("Type", IsNullable=false)]
        public string[] Types {
            get {
                return this._typesField;
            }
            set {
                this._typesField = value;
                this.RaisePropertyChanged("Types");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmHistoryParameterType : INotifyPropertyChanged {

        private string _idField;

        private string _moreDataRefField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string Id {
            get {
                return this._idField;
            }
            set {
                this._idField = value;
                this.RaisePropertyChanged("Id");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string MoreDataRef {
            get {
                return this._moreDataRefField;
            }
            set {
                this._moreDataRefField = value;
                this.RaisePropertyChanged("MoreDataRef");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventTypesRequest : INotifyPropertyChanged, IInnerRequest
    {

        private string _versionField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string version {
            get {
                return this._versionField;
            }
            set {
                this._versionField = value;
                this.RaisePropertyChanged("version");
            }
        }
        public virtual bool ShouldSerializeversion()
        {
            return this.IncludeVersionInRequest();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetAlarmEventTypesResponse : INotifyPropertyChanged, IInnerResponse
    {

        private string[] _getAlarmEventTypesTypesField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Type", IsNullable=false)]
        public string[] GetAlarmEventTypesTypes {
            get {
                return this._getAlarmEventTypesTypesField;
            }
            set {
                this._getAlarmEventTypesTypesField = value;
                this.RaisePropertyChanged("GetAlarmEventTypesTypes");
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string version {
            get {
                return this._versionField;
            }
            set {
                this._versionField = value;
                this.RaisePropertyChanged("version");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
