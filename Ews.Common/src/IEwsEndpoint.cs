/*
 * Obsolete contract grouping a settable endpoint string, user name and password.
 */
using System;

namespace Ews.Common
{
  [Obsolete("This interface is being deprecated.  Use IEndpoint instead.")]
  public interface IEwsEndpoint
  {
    string EwsEndpoint { get; set; }
    string UserName { get; set; }
    string Password { get; set; }
  }
}
