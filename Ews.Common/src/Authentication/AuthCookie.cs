using System;

namespace Ews.Common.Authentication
{
  /// <summary>
  /// A single-use login cookie, kept in the cache under CookieId and valid only from ClientIp.
  /// </summary>
  [Serializable]
  public class AuthCookie
  {
    public string CookieId { get; set; }

    public string UserName { get; set; }

    public string UserId { get; set; }

    public string ClientIp { get; set; }
  }
}
