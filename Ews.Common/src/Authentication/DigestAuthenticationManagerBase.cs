using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Policy;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Ews.Common.Authentication
{
  /// <summary>
  /// Authenticates each request from its auth cookie (when cookies are allowed) or its Digest
  /// Authorization header, and leaves the outcome in the message properties for
  /// DigestAuthorizationManagerBase.CheckAccess.
  /// </summary>
  public abstract class DigestAuthenticationManagerBase : ServiceAuthenticationManager
  {
    /// <summary>
    /// Message property that carries the AuthenticationResponse to the authorization manager.
    /// </summary>
    internal const string AuthenticationResponsePropertyName = "Ews.Common.Authentication.AuthenticationResponse";

    protected abstract List<HttpDigestHashAlgorithm> HashAlgorithms { get; }

    protected abstract string Realm { get; }

    protected abstract bool AllowCookies { get; }

    protected abstract string AuthCookieName { get; }

    protected abstract AuthenticationResponse AuthenticateFromCookie(string cookieHeaderValue);

    /// <summary>
    /// Returns (password, user id) of the user, or nulls when there is no such user.
    /// </summary>
    protected abstract Tuple<string, string> GetPassword(string userName);

    /// <summary>
    /// A cookie that authenticates spares the nonce; otherwise the Authorization header decides.
    /// </summary>
    public override ReadOnlyCollection<IAuthorizationPolicy> Authenticate(ReadOnlyCollection<IAuthorizationPolicy> authPolicy, Uri listenUri, ref Message message)
    {
      var response = new AuthenticationResponse();
      object property;
      var httpRequest = message.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property) ? property as HttpRequestMessageProperty : null;

      if (httpRequest != null)
      {
        if (AllowCookies)
        {
          var cookieValue = GetCookieValue(httpRequest.Headers[HttpRequestHeader.Cookie], AuthCookieName);
          if (!string.IsNullOrEmpty(cookieValue))
          {
            response = AuthenticateFromCookie(cookieValue);
          }
        }

        var authorization = httpRequest.Headers[HttpRequestHeader.Authorization];
        if (!response.IsAuthenticated && !string.IsNullOrEmpty(authorization))
        {
          response = DigestHelper.AuthenticateFromHeader(authorization, HashAlgorithms, Realm, httpRequest.Method, GetPassword);
        }
      }

      message.Properties[AuthenticationResponsePropertyName] = response;
      return authPolicy;
    }


    /// <summary>
    /// The value of the named cookie in a Cookie header ("a=1; b=2"), or null.
    /// </summary>
    private static string GetCookieValue(string cookieHeader, string cookieName)
    {
      if (string.IsNullOrEmpty(cookieHeader))
      {
        return null;
      }

      foreach (var cookie in cookieHeader.Split(';'))
      {
        var separator = cookie.IndexOf('=');
        if (separator > 0 && cookie.Substring(0, separator).Trim() == cookieName)
        {
          return cookie.Substring(separator + 1).Trim();
        }
      }
      return null;
    }
  }
}
