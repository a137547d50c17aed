/*
 * Contract for types that supply an EWS value state attribute string.
 */
using System;

namespace Ews.Common
{
  public interface IEwsHasValueStateAttribute
  {
    String GetEwsValueStateAttribute();
  }
}
