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
    public class AcknowledgeAlarmEventsRequest : INotifyPropertyChanged, IInnerRequest
    {

        private string[] _acknowledgeAlarmEventsIdsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Id", IsNullable=false)]
        public string[] AcknowledgeAlarmEventsIds {
            get {
                return this._acknowledgeAlarmEventsIdsField;
            }
            set {
                this._acknowledgeAlarmEventsIdsField = value;
                this.RaisePropertyChanged("AcknowledgeAlarmEventsIds");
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
    public class AcknowledgeAlarmEventsResponse : INotifyPropertyChanged, IInnerResponse
    {

        private ResultType[] _acknowledgeAlarmEventsResultsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Result", IsNullable=false)]
        public ResultType[] AcknowledgeAlarmEventsResults {
            get {
                return this._acknowledgeAlarmEventsResultsField;
            }
            set {
                this._acknowledgeAlarmEventsResultsField = value;
                this.RaisePropertyChanged("AcknowledgeAlarmEventsResults");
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
    public class GetAlarmHistoryResponse : INotifyPropertyChanged, IInnerResponse
    {

        private SimpleResponseStatusType _getAlarmHistoryResponseStatusField;

        private ArrayOfAlarmEventType _getAlarmHistoryAlarmEventsField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public SimpleResponseStatusType GetAlarmHistoryResponseStatus {
            get {
                return this._getAlarmHistoryResponseStatusField;
            }
            set {
                this._getAlarmHistoryResponseStatusField = value;
                this.RaisePropertyChanged("GetAlarmHistoryResponseStatus");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public ArrayOfAlarmEventType GetAlarmHistoryAlarmEvents {
            get {
                return this._getAlarmHistoryAlarmEventsField;
            }
            set {
                this._getAlarmHistoryAlarmEventsField = value;
                this.RaisePropertyChanged("GetAlarmHistoryAlarmEvents");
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
    public class GetContainerItemsRequest : INotifyPropertyChanged, IMetadataRequest, IInnerRequest
    {

        private string[] _getContainerItemsIdsField;

        private string _moreDataRefField;

        private string _versionField;

        private bool _metadataField;

        private bool _metadataSpecifiedField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Id", IsNullable=false)]
        public string[] GetContainerItemsIds {
            get {
                return this._getContainerItemsIdsField;
            }
            set {
                this._getContainerItemsIdsField = value;
                this.RaisePropertyChanged("GetContainerItemsIds");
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
                return this._metadataSpecifiedField;
            }
            set {
                this._metadataSpecifiedField = value;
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
    public class GetContainerItemsResponse : INotifyPropertyChanged, IInnerResponse
    {

        private ContainerItemType[] _getContainerItemsItemsField;

        private ErrorResultType[] _getContainerItemsErrorResultsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("ContainerItem", IsNullable=false)]
        public ContainerItemType[] GetContainerItemsItems {
            get {
                return this._getContainerItemsItemsField;
            }
            set {
                this._getContainerItemsItemsField = value;
                this.RaisePropertyChanged("GetContainerItemsItems");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("ErrorResult", IsNullable=false)]
        public ErrorResultType[] GetContainerItemsErrorResults {
            get {
                return this._getContainerItemsErrorResultsField;
            }
            set {
                this._getContainerItemsErrorResultsField = value;
                this.RaisePropertyChanged("GetContainerItemsErrorResults");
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
    public class GetEnumsRequest : INotifyPropertyChanged, IInnerRequest
    {

        private string[] _getEnumIdsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Id", IsNullable=false)]
        public string[] GetEnumIds {
            get {
                return this._getEnumIdsField;
            }
            set {
                this._getEnumIdsField = value;
                this.RaisePropertyChanged("GetEnumIds");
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
    public class GetEnumsResponse : INotifyPropertyChanged, IInnerResponse
    {

        private EnumsType[] _getEnumsEnumsField;

        private ErrorResultType[] _getEnumsErrorResultsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Enum", IsNullable=false)]
        public EnumsType[] GetEnumsEnums {
            get {
                return this._getEnumsEnumsField;
            }
            set {
                this._getEnumsEnumsField = value;
                this.RaisePropertyChanged("GetEnumsEnums");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("ErrorResult", IsNullable=false)]
        public ErrorResultType[] GetEnumsErrorResults {
            get {
                return this._getEnumsErrorResultsField;
            }
            set {
                this._getEnumsErrorResultsField = value;
                this.RaisePropertyChanged("GetEnumsErrorResults");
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
    public class GetHierarchicalInformationRequest : INotifyPropertyChanged, IInnerRequest
    {

        private string _getHierarchicalInformationIdField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string GetHierarchicalInformationId {
            get {
                return this._getHierarchicalInformationIdField;
            }
            set {
                this._getHierarchicalInformationIdField = value;
                this.RaisePropertyChanged("GetHierarchicalInformationId");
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
    public class GetHierarchicalInformationResponse : INotifyPropertyChanged, IInnerResponse
    {

        private ItemPathType[] _getHierarchicalInformationPathField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("ContainerItem", IsNullable=false)]
        public ItemPathType[] GetHierarchicalInformationPath {
            get {
                return this._getHierarchicalInformationPathField;
            }
            set {
                this._getHierarchicalInformationPathField = value;
                this.RaisePropertyChanged("GetHierarchicalInformationPath");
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
    public class GetHistoricalDataAggregationParameterType : INotifyPropertyChanged
    {

        private string _idField;

        private string _moreDataRefField;

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=0)]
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
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoricalDataAggregationFilterType : INotifyPropertyChanged
    {

        private System.DateTime _timeFromField;

        private bool _timeFromSpecifiedField;

        private System.DateTime _timeToField;

        private bool _timeToSpecifiedField;

        private string _aggregationGroupField;

        private string[] _aggregationPeriodsField;

        private string _aggregationTypeField;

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
                return this._timeFromSpecifiedField;
            }
            set {
                this._timeFromSpecifiedField = value;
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
                return this._timeToSpecifiedField;
            }
            set {
                this._timeToSpecifiedField = value;
                this.RaisePropertyChanged("TimeToSpecified");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=2)]
        public string AggregationGroup {
            get {
                return this._aggregationGroupField;
            }
            set {
                this._aggregationGroupField = value;
                this.RaisePropertyChanged("AggregationGroup");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=3)]
        [XmlArrayItemAttribute("Period", DataType="integer", IsNullable=false)]
        public string[] AggregationPeriods {
            get {
                return this._aggregationPeriodsField;
            }
            set {
                this._aggregationPeriodsField = value;
                this.RaisePropertyChanged("AggregationPeriods");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=4)]
        public string AggregationType {
            get {
                return this._aggregationTypeField;
            }
            set {
                this._aggregationTypeField = value;
                this.RaisePropertyChanged("AggregationType");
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
    public class GetHistoricalDataAggregationRequest : INotifyPropertyChanged, IMetadataRequest, IInnerRequest
    {

        private GetHistoricalDataAggregationParameterType _getHistoricalDataAggregationParameterField;

        private GetHistoricalDataAggregationFilterType _getHistoricalDataAggregationFilterField;

        private string _versionField;

        private bool _metadataField;

        private bool _metadataSpecifiedField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public GetHistoricalDataAggregationParameterType GetHistoricalDataAggregationParameter {
            get {
                return this._getHistoricalDataAggregationParameterField;
            }
            set {
                this._getHistoricalDataAggregationParameterField = value;
                this.RaisePropertyChanged("GetHistoricalDataAggregationParameter");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public GetHistoricalDataAggregationFilterType GetHistoricalDataAggregationFilter {
            get {
                return this._getHistoricalDataAggregationFilterField;
            }
            set {
                this._getHistoricalDataAggregationFilterField = value;
                this.RaisePropertyChanged("GetHistoricalDataAggregationFilter");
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
                return this._metadataSpecifiedField;
            }
            set {
                this._metadataSpecifiedField = value;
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
    public class GetHistoricalDataAggregationResponse : INotifyPropertyChanged, IInnerResponse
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
    public class GetHistoryParameterType : INotifyPropertyChanged
    {

        private string _idField;

        private string _moreDataRefField;

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=0)]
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
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetHistoryFilterType : INotifyPropertyChanged
    {

        private System.DateTime _timeFromField;

        private bool _timeFromSpecifiedField;

        private System.DateTime _timeToField;

        private bool _timeToSpecifiedField;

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
                return this._timeFromSpecifiedField;
            }
            set {
                this._timeFromSpecifiedField = value;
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
                return this._timeToSpecifiedField;
            }
            set {
                this._timeToSpecifiedField = value;
                this.RaisePropertyChanged("TimeToSpecified");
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
    public class GetHistoryRequest : INotifyPropertyChanged, IMetadataRequest, IInnerRequest
    {

        private GetHistoryParameterType _getHistoryParameterField;

        private GetHistoryFilterType _getHistoryFilterField;

        private string _versionField;

        private bool _metadataField;

        private bool _metadataSpecifiedField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public GetHistoryParameterType GetHistoryParameter {
            get {
                return this._getHistoryParameterField;
            }
            set {
                this._getHistoryParameterField = value;
                this.RaisePropertyChanged("GetHistoryParameter");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public GetHistoryFilterType GetHistoryFilter {
            get {
                return this._getHistoryFilterField;
            }
            set {
                this._getHistoryFilterField = value;
                this.RaisePropertyChanged("GetHistoryFilter");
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
                return this._metadataSpecifiedField;
            }
            set {
                this._metadataSpecifiedField = value;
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
    public class GetHistoryResponse : INotifyPropertyChanged, IInnerResponse
    {

        private HistoryRecordsType _getHistoryHistoryRecordsField;

        private HistoryResponseStatusType _getHistoryResponseStatusField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public HistoryRecordsType GetHistoryHistoryRecords {
            get {
                return this._getHistoryHistoryRecordsField;
            }
            set {
                this._getHistoryHistoryRecordsField = value;
                this.RaisePropertyChanged("GetHistoryHistoryRecords");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public HistoryResponseStatusType GetHistoryResponseStatus {
            get {
                return this._getHistoryResponseStatusField;
            }
            set {
                this._getHistoryResponseStatusField = value;
                this.RaisePropertyChanged("GetHistoryResponseStatus");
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
    public class GetItemsRequest : INotifyPropertyChanged, IMetadataRequest, IInnerRequest
    {

        private string[] _getItemsIdsField;

        private string _versionField;

        private bool _metadataField;

        private bool _metadataSpecifiedField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Id", IsNullable=false)]
        public string[] GetItemsIds {
            get {
                return this._getItemsIdsField;
            }
            set {
                this._getItemsIdsField = value;
                this.RaisePropertyChanged("GetItemsIds");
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
                return this._metadataSpecifiedField;
            }
            set {
                this._metadataSpecifiedField = value;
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
    public class GetItemsResponse : INotifyPropertyChanged, IInnerResponse
    {

        private ArrayOfItemType _getItemsItemsField;

        private ErrorResultType[] _getItemsErrorResultsField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ArrayOfItemType GetItemsItems {
            get {
                return this._getItemsItemsField;
            }
            set {
                this._getItemsItemsField = value;
                this.RaisePropertyChanged("GetItemsItems");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("ErrorResult", IsNullable=false)]
        public ErrorResultType[] GetItemsErrorResults {
            get {
                return this._getItemsErrorResultsField;
            }
            set {
                this._getItemsErrorResultsField = value;
                this.RaisePropertyChanged("GetItemsErrorResults");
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
    public class GetNotificationRequest : INotifyPropertyChanged, IInnerRequest
    {

        private string _subscriptionIdField;

        private string _notificationIdField;

        private string _moreDataRefField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SubscriptionId {
            get {
                return this._subscriptionIdField;
            }
            set {
                this._subscriptionIdField = value;
                this.RaisePropertyChanged("SubscriptionId");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string NotificationId {
            get {
                return this._notificationIdField;
            }
            set {
                this._notificationIdField = value;
                this.RaisePropertyChanged("NotificationId");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string MoreDataRef {
            get {
                return this._moreDataRefField;
            }
            set {
                this._moreDataRefField = value;
                this.RaisePropertyChanged("MoreDataRef");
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
    public class GetNotificationResponse : INotifyPropertyChanged, IInnerResponse
    {

        private string _subscriptionIdField;

        private string _notificationIdField;

        private string _moreDataRefField;

        private bool _moreDataAvailableField;

        private ItemChangedEvents _eventsField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SubscriptionId {
            get {
                return this._subscriptionIdField;
            }
            set {
                this._subscriptionIdField = value;
                this.RaisePropertyChanged("SubscriptionId");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string NotificationId {
            get {
                return this._notificationIdField;
            }
            set {
                this._notificationIdField = value;
                this.RaisePropertyChanged("NotificationId");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string MoreDataRef {
            get {
                return this._moreDataRefField;
            }
            set {
                this._moreDataRefField = value;
                this.RaisePropertyChanged("MoreDataRef");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public bool MoreDataAvailable {
            get {
                return this._moreDataAvailableField;
            }
            set {
                this._moreDataAvailableField = value;
                this.RaisePropertyChanged("MoreDataAvailable");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public ItemChangedEvents Events {
            get {
                return this._eventsField;
            }
            set {
                this._eventsField = value;
                this.RaisePropertyChanged("Events");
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
    public class GetSystemEventsFilterType : INotifyPropertyChanged
    {

        private string[] _idsField;

        private System.DateTime _timeFromField;

        private bool _timeFromSpecifiedField;

        private System.DateTime _timeToField;

        private bool _timeToSpecifiedField;

        private string _priorityFromField;

        private string _priorityToField;

        private string[] _typesField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Id", IsNullable=false)]
        public string[] Ids {
            get {
                return this._idsField;
            }
            set {
                this._idsField = value;
                this.RaisePropertyChanged("Ids");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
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
                return this._timeFromSpecifiedField;
            }
            set {
                this._timeFromSpecifiedField = value;
                this.RaisePropertyChanged("TimeFromSpecified");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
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
                return this._timeToSpecifiedField;
            }
            set {
                this._timeToSpecifiedField = value;
                this.RaisePropertyChanged("TimeToSpecified");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=3)]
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
        [XmlElementAttribute(DataType="integer", Order=4)]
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
        [XmlArrayAttribute(Order=5)]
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
    public class GetSystemEventsRequest : INotifyPropertyChanged, IInnerRequest
    {

        private GetSystemEventsFilterType _getSystemEventsFilterField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public GetSystemEventsFilterType GetSystemEventsFilter {
            get {
                return this._getSystemEventsFilterField;
            }
            set {
                this._getSystemEventsFilterField = value;
                this.RaisePropertyChanged("GetSystemEventsFilter");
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
    public class GetSystemEventsResponse : INotifyPropertyChanged, IInnerResponse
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
    public class GetSystemEventTypesRequest : INotifyPropertyChanged, IInnerRequest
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
    public class GetSystemEventTypesResponse : INotifyPropertyChanged, IInnerResponse
    {

        private string[] _getSystemEventTypesTypesField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Type", IsNullable=false)]
        public string[] GetSystemEventTypesTypes {
            get {
                return this._getSystemEventTypesTypesField;
            }
            set {
                this._getSystemEventTypesTypesField = value;
                this.RaisePropertyChanged("GetSystemEventTypesTypes");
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
    public class GetUpdatedAlarmEventsParameterType : INotifyPropertyChanged
    {

        private string _lastUpdateField;

        private string _moreDataRefField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string LastUpdate {
            get {
                return this._lastUpdateField;
            }
            set {
                this._lastUpdateField = value;
                this.RaisePropertyChanged("LastUpdate");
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
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class GetUpdatedAlarmEventsFilterType : INotifyPropertyChanged
    {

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
    public class GetUpdatedAlarmEventsRequest : INotifyPropertyChanged, IInnerRequest
    {

        private GetUpdatedAlarmEventsParameterType _getUpdatedAlarmEventsParameterField;

        private GetUpdatedAlarmEventsFilterType _getUpdatedAlarmEventsFilterField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public GetUpdatedAlarmEventsParameterType GetUpdatedAlarmEventsParameter {
            get {
                return this._getUpdatedAlarmEventsParameterField;
            }
            set {
                this._getUpdatedAlarmEventsParameterField = value;
                this.RaisePropertyChanged("GetUpdatedAlarmEventsParameter");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public GetUpdatedAlarmEventsFilterType GetUpdatedAlarmEventsFilter {
            get {
                return this._getUpdatedAlarmEventsFilterField;
            }
            set {
                this._getUpdatedAlarmEventsFilterField = value;
                this.RaisePropertyChanged("GetUpdatedAlarmEventsFilter");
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
    public class GetUpdatedAlarmEventsResponse : INotifyPropertyChanged, IInnerResponse
    {

        private AlarmResponseStatusType _getUpdatedAlarmEventsResponseStatusField;

        private ArrayOfAlarmEventType _getUpdatedAlarmEventsAlarmEventsField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public AlarmResponseStatusType GetUpdatedAlarmEventsResponseStatus {
            get {
                return this._getUpdatedAlarmEventsResponseStatusField;
            }
            set {
                this._getUpdatedAlarmEventsResponseStatusField = value;
                this.RaisePropertyChanged("GetUpdatedAlarmEventsResponseStatus");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public ArrayOfAlarmEventType GetUpdatedAlarmEventsAlarmEvents {
            get {
                return this._getUpdatedAlarmEventsAlarmEventsField;
            }
            set {
                this._getUpdatedAlarmEventsAlarmEventsField = value;
                this.RaisePropertyChanged("GetUpdatedAlarmEventsAlarmEvents");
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
    public class GetValuesRequest : INotifyPropertyChanged, IInnerRequest
    {

        private string[] _getValuesIdsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Id", IsNullable=false)]
        public string[] GetValuesIds {
            get {
                return this._getValuesIdsField;
            }
            set {
                this._getValuesIdsField = value;
                this.RaisePropertyChanged("GetValuesIds");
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
    public class GetValuesResponse : INotifyPropertyChanged, IInnerResponse
    {

        private ValueTypeStateful[] _getValuesItemsField;

        private ErrorResultType[] _getValuesErrorResultsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public ValueTypeStateful[] GetValuesItems {
            get {
                return this._getValuesItemsField;
            }
            set {
                this._getValuesItemsField = value;
                this.RaisePropertyChanged("GetValuesItems");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("ErrorResult", IsNullable=false)]
        public ErrorResultType[] GetValuesErrorResults {
            get {
                return this._getValuesErrorResultsField;
            }
            set {
                this._getValuesErrorResultsField = value;
                this.RaisePropertyChanged("GetValuesErrorResults");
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
    public class GetWebServiceInformationRequest : INotifyPropertyChanged, IInnerRequest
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
    public class GetWebServiceInformationResponse : INotifyPropertyChanged, IInnerResponse
    {

        private WebServiceInformationType _getWebServiceInformationVersionField;

        private string[] _getWebServiceInformationSupportedOperationsField;

        private string[] _getWebServiceInformationSupportedProfilesField;

        private SystemInformationType _getWebServiceInformationSystemField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public WebServiceInformationType GetWebServiceInformationVersion {
            get {
                return this._getWebServiceInformationVersionField;
            }
            set {
                this._getWebServiceInformationVersionField = value;
                this.RaisePropertyChanged("GetWebServiceInformationVersion");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("Operation", IsNullable=false)]
        public string[] GetWebServiceInformationSupportedOperations {
            get {
                return this._getWebServiceInformationSupportedOperationsField;
            }
            set {
                this._getWebServiceInformationSupportedOperationsField = value;
                this.RaisePropertyChanged("GetWebServiceInformationSupportedOperations");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=2)]
        [XmlArrayItemAttribute("Profile", IsNullable=false)]
        public string[] GetWebServiceInformationSupportedProfiles {
            get {
                return this._getWebServiceInformationSupportedProfilesField;
            }
            set {
                this._getWebServiceInformationSupportedProfilesField = value;
                this.RaisePropertyChanged("GetWebServiceInformationSupportedProfiles");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public SystemInformationType GetWebServiceInformationSystem {
            get {
                return this._getWebServiceInformationSystemField;
            }
            set {
                this._getWebServiceInformationSystemField = value;
                this.RaisePropertyChanged("GetWebServiceInformationSystem");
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
    public class Renew : INotifyPropertyChanged, IInnerRequest
    {

        private string _subscriptionIdField;

        private string _expiresField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SubscriptionId {
            get {
                return this._subscriptionIdField;
            }
            set {
                this._subscriptionIdField = value;
                this.RaisePropertyChanged("SubscriptionId");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Expires {
            get {
                return this._expiresField;
            }
            set {
                this._expiresField = value;
                this.RaisePropertyChanged("Expires");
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
    public class RenewResponse : INotifyPropertyChanged, IInnerResponse
    {

        private string _subscriptionIdField;

        private string _expiresField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SubscriptionId {
            get {
                return this._subscriptionIdField;
            }
            set {
                this._subscriptionIdField = value;
                this.RaisePropertyChanged("SubscriptionId");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Expires {
            get {
                return this._expiresField;
            }
            set {
                this._expiresField = value;
                this.RaisePropertyChanged("Expires");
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
    public class SetValuesRequest : INotifyPropertyChanged, IInnerRequest
    {

        private ValueTypeStateless[] _setValuesItemsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public ValueTypeStateless[] SetValuesItems {
            get {
                return this._setValuesItemsField;
            }
            set {
                this._setValuesItemsField = value;
                this.RaisePropertyChanged("SetValuesItems");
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
    public class SetValuesResponse : INotifyPropertyChanged, IInnerResponse
    {

        private ResultType[] _setValuesResultsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Result", IsNullable=false)]
        public ResultType[] SetValuesResults {
            get {
                return this._setValuesResultsField;
            }
            set {
                this._setValuesResultsField = value;
                this.RaisePropertyChanged("SetValuesResults");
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
    public class SubscribeIdsType : INotifyPropertyChanged
    {

        private string[] _idField;

        private string _eventModeField;

        /// <remarks/>
        [XmlElementAttribute("Id", Order=0)]
        public string[] Id {
            get {
                return this._idField;
            }
            set {
                this._idField = value;
                this.RaisePropertyChanged("Id");
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string eventMode {
            get {
                return this._eventModeField;
            }
            set {
                this._eventModeField = value;
                this.RaisePropertyChanged("eventMode");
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
    public class SubscribeEventFilterType : INotifyPropertyChanged
    {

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
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class SubscribeFilterType : INotifyPropertyChanged
    {

        private SubscribeIdsType _idsField;

        private string _eventTypeField;

        private SubscribeEventFilterType _eventFilterField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public SubscribeIdsType Ids {
            get {
                return this._idsField;
            }
            set {
                this._idsField = value;
                this.RaisePropertyChanged("Ids");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string EventType {
            get {
                return this._eventTypeField;
            }
            set {
                this._eventTypeField = value;
                this.RaisePropertyChanged("EventType");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public SubscribeEventFilterType EventFilter {
            get {
                return this._eventFilterField;
            }
            set {
                this._eventFilterField = value;
                this.RaisePropertyChanged("EventFilter");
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
    public class Subscribe : INotifyPropertyChanged, IInnerRequest
    {

        private SubscribeFilterType _filterField;

        private string _modeField;

        private string _expiresField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public SubscribeFilterType Filter {
            get {
                return this._filterField;
            }
            set {
                this._filterField = value;
                this.RaisePropertyChanged("Filter");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Mode {
            get {
                return this._modeField;
            }
            set {
                this._modeField = value;
                this.RaisePropertyChanged("Mode");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Expires {
            get {
                return this._expiresField;
            }
            set {
                this._expiresField = value;
                this.RaisePropertyChanged("Expires");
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
    public class SubscribeResponse : INotifyPropertyChanged, IInnerResponse
    {

        private string _subscriptionManagerField;

        private string _subscriptionIdField;

        private string _expiresField;

        private ResultType[] _resultsField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SubscriptionManager {
            get {
                return this._subscriptionManagerField;
            }
            set {
                this._subscriptionManagerField = value;
                this.RaisePropertyChanged("SubscriptionManager");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string SubscriptionId {
            get {
                return this._subscriptionIdField;
            }
            set {
                this._subscriptionIdField = value;
                this.RaisePropertyChanged("SubscriptionId");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Expires {
            get {
                return this._expiresField;
            }
            set {
                this._expiresField = value;
                this.RaisePropertyChanged("Expires");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=3)]
        [XmlArrayItemAttribute("Result", IsNullable=false)]
        public ResultType[] Results {
            get {
                return this._resultsField;
            }
            set {
                this._resultsField = value;
                this.RaisePropertyChanged("Results");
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
    public class UnforceValuesRequest : INotifyPropertyChanged, IInnerRequest
    {

        private string[] _unforceValuesIdsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Id", IsNullable=false)]
        public string[] UnforceValuesIds {
            get {
                return this._unforceValuesIdsField;
            }
            set {
                this._unforceValuesIdsField = value;
                this.RaisePropertyChanged("UnforceValuesIds");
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
    public class UnforceValuesResponse : INotifyPropertyChanged, IInnerResponse
    {

        private ResultType[] _unforceValuesResultsField;

        private string _versionField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Result", IsNullable=false)]
        public ResultType[] UnforceValuesResults {
            get {
                return this._unforceValuesResultsField;
            }
            set {
                this._unforceValuesResultsField = value;
                this.RaisePropertyChanged("UnforceValuesResults");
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
    public class Unsubscribe : INotifyPropertyChanged, IInnerRequest
    {

        private string _subscriptionIdField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SubscriptionId {
            get {
                return this._subscriptionIdField;
            }
            set {
                this._subscriptionIdField = value;
                this.RaisePropertyChanged("SubscriptionId");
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
    public class UnsubscribeResponse : INotifyPropertyChanged, IInnerResponse
    {

        private string _subscriptionIdField;

        private string _versionField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SubscriptionId {
            get {
                return this._subscriptionIdField;
            }
            set {
                this._subscriptionIdField = value;
                this.RaisePropertyChanged("SubscriptionId");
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
