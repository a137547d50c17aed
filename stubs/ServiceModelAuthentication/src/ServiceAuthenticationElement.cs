// Stand-in for the configuration element of ServiceAuthenticationBehavior, which Mono lacks.
// Registered through <behaviorExtensions> and placed in the default (unnamed) service behaviour
// of the host's config file, it adds a ServiceAuthenticationBehavior to every ServiceHost's
// description, where the host sets its ServiceAuthenticationManager.
using System.ServiceModel.Description;

namespace System.ServiceModel.Configuration
{
  public class ServiceAuthenticationElement : BehaviorExtensionElement
  {
    public override Type BehaviorType => typeof(ServiceAuthenticationBehavior);

    protected override object CreateBehavior() => new ServiceAuthenticationBehavior();
  }
}
