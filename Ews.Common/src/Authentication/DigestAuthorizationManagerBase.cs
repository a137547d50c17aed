using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Claims;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using SxL.Common;

namespace Ews.Common.Authentication
{
  /// <summary>
  /// Grants access to requests the authentication manager authenticated, installing their
  /// principal; refuses the others with 401 and one Digest challenge per allowed algorithm.
  /// </summary>
  public abstract class DigestAuthorizationManagerBase : ServiceAuthorizationManager
  {
    protected abstract List<HttpDigestHashAlgorithm> HashAlgorithms { get; }

    protected abstract string Realm { get; }

    protected abstract bool AllowCookies { get; }

    protected abstract string AuthCookieName { get; }

    /// <summary>
    /// On success the principal (Name and NameIdentifier claims) becomes Thread.CurrentPrincipal
    /// and, with cookies allowed, a new auth cookie is sent with the reply.
    /// </summary>
    public override bool CheckAccess(OperationContext operationContext, ref Message message)
    {
      object property;
      var authentication = (message.Properties.TryGetValue(DigestAuthenticationManagerBase.AuthenticationResponsePropertyName, out property) ? property as AuthenticationResponse : null)
                           ?? new AuthenticationResponse();
      var httpResponse = GetHttpResponseProperty(operationContext);

      if (authentication.IsAuthenticated)
      {
        var identity = new ClaimsIdentity(new List<Claim>
        {
          new Claim(ClaimTypes.Name, authentication.UserName),
          new Claim(ClaimTypes.NameIdentifier, authentication.UserId ?? string.Empty)
        }, "Digest");
        Thread.CurrentPrincipal = new ClaimsPrincipal(identity);

        if (AllowCookies)
        {
          var cookie = GenerateAuthCookie(authentication.UserName, operationContext);
          httpResponse.Headers.Add(HttpResponseHeader.SetCookie, string.Format("{0}={1}", AuthCookieName, cookie.CookieId));
        }
        return true;
      }

      httpResponse.StatusCode = HttpStatusCode.Unauthorized;
      foreach (var hashAlgorithm in HashAlgorithms)
      {
        httpResponse.Headers.Add(HttpResponseHeader.WwwAuthenticate, DigestHelper.CreateDigestChallenge(hashAlgorithm, Realm, authentication.IsNonceStale));
      }
      return false;
    }


    /// <summary>
    /// A new cookie for the user with a fresh id, valid from the requesting client's address.
    /// </summary>
    protected virtual AuthCookie GenerateAuthCookie(string userName, OperationContext operationContext)
    {
      return new AuthCookie
      {
        CookieId = Guid.NewGuid().ToNormalizedGuid(),
        UserName = userName,
        ClientIp = operationContext.GetClientIp()
      };
    }


    private static HttpResponseMessageProperty GetHttpResponseProperty(OperationContext operationContext)
    {
      object property;
      var httpResponse = operationContext.OutgoingMessageProperties.TryGetValue(HttpResponseMessageProperty.Name, out property) ? property as HttpResponseMessageProperty : null;
      if (httpResponse == null)
      {
        httpResponse = new HttpResponseMessageProperty();
        operationContext.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = httpResponse;
      }
      return httpResponse;
    }
  }
}
