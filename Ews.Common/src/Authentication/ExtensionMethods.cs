/*
 * Extension helpers for the digest code and WCF services: they convert HttpDigestHashAlgorithm to
 * and from its header token, turn a string into an unpadded Base64 nonce, and read the caller's
 * address from an OperationContext.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Text;

namespace Ews.Common.Authentication
{
  public static class ExtensionMethods
  {
    /// <summary>
    /// Tokens are case-sensitive as written, and Sha512 maps to SHA-512-256. Values outside the
    /// enum throw.
    /// </summary>
    public static string ToHeaderStringValue(this HttpDigestHashAlgorithm hashAlgorithm)
    {
      switch (hashAlgorithm)
      {
        case HttpDigestHashAlgorithm.Md5:
          return "MD5";
        case HttpDigestHashAlgorithm.Md5Session:
          return "MD5-sess";
        case HttpDigestHashAlgorithm.Sha256:
          return "SHA-256";
        case HttpDigestHashAlgorithm.Sha256Session:
          return "SHA-256-sess";
        case HttpDigestHashAlgorithm.Sha512:
          return "SHA-512-256";
        case HttpDigestHashAlgorithm.Sha512Session:
          return "SHA-512-256-sess";
        default:
          throw new ArgumentOutOfRangeException("hashAlgorithm", hashAlgorithm, null);
      }
    }


    /// <summary>
    /// Reverses ToHeaderStringValue by exact, case-sensitive match over every enum value. Any
    /// unmatched string, including null or "md5", yields Md5.
    /// </summary>
    public static HttpDigestHashAlgorithm FromHeaderStringValue(this string value)
    {
      foreach (var hashAlgorithmValue in Enum.GetValues(typeof(HttpDigestHashAlgorithm)).OfType<HttpDigestHashAlgorithm>())
      {
        if (hashAlgorithmValue.ToHeaderStringValue() == value)
        {
          return hashAlgorithmValue;
        }
      }

      //for unit tests where no algorithm is specified.
      return HttpDigestHashAlgorithm.Md5;
    }


    /// <summary>
    /// Base64 of the ASCII bytes with trailing '=' removed, e.g. "ab" encodes to YWI= and returns
    /// YWI.
    /// </summary>
    public static string AsNonceValue(this string value)
    {
      var encoding = new ASCIIEncoding();
      var bytes = encoding.GetBytes(value);
      return Convert.ToBase64String(bytes).TrimEnd('=');
    }

    /// <summary>
    /// Returns address:port; if the message lacks the remote endpoint property, the cast yields
    /// null and the read throws.
    /// </summary>
    public static string GetClientIpAndPort(this OperationContext operationContext)
    {
      RemoteEndpointMessageProperty endpointProperty = operationContext.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
      return $"{endpointProperty.Address}:{endpointProperty.Port}";
    }
    public static string GetClientIp(this OperationContext operationContext)
    {
      RemoteEndpointMessageProperty endpointProperty = operationContext.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
      return $"{endpointProperty.Address}";
    }

  }
}
