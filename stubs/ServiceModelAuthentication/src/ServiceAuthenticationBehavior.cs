// Stand-in for System.ServiceModel.Description.ServiceAuthenticationBehavior of .NET Framework
// 4.5+, which Mono lacks. Mono's dispatcher never calls a ServiceAuthenticationManager or a
// ServiceAuthorizationManager, so this behaviour installs a message inspector on every endpoint
// that runs both for each request (see AuthenticationDispatchInspector).
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace System.ServiceModel.Description
{
  public sealed class ServiceAuthenticationBehavior : IServiceBehavior
  {
    public ServiceAuthenticationManager ServiceAuthenticationManager { get; set; }

    void IServiceBehavior.AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
    {
    }

    /// <summary>
    /// The managers are read when the host opens, so managers set on the description after the
    /// host is constructed are the ones used.
    /// </summary>
    void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
    {
      var authorization = serviceDescription.Behaviors.Find<ServiceAuthorizationBehavior>();
      var inspector = new AuthenticationDispatchInspector(ServiceAuthenticationManager ?? new ServiceAuthenticationManager(),
                                                          authorization?.ServiceAuthorizationManager ?? new ServiceAuthorizationManager());

      foreach (var channelDispatcher in serviceHostBase.ChannelDispatchers.OfType<ChannelDispatcher>())
      {
        foreach (var endpointDispatcher in channelDispatcher.Endpoints)
        {
          var dispatchRuntime = endpointDispatcher.DispatchRuntime;
          dispatchRuntime.MessageInspectors.Insert(0, inspector);
          foreach (var operation in dispatchRuntime.Operations)
          {
            AccessDeniedGuard.Install(operation);
          }
        }
      }
    }

    void IServiceBehavior.Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
    {
    }
  }
}
