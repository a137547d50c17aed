/*
 * Contract for types that supply an EWS value type attribute string.
 */
using System;

namespace Ews.Common
{
  public interface IEwsHasValueTypeAttribute
  {
    String GetEwsValueTypeAttribute();
  }
}
