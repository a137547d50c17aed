using System;

namespace Ews.Common
{
  /// <summary>
  /// SubscriptionStatus Enumeration
  /// </summary>
  [Serializable]
  public enum EwsSubscriptionStatusEnum
  {
    /// <summary>
    /// Invalid
    /// </summary>
    Invalid,

    /// <summary>
    /// Active
    /// </summary>
    Active,

    /// <summary>
    /// Inactive
    /// </summary>
    Inactive,
  }


  /// <summary>
  /// SubscriptionEventMode Enumeration
  /// </summary>
  [Serializable]
  public enum EwsSubscriptionEventModeEnum
  {
    /// <summary>
    /// PullEventing
    /// </summary>
    PullEventing,

    /// <summary>
    /// PushEventing
    /// </summary>
    PushEventing,

    /// <summary>
    /// Cyclic
    /// </summary>
    Cyclic,

    /// <summary>
    /// Exception
    /// </summary>
    Exception,
  }


  /// <summary>
  /// SubscriptionEventType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsSubscriptionEventTypeEnum
  {
    /// <summary>
    /// ValueItemChanged
    /// </summary>
    ValueItemChanged,

    /// <summary>
    /// AlarmEventChanged
    /// </summary>
    AlarmEventChanged,

    /// <summary>
    /// SystemEventChanged
    /// </summary>
    SystemEventChanged,

    /// <summary>
    /// HierarchyChanged
    /// </summary>
    HierarchyChanged,
  }


  /// <summary>
  /// ValueType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsValueTypeEnum
  {
    /// <summary>
    /// dateTime
    /// </summary>
    DateTime,

    /// <summary>
    /// boolean
    /// </summary>
    Boolean,

    /// <summary>
    /// string
    /// </summary>
    String,

    /// <summary>
    /// double
    /// </summary>
    Double,

    /// <summary>
    /// long
    /// </summary>
    Long,

    /// <summary>
    /// integer
    /// </summary>
    Integer,

    /// <summary>
    /// duration
    /// </summary>
    Duration,

    /// <summary>
    /// enum
    /// </summary>
    Enum,

    /// <summary>
    /// any
    /// </summary>
    Any,
  }


  /// <summary>
  /// Represents valid values for ValueWriteable
  /// </summary>
  [Serializable]
  public enum EwsValueWriteableEnum
  {
    /// <summary>
    /// ReadOnly
    /// </summary>
    ReadOnly,

    /// <summary>
    /// Writeable
    /// </summary>
    Writeable,
  }


  /// <summary>
  /// Represents valid values for ValueStateType
  /// </summary>
  [Serializable]
  public enum EwsValueStateEnum
  {
    /// <summary>
    /// Good
    /// </summary>
    Good,
    
    /// <summary>
    /// Uncertain
    /// </summary>
    Uncertain,

    /// <summary>
    /// Forced
    /// </summary>
    Forced,

    /// <summary>
    /// Offline
    /// </summary>
    Offline,
    
    /// <summary>
    /// Error
    /// </summary>
    Error,
  }


  /// <summary>
  /// Represents valid values for ValueForceableState
  /// </summary>
  [Serializable]
  public enum EwsValueForceableEnum
  {
    /// <summary>
    /// NotForceable
    /// </summary>
    NotForceable,

    /// <summary>
    /// Forceable
    /// </summary>
    Forceable,
  }


  /// <summary>
  /// AlarmAcknowledgeableType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsAlarmAcknowledgeableEnum
  {
    /// <summary>
    /// No
    /// </summary>
    No,

    /// <summary>
    /// Yes
    /// </summary>
    Yes,

    /// <summary>
    /// Required
    /// </summary>
    Required
  }


  /// <summary>
  /// AlarmStateType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsAlarmStateEnum
  {
    /// <summary>
    /// Normal
    /// </summary>
    Normal,

    /// <summary>
    /// Active
    /// </summary>
    Active,

    /// <summary>
    /// Acknowledged
    /// </summary>
    Acknowledged,

    /// <summary>
    /// Reset
    /// </summary>
    Reset,

    /// <summary>
    /// Disabled
    /// </summary>
    Disabled,
  }


  /// <summary>
  /// DataModelType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsDataModelTypeEnum
  {
    /// <summary>
    /// ContainerItemType
    /// </summary>
    ContainerItem,

    /// <summary>
    /// ValueItemType
    /// </summary>
    ValueItem,

    /// <summary>
    /// HistoricalItemType
    /// </summary>
    HistoryItem,

    /// <summary>
    /// AlarmItemType
    /// </summary>
    AlarmItem,

    /// <summary>
    /// EnumItemType
    /// </summary>
    EnumItem,
  }


  /// <summary>
  /// ContainerType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsContainerTypeEnum
  {
    /// <summary>
    /// Folder
    /// </summary>
    Folder,
    /// <summary>
    /// Server
    /// </summary>
    Server,

    /// <summary>
    /// Device
    /// </summary>
    Device,

    /// <summary>
    /// Structure
    /// </summary>
    Structure,
    
    /// <summary>
    /// Service
    /// </summary>
    Service,

    /// <summary>
    /// Equipment
    /// </summary>
    Equipment,

    /// <summary>
    /// ConceptualProduct
    /// </summary>
    ConceptualProduct,

    /// <summary>
    /// Undefined
    /// </summary>
    Undefined,
  }


  /// <summary>
  /// AggregationGroupType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsAggregationGroupEnum
  {
    /// <summary>
    /// QuarterHour
    /// </summary>
    QuarterHour = 10,

    /// <summary>
    /// Hour
    /// </summary>
    Hour = 20,

    /// <summary>
    /// Day
    /// </summary>
    Day = 30,

    /// <summary>
    /// Week
    /// </summary>
    Week = 40,

    /// <summary>
    /// Month
    /// </summary>
    Month = 50,

    /// <summary>
    /// Quarter
    /// </summary>
    Quarter = 60,
    
    /// <summary>
    /// Year
    /// </summary>
    Year = 70,
  }


  /// <summary>
  /// AggregationType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsAggregationTypeEnum
  {
    /// <summary>
    /// AggregationType.SUM
    /// </summary>
    Sum = 1,

    /// <summary>
    /// AggregationType.AVG
    /// </summary>
    Average = 2,

    /// <summary>
    /// AggregationType.MAX
    /// </summary>
    Maximum = 3,

    /// <summary>
    /// AggregationType.MIN
    /// </summary>
    Minimum = 4,

    /// <summary>
    /// AggregationType.COUNT
    /// </summary>
    Count = 5,
  }


  /// <summary>
  /// ProfileType Enumeration
  /// </summary>
  [Serializable]
  public enum EwsProfileEnum
  {
    /// <summary>
    /// Basic Exchange Profile
    /// </summary>
    BasicExchangeProfile,

    /// <summary>
    /// Alarm Profile
    /// </summary>
    AlarmProfile,

    /// <summary>
    /// History Profile
    /// </summary>
    HistoryProfile,

    /// <summary>
    /// System Profile
    /// </summary>
    SystemProfile,

    /// <summary>
    /// Pull Eventing
    /// </summary>
    PullEventing,

    /// <summary>
    /// Basic Read
    /// </summary>
    BasicRead,

    /// <summary>
    /// Advanced Read
    /// </summary>
    AdvancedRead,

    /// <summary>
    /// Basic Write
    /// </summary>
    BasicWrite,

    /// <summary>
    /// Advanced Notify
    /// </summary>
    AdvancedNotify,
  }


  /// <summary>
  /// EWS Alarm Transition Models defined in DWG2.0.3 Appendix
  /// </summary>
  [Serializable]
  public enum AlarmTransitionModel
  {
    /// <summary>
    /// DWG2.0.3 Alarm Transition Model 0 Unrestricted
    /// </summary>
    Unrestricted,

    /// <summary>
    /// DWG2.0.3 Alarm Transition Model 1 Simple System Alarm
    /// </summary>
    SimpleSystemAlarm,

    /// <summary>
    /// DWG2.0.3 Alarm Transition Model 2 No Acknowledge Required
    /// </summary>
    NoAcknowledgeRequired,

    /// <summary>
    /// DWG2.0.3 Alarm Transition Model 3 Simple Transient Alarm
    /// </summary>
    SimpleTransientAlarm,

    /// <summary>
    /// DWG2.0.3 Alarm Transition Model 4 Single Acknowledge Requirement
    /// </summary>
    SingleAcknowledgeRequirement,

    /// <summary>
    /// DWG2.0.3 Alarm Transition Model 5 Extended Acknowledge Requirement
    /// </summary>
    ExtendedAcknowledgeRequirement,
  }


  /// <summary>
  /// EventIdTypeMode Enumeration
  /// </summary>
  [Serializable]
  public enum EwsEventIdTypeModeEnum
  {
    /// <summary>
    /// ItemId
    /// </summary>
    ItemId,

    /// <summary>
    /// ContainerItemId
    /// </summary>
    ContainerItemId,
  }
}
