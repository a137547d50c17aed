using System.Collections.Generic;
using System.Security.Claims;

namespace Ews.Common.Authentication
{
  /// <summary>
  /// Turns an authenticated incoming principal into the application's principal; an
  /// unauthenticated one is returned as it is.
  /// </summary>
  public abstract class ClaimsAuthenticationManagerBase : ClaimsAuthenticationManager
  {
    public override ClaimsPrincipal Authenticate(string resourceName, ClaimsPrincipal incomingPrincipal)
    {
      if (incomingPrincipal?.Identity != null && incomingPrincipal.Identity.IsAuthenticated)
      {
        return CreateApplicationPrincipal(incomingPrincipal.Identity.Name, incomingPrincipal.Claims);
      }
      return incomingPrincipal;
    }

    protected abstract ClaimsPrincipal CreateApplicationPrincipal(string name, IEnumerable<Claim> claims);
  }
}
