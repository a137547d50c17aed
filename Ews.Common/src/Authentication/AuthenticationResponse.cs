namespace Ews.Common.Authentication
{
  /// <summary>
  /// Outcome of a digest or cookie authentication; a new instance means "not authenticated".
  /// </summary>
  public class AuthenticationResponse
  {
    public bool IsAuthenticated { get; set; }

    /// <summary>
    /// The nonce (or cookie) was already used or is unknown, so the client is challenged again
    /// with stale=true.
    /// </summary>
    public bool IsNonceStale { get; set; }

    public string UserName { get; set; }

    public string UserId { get; set; }
  }
}
