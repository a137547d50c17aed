/*
 * Contract for types that supply an EWS alarm state attribute string.
 */
using System;

namespace Ews.Common
{
  public interface IEwsHasAlarmStateAttribute
  {
    String GetEwsAlarmStateAttribute();

  }
}
