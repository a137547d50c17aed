/*
 * Names of the SOAP fault conditions, plus a Successful member for the case with no fault.
 */
namespace Ews.Common
{
  public enum SoapFaultCodes
  {
    Already_Acknowledged,
    Forced_Value,
    Invalid_EventMode,
    Invalid_EventType,
    Invalid_Expiration,
    Invalid_Group,
    Invalid_Id,
    Invalid_Notification_Id,
    Invalid_Priority,
    Invalid_Reference,
    Invalid_Request,
    Invalid_Subscription,
    Invalid_Time,
    Invalid_Type,
    Invalid_Value,
    Metadata_Not_Supported,
    Missing_Id_List,
    Not_Acknowledgeable,
    Not_Forceable,
    Operation_Failed,
    Operation_Not_Supported,
    Permission_Denied,
    Read_Only,
    Subscription_Terminated,
    TimeOut,
    Unforced_Value,
    /// <summary>
    /// Names keep their underscores, so ToString gives text such as Invalid_Id.
    /// </summary>
    Successful
  }
}
