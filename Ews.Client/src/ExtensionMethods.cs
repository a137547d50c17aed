using System;
using Ews.Common;

namespace Ews.Client
{
    /// <summary>
    /// Extension methods used by Ews.Client
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Resolves EwsType attribute to EwsContainerTypeEnum
        /// </summary>
        public static EwsContainerTypeEnum GetContainerTypeEnum(this ContainerItemType item) => Enum.TryParse(item.Type, true, out EwsContainerTypeEnum result) ? result : EwsContainerTypeEnum.Undefined;

        /// <summary>
        /// Resolves EwsType attribute to EwsContainerTypeEnum
        /// </summary>
        public static EwsContainerTypeEnum GetContainerTypeEnum(this ContainerItemSimpleType item) => Enum.TryParse(item.Type, true, out EwsContainerTypeEnum result) ? result : EwsContainerTypeEnum.Undefined;

        /// <summary>
        /// Resolves Alarm State attribute to EwsAlarmStateEnum
        /// </summary>
        public static EwsAlarmStateEnum GetAlarmStateEnum(this IEwsHasAlarmStateAttribute item) => Enum.TryParse(item.GetEwsAlarmStateAttribute(), true, out EwsAlarmStateEnum result) ? result : EwsAlarmStateEnum.Normal;

        /// <summary>
        /// Resolves Acknowledgeable attribute to EwsAlarmAcknowledgeableEnum
        /// </summary>
        public static EwsAlarmAcknowledgeableEnum GetAlarmAcknowledgeableEnum(this AlarmEventsType item) => Enum.TryParse(item.Acknowledgeable, true, out EwsAlarmAcknowledgeableEnum result) ? result : EwsAlarmAcknowledgeableEnum.No;

        /// <summary>
        /// Resolves ValueType attribute to EwsValueTypeEnum
        /// </summary>
        public static EwsValueTypeEnum GetValueTypeEnum(this IEwsHasValueTypeAttribute item) => Enum.TryParse(item.GetEwsValueTypeAttribute(), true, out EwsValueTypeEnum result) ? result : EwsValueTypeEnum.Any;

        /// <summary>
        /// Resolves State attribute to EwsValueStateEnum
        /// </summary>
        public static EwsValueStateEnum GetValueStateEnum(this IEwsHasValueStateAttribute item) => Enum.TryParse(item.GetEwsValueStateAttribute(), true, out EwsValueStateEnum result) ? result : EwsValueStateEnum.Good;

        /// <summary>
        /// Resolves Forceable attribute to EwsValueForceableEnum
        /// </summary>
        public static EwsValueForceableEnum GetValueForceableEnum(this ValueItemType item) => Enum.TryParse(item.Forceable, true, out EwsValueForceableEnum result) ? result : EwsValueForceableEnum.NotForceable;

        /// <summary>
        /// Resolves Writeable attribute to EwsValueWriteableEnum
        /// </summary>
        public static EwsValueWriteableEnum GetValueWriteableEnum(this ValueItemType item) => Enum.TryParse(item.Writeable, true, out EwsValueWriteableEnum result) ? result : EwsValueWriteableEnum.ReadOnly;

        /// <summary>
        /// Only requests of version 1.2.
        /// (workaround if EWS throws Version 1.2 is required)
        /// </summary>
        public static bool IncludeVersionInRequest(this IInnerRequest request) => !string.IsNullOrEmpty(request.version) && request.version == "1.2";

        /// <summary>
        /// Metadata is only applicable in requests of version 1.2 and when metadata is set to true.
        /// (workaround if EWS throws Version 1.2 is required)
        /// </summary>
        public static bool IncludeMetaDataInRequest(this IMetadataRequest request) => !string.IsNullOrEmpty(request.version) && request.version == "1.2" && request.metadata;

    }
}
