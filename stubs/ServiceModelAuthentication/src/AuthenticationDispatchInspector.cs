// Part of the stand-in for the authentication and authorization steps of the .NET Framework WCF
// dispatcher, which Mono's dispatcher does not run. For each request it calls the
// ServiceAuthenticationManager and then ServiceAuthorizationManager.CheckAccess, as .NET does
// before an operation is invoked. A refused request is not invoked; its reply is an empty
// message carrying the HttpResponseMessageProperty the managers put into the outgoing message
// properties (for example 401 with WWW-Authenticate headers).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Policy;
using System.Net;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace System.ServiceModel.Description
{
  internal class AuthenticationDispatchInspector : IDispatchMessageInspector
  {
    private static readonly ReadOnlyCollection<IAuthorizationPolicy> NoPolicies = new ReadOnlyCollection<IAuthorizationPolicy>(new List<IAuthorizationPolicy>());

    private readonly ServiceAuthenticationManager _authenticationManager;
    private readonly ServiceAuthorizationManager _authorizationManager;

    public AuthenticationDispatchInspector(ServiceAuthenticationManager authenticationManager, ServiceAuthorizationManager authorizationManager)
    {
      _authenticationManager = authenticationManager;
      _authorizationManager = authorizationManager;
    }

    public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
    {
      var operationContext = OperationContext.Current;
      _authenticationManager.Authenticate(NoPolicies, request.Headers.To, ref request);
      var isAllowed = _authorizationManager.CheckAccess(operationContext, ref request);

      if (!isAllowed)
      {
        operationContext.Extensions.Add(new AccessDeniedGuard.Marker());
      }

      object responseProperty;
      operationContext.OutgoingMessageProperties.TryGetValue(HttpResponseMessageProperty.Name, out responseProperty);
      return new RequestOutcome { IsAllowed = isAllowed, ResponseProperty = responseProperty as HttpResponseMessageProperty };
    }

    public void BeforeSendReply(ref Message reply, object correlationState)
    {
      var outcome = correlationState as RequestOutcome;
      if (outcome == null || reply == null)
      {
        return;
      }

      if (!outcome.IsAllowed)
      {
        var refusal = outcome.ResponseProperty ?? new HttpResponseMessageProperty { StatusCode = HttpStatusCode.Unauthorized };
        refusal.SuppressEntityBody = true;
        reply = Message.CreateMessage(reply.Version, (string)null);
        reply.Properties[HttpResponseMessageProperty.Name] = refusal;
        return;
      }

      if (outcome.ResponseProperty == null)
      {
        return;
      }

      // Headers the managers set on success (e.g. Set-Cookie) go out with the operation's reply;
      // where Mono already copied the outgoing properties, the reply holds this same property.
      if (!reply.Properties.ContainsKey(HttpResponseMessageProperty.Name))
      {
        reply.Properties[HttpResponseMessageProperty.Name] = outcome.ResponseProperty;
      }
    }

    private class RequestOutcome
    {
      public bool IsAllowed { get; set; }
      public HttpResponseMessageProperty ResponseProperty { get; set; }
    }
  }
}
