// Stand-in for System.ServiceModel.ServiceAuthenticationManager of .NET Framework 4.5+, which
// Mono's System.ServiceModel lacks. It is called for each request by the dispatch step that
// ServiceAuthenticationBehavior installs.
using System.Collections.ObjectModel;
using System.IdentityModel.Policy;
using System.ServiceModel.Channels;

namespace System.ServiceModel
{
  public class ServiceAuthenticationManager
  {
    /// <summary>
    /// Authenticates the incoming message; the default accepts it and returns the policies unchanged.
    /// </summary>
    public virtual ReadOnlyCollection<IAuthorizationPolicy> Authenticate(ReadOnlyCollection<IAuthorizationPolicy> authPolicy, Uri listenUri, ref Message message)
    {
      return authPolicy;
    }
  }
}
