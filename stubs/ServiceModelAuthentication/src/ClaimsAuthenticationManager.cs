// Stand-in for System.Security.Claims.ClaimsAuthenticationManager of .NET Framework 4.5+
// (System.IdentityModel.dll), which Mono lacks.
namespace System.Security.Claims
{
  public class ClaimsAuthenticationManager
  {
    /// <summary>
    /// The default returns the incoming principal unchanged.
    /// </summary>
    public virtual ClaimsPrincipal Authenticate(string resourceName, ClaimsPrincipal incomingPrincipal)
    {
      return incomingPrincipal;
    }
  }
}
