using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using SxL.Common;

namespace Ews.Common
{
  /// <summary>
  /// Logs every error a service operation raises; the fault sent to the client stays the one WCF
  /// builds (without exception details when IncludeExceptionDetailInFaults is false).
  /// </summary>
  public class CustomErrorHandlerBehavior : IServiceBehavior, IErrorHandler
  {
    public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
    {
    }

    public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
    {
      foreach (var channelDispatcher in serviceHostBase.ChannelDispatchers)
      {
        (channelDispatcher as ChannelDispatcher)?.ErrorHandlers.Add(this);
      }
    }

    public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
    {
    }

    public bool HandleError(Exception error)
    {
      Logger.LogError("Ews.Common", error);
      return true;
    }

    public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
    {
    }
  }
}
