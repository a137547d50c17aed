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
    [XmlTypeAttribute(Namespace="http://www.zallanex-electric.com/common/dataexchange/2011/05")]
    public class AddressType : INotifyPropertyChanged
    {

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
    public class ResultType : INotifyPropertyChanged
    {

        private string _idField;

        private bool _successField;

        private string _messageField;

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
        public bool Success {
            get {
                return this._successField;
            }
            set {
                this._successField = value;
                this.RaisePropertyChanged("Success");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Message {
            get {
                return this._messageField;
            }
            set {
                this._messageField = value;
                this.RaisePropertyChanged("Message");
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
    public class ValueTypeStateless : INotifyPropertyChanged
    {

        private string _idField;

        private string _valueField;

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
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string Value {
            get {
                return this._valueField;
            }
            set {
                this._valueField = value;
                this.RaisePropertyChanged("Value");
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
    public class ValueTypeStateful : INotifyPropertyChanged, IEwsHasValueStateAttribute
    {

        private string _idField;

        private string _stateField;

        private string _valueField;

        private System.DateTime _timeStampField;

        private bool _timeStampSpecifiedField;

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
        [XmlElementAttribute(DataType="integer", Order=1)]
        public string State {
            get {
                return this._stateField;
            }
            set {
                this._stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public string Value {
            get {
                return this._valueField;
            }
            set {
                this._valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public System.DateTime TimeStamp {
            get {
                return this._timeStampField;
            }
            set {
                this._timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TimeStampSpecified {
            get {
                return this._timeStampSpecifiedField;
            }
            set {
                this._timeStampSpecifiedField = value;
                this.RaisePropertyChanged("TimeStampSpecified");
            }
        }

        public string GetEwsValueStateAttribute()
        {
            return this.State;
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
    public class ValueItemTypeBase : INotifyPropertyChanged, IEwsHasValueTypeAttribute
    {

        private string _idField;

        private string _nameField;

        private string _descriptionField;

        private string _typeField;

        private string _unitField;

        private string _writeableField;

        private string _forceableField;

        private string _enumIdField;

        private MetaModelType[] _metadataField;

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
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string Name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public string Unit {
            get {
                return this._unitField;
            }
            set {
                this._unitField = value;
                this.RaisePropertyChanged("Unit");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=5)]
        public string Writeable {
            get {
                return this._writeableField;
            }
            set {
                this._writeableField = value;
                this.RaisePropertyChanged("Writeable");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=6)]
        public string Forceable {
            get {
                return this._forceableField;
            }
            set {
                this._forceableField = value;
                this.RaisePropertyChanged("Forceable");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=7)]
        public string EnumId {
            get {
                return this._enumIdField;
            }
            set {
                this._enumIdField = value;
                this.RaisePropertyChanged("EnumId");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=8)]
        [XmlArrayItemAttribute("Model", IsNullable=false)]
        public MetaModelType[] Metadata {
            get {
                return this._metadataField;
            }
            set {
                this._metadataField = value;
                this.RaisePropertyChanged("Metadata");
            }
        }

        public string GetEwsValueTypeAttribute()
        {
            return this.Type;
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
    public class ValueItemType : INotifyPropertyChanged, IEwsHasValueTypeAttribute, IEwsHasValueStateAttribute
    {

        private string _idField;

        private string _nameField;

        private string _descriptionField;

        private string _typeField;

        private string _valueField;

        private string _unitField;

        private string _writeableField;

        private string _stateField;

        private string _forceableField;

        private string _enumIdField;

        private MetaModelType[] _metadataField;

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
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string Name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public string Value {
            get {
                return this._valueField;
            }
            set {
                this._valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public string Unit {
            get {
                return this._unitField;
            }
            set {
                this._unitField = value;
                this.RaisePropertyChanged("Unit");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=6)]
        public string Writeable {
            get {
                return this._writeableField;
            }
            set {
                this._writeableField = value;
                this.RaisePropertyChanged("Writeable");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=7)]
        public string State {
            get {
                return this._stateField;
            }
            set {
                this._stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=8)]
        public string Forceable {
            get {
                return this._forceableField;
            }
            set {
                this._forceableField = value;
                this.RaisePropertyChanged("Forceable");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=9)]
        public string EnumId {
            get {
                return this._enumIdField;
            }
            set {
                this._enumIdField = value;
                this.RaisePropertyChanged("EnumId");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=10)]
        [XmlArrayItemAttribute("Model", IsNullable=false)]
        public MetaModelType[] Metadata {
            get {
                return this._metadataField;
            }
            set {
                this._metadataField = value;
                this.RaisePropertyChanged("Metadata");
            }
        }

        public string GetEwsValueTypeAttribute()
        {
            return this.Type;
        }

        public string GetEwsValueStateAttribute()
        {
            return this.State;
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
    public class HistoryItemType : INotifyPropertyChanged, IEwsHasValueTypeAttribute
    {

        private string _idField;

        private string _nameField;

        private string _descriptionField;

        private string _typeField;

        private string _unitField;

        private string _valueItemIdField;

        private MetaModelType[] _metadataField;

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
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string Name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public string Unit {
            get {
                return this._unitField;
            }
            set {
                this._unitField = value;
                this.RaisePropertyChanged("Unit");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public string ValueItemId {
            get {
                return this._valueItemIdField;
            }
            set {
                this._valueItemIdField = value;
                this.RaisePropertyChanged("ValueItemId");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=6)]
        [XmlArrayItemAttribute("Model", IsNullable=false)]
        public MetaModelType[] Metadata {
            get {
                return this._metadataField;
            }
            set {
                this._metadataField = value;
                this.RaisePropertyChanged("Metadata");
            }
        }

        public string GetEwsValueTypeAttribute()
        {
            return this.Type;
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
    public class HistoryRecordsType : INotifyPropertyChanged
    {

        private string _valueItemIdField;

        private string _unitField;

        private string _typeField;

        private HistoryRecordType[] _listField;

        private MetaModelType[] _metadataField;

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string ValueItemId {
            get {
                return this._valueItemIdField;
            }
            set {
                this._valueItemIdField = value;
                this.RaisePropertyChanged("ValueItemId");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string Unit {
            get {
                return this._unitField;
            }
            set {
                this._unitField = value;
                this.RaisePropertyChanged("Unit");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=3)]
        [XmlArrayItemAttribute("HistoryRecord", IsNullable=false)]
        public HistoryRecordType[] List {
            get {
                return this._listField;
            }
            set {
                this._listField = value;
                this.RaisePropertyChanged("List");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=4)]
        [XmlArrayItemAttribute("Model", IsNullable=false)]
        public MetaModelType[] Metadata {
            get {
                return this._metadataField;
            }
            set {
                this._metadataField = value;
                this.RaisePropertyChanged("Metadata");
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
    public class HistoryRecordType : INotifyPropertyChanged, IEwsHasValueStateAttribute
    {

        private string _valueField;

        private string _stateField;

        private System.DateTime _timeStampField;

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string Value {
            get {
                return this._valueField;
            }
            set {
                this._valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=1)]
        public string State {
            get {
                return this._stateField;
            }
            set {
                this._stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public System.DateTime TimeStamp {
            get {
                return this._timeStampField;
            }
            set {
                this._timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
            }
        }

        public string GetEwsValueStateAttribute()
        {
            return this.State;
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
    public class AlarmItemType : INotifyPropertyChanged, IEwsHasAlarmStateAttribute
    {

        private string _idField;

        private string _nameField;

        private string _descriptionField;

        private string _stateField;

        private string _valueItemIdField;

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
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string Name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=3)]
        public string State {
            get {
                return this._stateField;
            }
            set {
                this._stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public string ValueItemId {
            get {
                return this._valueItemIdField;
            }
            set {
                this._valueItemIdField = value;
                this.RaisePropertyChanged("ValueItemId");
            }
        }

        public string GetEwsAlarmStateAttribute()
        {
            return this.State;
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
    public class ContainerItemSimpleType : INotifyPropertyChanged
    {

        private string _idField;

        private string _nameField;

        private string _descriptionField;

        private string _typeField;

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
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string Name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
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
    public class ContainerItemType : INotifyPropertyChanged
    {

        private string _idField;

        private string _nameField;

        private string _descriptionField;

        private string _typeField;

        private ItemType _itemsField;

        private MetaModelType[] _metadataField;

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
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string Name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public ItemType Items {
            get {
                return this._itemsField;
            }
            set {
                this._itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=5)]
        [XmlArrayItemAttribute("Model", IsNullable=false)]
        public MetaModelType[] Metadata {
            get {
                return this._metadataField;
            }
            set {
                this._metadataField = value;
                this.RaisePropertyChanged("Metadata");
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
    public class ItemType : INotifyPropertyChanged
    {

        private ContainerItemSimpleType[] _containerItemsField;

        private ValueItemTypeBase[] _valueItemsField;

        private HistoryItemType[] _historyItemsField;

        private AlarmItemType[] _alarmItemsField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("ContainerItem", IsNullable=false)]
        public ContainerItemSimpleType[] ContainerItems {
            get {
                return this._containerItemsField;
            }
            set {
                this._containerItemsField = value;
                this.RaisePropertyChanged("ContainerItems");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public ValueItemTypeBase[] ValueItems {
            get {
                return this._valueItemsField;
            }
            set {
                this._valueItemsField = value;
                this.RaisePropertyChanged("ValueItems");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=2)]
        [XmlArrayItemAttribute("HistoryItem", IsNullable=false)]
        public HistoryItemType[] HistoryItems {
            get {
                return this._historyItemsField;
            }
            set {
                this._historyItemsField = value;
                this.RaisePropertyChanged("HistoryItems");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=3)]
        [XmlArrayItemAttribute("AlarmItem", IsNullable=false)]
        public AlarmItemType[] AlarmItems {
            get {
                return this._alarmItemsField;
            }
            set {
                this._alarmItemsField = value;
                this.RaisePropertyChanged("AlarmItems");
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
    public class ArrayOfItemType : INotifyPropertyChanged
    {

        private ValueItemType[] _valueItemsField;

        private HistoryItemType[] _historyItemsField;

        private AlarmItemType[] _alarmItemsField;

        /// <remarks/>
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public ValueItemType[] ValueItems {
            get {
                return this._valueItemsField;
            }
            set {
                this._valueItemsField = value;
                this.RaisePropertyChanged("ValueItems");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("HistoryItem", IsNullable=false)]
        public HistoryItemType[] HistoryItems {
            get {
                return this._historyItemsField;
            }
            set {
                this._historyItemsField = value;
                this.RaisePropertyChanged("HistoryItems");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=2)]
        [XmlArrayItemAttribute("AlarmItem", IsNullable=false)]
        public AlarmItemType[] AlarmItems {
            get {
                return this._alarmItemsField;
            }
            set {
                this._alarmItemsField = value;
                this.RaisePropertyChanged("AlarmItems");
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
    public class ItemPathType : INotifyPropertyChanged
    {

        private string _orderField;

        private string _valueField;

        /// <remarks/>
        [XmlAttributeAttribute(DataType="integer")]
        public string order {
            get {
                return this._orderField;
            }
            set {
                this._orderField = value;
                this.RaisePropertyChanged("order");
            }
        }

        /// <remarks/>
        [XmlTextAttribute()]
        public string Value {
            get {
                return this._valueField;
            }
            set {
                this._valueField = value;
                this.RaisePropertyChanged("Value");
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
    public class MetaModelType : INotifyPropertyChanged
    {

        private System.Xml.XmlElement[] _anyField;

        private System.Xml.XmlAttribute[] _anyAttrField;

        /// <remarks/>
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this._anyField;
            }
            set {
                this._anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        /// <remarks/>
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this._anyAttrField;
            }
            set {
                this._anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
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
    public class AlarmEventsType : INotifyPropertyChanged, IEwsHasAlarmStateAttribute
    {

        private string _iDField;

        private string _sourceIDField;

        private string _sourceNameField;

        private string _acknowledgeableField;

        private System.DateTime _timeStampOccurrenceField;

        private System.DateTime _timeStampTransitionField;

        private string _priorityField;

        private string _stateField;

        private string _typeField;

        private string _messageField;

        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string ID {
            get {
                return this._iDField;
            }
            set {
                this._iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string SourceID {
            get {
                return this._sourceIDField;
            }
            set {
                this._sourceIDField = value;
                this.RaisePropertyChanged("SourceID");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string SourceName {
            get {
                return this._sourceNameField;
            }
            set {
                this._sourceNameField = value;
                this.RaisePropertyChanged("SourceName");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=3)]
        public string Acknowledgeable {
            get {
                return this._acknowledgeableField;
            }
            set {
                this._acknowledgeableField = value;
                this.RaisePropertyChanged("Acknowledgeable");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public System.DateTime TimeStampOccurrence {
            get {
                return this._timeStampOccurrenceField;
            }
            set {
                this._timeStampOccurrenceField = value;
                this.RaisePropertyChanged("TimeStampOccurrence");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public System.DateTime TimeStampTransition {
            get {
                return this._timeStampTransitionField;
            }
            set {
                this._timeStampTransitionField = value;
                this.RaisePropertyChanged("TimeStampTransition");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=6)]
        public string Priority {
            get {
                return this._priorityField;
            }
            set {
                this._priorityField = value;
                this.RaisePropertyChanged("Priority");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=7)]
        public string State {
            get {
                return this._stateField;
            }
            set {
                this._stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=8)]
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=9)]
        public string Message {
            get {
                return this._messageField;
            }
            set {
                this._messageField = value;
                this.RaisePropertyChanged("Message");
            }
        }

        public string GetEwsAlarmStateAttribute()
        {
            return this.State;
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
    public class ArrayOfAlarmEventType : INotifyPropertyChanged
    {

        private AlarmEventsType[] _alarmEventField;

        /// <remarks/>
        [XmlElementAttribute("AlarmEvent", Order=0)]
        public AlarmEventsType[] AlarmEvent {
            get {
                return this._alarmEventField;
            }
            set {
                this._alarmEventField = value;
                this.RaisePropertyChanged("AlarmEvent");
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
    public class SimpleResponseStatusType : INotifyPropertyChanged
    {

        private string _moreDataRefField;

        private bool _moreDataAvailableField;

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

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public bool MoreDataAvailable {
            get {
                return this._moreDataAvailableField;
            }
            set {
                this._moreDataAvailableField = value;
                this.RaisePropertyChanged("MoreDataAvailable");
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
    public class HistoryResponseStatusType : INotifyPropertyChanged
    {

        private string _moreDataRefField;

        private bool _moreDataAvailableField;

        private System.DateTime _timeFromField;

        private System.DateTime _timeToField;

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

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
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
        [XmlElementAttribute(Order=2)]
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
        [XmlElementAttribute(Order=3)]
        public System.DateTime TimeTo {
            get {
                return this._timeToField;
            }
            set {
                this._timeToField = value;
                this.RaisePropertyChanged("TimeTo");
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
    public class AlarmResponseStatusType : INotifyPropertyChanged
    {

        private string _moreDataRefField;

        private bool _moreDataAvailableField;

        private string _lastUpdateField;

        private bool _needsRefreshField;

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

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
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
        [XmlElementAttribute(Order=2)]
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
        [XmlElementAttribute(Order=3)]
        public bool NeedsRefresh {
            get {
                return this._needsRefreshField;
            }
            set {
                this._needsRefreshField = value;
                this.RaisePropertyChanged("NeedsRefresh");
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
    public class ItemChangedEvents : INotifyPropertyChanged
    {

        private ArrayOfAlarmEventType _alarmEventsField;

        private HierarchyChangedEventType[] _hierarchyChangedEventsField;

        private SystemEventsType[] _systemEventsField;

        private ValueChangedEventType[] _valueChangedEventsField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ArrayOfAlarmEventType AlarmEvents {
            get {
                return this._alarmEventsField;
            }
            set {
                this._alarmEventsField = value;
                this.RaisePropertyChanged("AlarmEvents");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("HierarchyChangedEvent", IsNullable=false)]
        public HierarchyChangedEventType[] HierarchyChangedEvents {
            get {
                return this._hierarchyChangedEventsField;
            }
            set {
                this._hierarchyChangedEventsField = value;
                this.RaisePropertyChanged("HierarchyChangedEvents");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=2)]
        [XmlArrayItemAttribute("SystemEvent", IsNullable=false)]
        public SystemEventsType[] SystemEvents {
            get {
                return this._systemEventsField;
            }
            set {
                this._systemEventsField = value;
                this.RaisePropertyChanged("SystemEvents");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Order=3)]
        [XmlArrayItemAttribute("ValueChangedEvent", IsNullable=false)]
        public ValueChangedEventType[] ValueChangedEvents {
            get {
                return this._valueChangedEventsField;
            }
            set {
                this._valueChangedEventsField = value;
                this.RaisePropertyChanged("ValueChangedEvents");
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
    public class HierarchyChangedEventType : INotifyPropertyChanged
    {

        private string _idField;

        private string _typeField;

        private System.DateTime _timeStampField;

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
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public System.DateTime TimeStamp {
            get {
                return this._timeStampField;
            }
            set {
                this._timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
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
    public class ValueChangedEventType : INotifyPropertyChanged, IEwsHasValueStateAttribute
    {

        private string _idField;

        private string _stateField;

        private System.DateTime _timeStampField;

        private bool _timeStampSpecifiedField;

        private string _valueField;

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
        [XmlElementAttribute(DataType="integer", Order=1)]
        public string State {
            get {
                return this._stateField;
            }
            set {
                this._stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public System.DateTime TimeStamp {
            get {
                return this._timeStampField;
            }
            set {
                this._timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TimeStampSpecified {
            get {
                return this._timeStampSpecifiedField;
            }
            set {
                this._timeStampSpecifiedField = value;
                this.RaisePropertyChanged("TimeStampSpecified");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string Value {
            get {
                return this._valueField;
            }
            set {
                this._valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        public string GetEwsValueStateAttribute()
        {
            return this.State;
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
    public class SystemEventsType : INotifyPropertyChanged
    {

        private string _iDField;

        private string _sourceIDField;

        private string _sourceNameField;

        private string _messageField;

        private System.DateTime _timeStampField;

        private string _priorityField;

        private string _typeField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string ID {
            get {
                return this._iDField;
            }
            set {
                this._iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string SourceID {
            get {
                return this._sourceIDField;
            }
            set {
                this._sourceIDField = value;
                this.RaisePropertyChanged("SourceID");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string SourceName {
            get {
                return this._sourceNameField;
            }
            set {
                this._sourceNameField = value;
                this.RaisePropertyChanged("SourceName");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string Message {
            get {
                return this._messageField;
            }
            set {
                this._messageField = value;
                this.RaisePropertyChanged("Message");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public System.DateTime TimeStamp {
            get {
                return this._timeStampField;
            }
            set {
                this._timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=5)]
        public string Priority {
            get {
                return this._priorityField;
            }
            set {
                this._priorityField = value;
                this.RaisePropertyChanged("Priority");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public string Type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
                this.RaisePropertyChanged("Type");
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
    public class WebServiceInformationType : INotifyPropertyChanged
    {

        private string _majorVersionField;

        private string _minorVersionField;

        private string _usedNameSpaceField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string MajorVersion {
            get {
                return this._majorVersionField;
            }
            set {
                this._majorVersionField = value;
                this.RaisePropertyChanged("MajorVersion");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string MinorVersion {
            get {
                return this._minorVersionField;
            }
            set {
                this._minorVersionField = value;
                this.RaisePropertyChanged("MinorVersion");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string UsedNameSpace {
            get {
                return this._usedNameSpaceField;
            }
            set {
                this._usedNameSpaceField = value;
                this.RaisePropertyChanged("UsedNameSpace");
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
    public class SystemInformationType : INotifyPropertyChanged
    {

        private string _versionField;

        private string _nameField;

        private string _idField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string Version {
            get {
                return this._versionField;
            }
            set {
                this._versionField = value;
                this.RaisePropertyChanged("Version");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Id {
            get {
                return this._idField;
            }
            set {
                this._idField = value;
                this.RaisePropertyChanged("Id");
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
