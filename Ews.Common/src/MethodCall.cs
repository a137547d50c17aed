/*
 * Enumerations naming the EWS history paging modes, protocol versions and the service methods a
 * call can target.
 */
namespace Ews.Common
{
  public enum EwsGetHistoryMoreDataRefMode
  {
    Normal,
    SequenceNumber,
  }

  public enum EwsVersion
  {
    /// <summary>
    /// Numbering starts at 1, so default(EwsVersion), which is 0, matches no named member.
    /// </summary>
    Ews11 = 1,
    Ews12 = 2,
  }

  public enum EwsMethodCall
  {
    AcknowledgeAlarmEvents,
    ForceValues,
    GetAlarmEventTypes,
    GetAlarmEvents,
    GetAlarmHistory,
    GetContainerItems,
    GetEnums,
    GetHierarchicalInformation,
    GetHistoricalDataAggregation,
    GetHistory,
    GetItems,
    GetNotification,
    GetSystemEventTypes,
    GetSystemEvents,
    GetUpdatedAlarmEvents,
    GetValues,
    GetWebServiceInformation,
    Renew,
    SetValues,
    Subscribe,
    UnforceValues,
    Unsubscribe,
    GetAlarmAuditTrail,
    CancelFile,
    ConfigureFileTransfer,
    GetFileTransferStatus
  }
}
