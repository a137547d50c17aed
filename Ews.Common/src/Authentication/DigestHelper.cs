/*
 * Implements HTTP Digest authentication for both sides: the server builds challenges and checks
 * Authorization headers, and the client answers a parsed challenge. CreateDigestChallenge gets a
 * nonce from GenerateNonce, which records it as true in a shared cache tenant.
 * AuthenticateFromHeader later hashes the client's fields with CalculateDigestHash and calls
 * IsValidNonce, which turns that entry to false so a nonce passes only once. CalculateDigestHash
 * picks one of three hex hash helpers by algorithm and combines HA1, HA2 and the nonce fields.
 */
using Mongoose.Common;
using SxL.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ews.Common.Authentication
{
  public static class DigestHelper
  {
    /// <summary>
    /// Cache tenant holding issued nonces, shared by GenerateNonce and IsValidNonce.
    /// </summary>
    private const string DigestNonceTenant = "DigestNonces";

    public static string CreateDigestChallenge(HttpDigestHashAlgorithm hashAlgorithm, string realm, bool isNonceStale)
    {
      return CreateDigestChallenge(hashAlgorithm, realm, isNonceStale, true);
    }


    /// <summary>
    /// Builds the challenge value; pass includeAuthType false when the caller writes the Digest
    /// scheme name itself. Every call registers a fresh nonce, so no two challenges share one. For
    /// realm r, stale false and Sha256 it reads: Digest realm="r", nonce="...", opaque="...",
    /// stale=false, algorithm=SHA-256, qop="auth".
    /// </summary>
    public static string CreateDigestChallenge(HttpDigestHashAlgorithm hashAlgorithm, string realm, bool isNonceStale, bool includeAuthType)
    {
      var challengeValue = new StringBuilder();

      if (includeAuthType)
      {
        challengeValue.Append("Digest ");
      }

      challengeValue.Append("realm=\"");
      challengeValue.Append(realm);
      challengeValue.Append("\"");
      challengeValue.Append(", nonce=\"");
      challengeValue.Append(GenerateNonce());
      challengeValue.Append("\"");
      challengeValue.Append(", opaque=\"0000000000000000\"");
      challengeValue.Append(", stale=");
      // Under the digest standard, stale=true tells the client that only the nonce was rejected,
      // so it can resend with the new nonce.
      challengeValue.Append((isNonceStale ? "true" : "false"));
      challengeValue.Append(string.Format(", algorithm={0}", hashAlgorithm.ToHeaderStringValue()));
      challengeValue.Append(", qop=\"auth\"");

      return challengeValue.ToString();
    }


    /// <summary>
    /// Client side: answers a parsed challenge. The username is read from the challenge object, so
    /// the caller sets it there first. Nc and Opaque are echoed back, and a new cnonce is built
    /// from a GUID through AsNonceValue. The hash covers this uri and cnonce.
    /// </summary>
    public static string CreateDigestResponse(DigestHeaderInfo challenge, string password, string httpMethod, string uri)
    {
      var response = new DigestHeaderInfo
      {
        Username = challenge.Username,
        Realm = challenge.Realm,
        Algorithm = challenge.Algorithm,
        Nonce = challenge.Nonce,
        Cnonce = Guid.NewGuid().ToNormalizedGuid().AsNonceValue(),
        Nc = challenge.Nc,
        Opaque = challenge.Opaque,
        Qop = challenge.Qop,
        Uri = uri
      };
      response.Response = CalculateDigestHash(response, password, httpMethod);

      // qop and nc are written unquoted; the other string fields are quoted.
      return string.Format("Digest username=\"{0}\", realm=\"{1}\", nonce=\"{2}\", uri=\"{3}\", algorithm={4}, response=\"{5}\", qop={6}, nc={7}, cnonce=\"{8}\", opaque=\"{9}\"",
                           response.Username,
                           response.Realm,
                           response.Nonce,
                           response.Uri,
                           response.Algorithm.ToHeaderStringValue(),
                           response.Response,
                           response.Qop,
                           response.Nc,
                           response.Cnonce,
                           response.Opaque);
    }


    /// <summary>
    /// Parse can yield several header infos, and the first whose algorithm is allowed is used; if
    /// none qualifies, an empty AuthenticationResponse lets the caller challenge again. The
    /// callback maps a user name to (password, user id). An empty password leaves both flags false
    /// but still returns the name and id.
    /// </summary>
    public static AuthenticationResponse AuthenticateFromHeader(string headerValue, List<HttpDigestHashAlgorithm> allowedAlgorithms, string serverRealm, string httpMethod, Func<string, Tuple<string, string>> getPassowrdForUser)
    {
      Logger.LogDebug("Ews.Common", new object[] { headerValue, allowedAlgorithms, serverRealm, httpMethod });
      var isAuthenticated = false;
      var isStale = false;
      var headerInfos = DigestHeaderInfo.Parse(headerValue);
      var headerInfo = headerInfos.FirstOrDefault(x => allowedAlgorithms.Contains(x.Algorithm));

      //If the header is null or wants an unsupported algorithm, go round again
      if (headerInfo == null || !allowedAlgorithms.Contains(headerInfo.Algorithm))
      {
        return new AuthenticationResponse();
      }

      var authData = getPassowrdForUser.Invoke(headerInfo.Username);

      if (!string.IsNullOrEmpty(authData.Item1))
      {
        // The server's realm replaces the client's, so an answer computed for another realm fails
        // the comparison.
        headerInfo.Realm = serverRealm;
        var hash = CalculateDigestHash(headerInfo, authData.Item1, httpMethod);
        // IsValidNonce consumes the nonce whether or not the hash matched, so a replayed header
        // comes back stale.
        isStale = !IsValidNonce(headerInfo.Nonce);
        isAuthenticated = headerInfo.Response == hash && !isStale;//Authenticated only if all are true, else we tried Digest and failed, this is unauthenticated
      }

      return new AuthenticationResponse { IsAuthenticated = isAuthenticated, IsNonceStale = isStale, UserName = headerInfo.Username, UserId = authData.Item2 };
    }

    /// <summary>
    /// Calculates a digest hash as defined by the controlling HTTP RFC.
    /// </summary>
    /// <param name="header">The Authorization header from the client, parsed as a <see cref="DigestHeaderInfo"/></param>
    /// <param name="password">The password of the user attempting authentication.</param>
    /// <param name="httpMethod">The HTTP method to use.  Typically GET or POST.</param>
    /// <returns>The digest hash.</returns>
    public static string CalculateDigestHash(DigestHeaderInfo header, string password, string httpMethod)
    {
      Func<string, string> hashValue;
      bool addSessionValues;

      // Each plain and session pair shares a hash function; the session flag only changes HA1. A
      // value outside the six members throws.
      switch (header.Algorithm)
      {
        case HttpDigestHashAlgorithm.Md5:
        case HttpDigestHashAlgorithm.Md5Session:
          hashValue = HashMd5BinHex;
          addSessionValues = header.Algorithm == HttpDigestHashAlgorithm.Md5Session;
          break;
        case HttpDigestHashAlgorithm.Sha256:
        case HttpDigestHashAlgorithm.Sha256Session:
          hashValue = HashSha256BinHex;
          addSessionValues = header.Algorithm == HttpDigestHashAlgorithm.Sha256Session;
          break;
        case HttpDigestHashAlgorithm.Sha512:
        case HttpDigestHashAlgorithm.Sha512Session:
          hashValue = HashSha512256BinHex;
          addSessionValues = header.Algorithm == HttpDigestHashAlgorithm.Sha512Session;
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }

      // HA1 input is user:realm:password, e.g. alice:r:pw; HA2 hashes method:uri such as GET:/ews.
      var ha1ValueIsh = string.Format("{0}:{1}:{2}", header.Username, header.Realm, password);
      var ha1 = hashValue(ha1ValueIsh);
      var ha2 = hashValue(string.Format("{0}:{1}", httpMethod, header.Uri));

      if (addSessionValues)
      {
        // Session variants rehash HA1 as HA1:nonce:cnonce, so HA1 changes with each nonce and
        // cnonce pair.
        ha1ValueIsh = string.Format("{0}:{1}:{2}", ha1, header.Nonce, header.Cnonce);
        ha1 = hashValue(ha1ValueIsh);
      }

      // With qop the final input is HA1:nonce:nc:cnonce:qop:HA2, e.g. h1:n:1:c:auth:h2; without
      // it, HA1:nonce:HA2.
      var response = (header.Qop != null)
        ? string.Format("{0}:{1}:{2}:{3}:{4}:{5}", ha1, header.Nonce, header.Nc, header.Cnonce, header.Qop, ha2)
        : string.Format("{0}:{1}:{2}", ha1, header.Nonce, ha2);

      return hashValue(response);
    }


    /// <summary>
    /// MD5 yields 32 lowercase hex characters.
    /// </summary>
    public static string HashMd5BinHex(string value)
    {
      using (var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
        return HashBinHex(md5.ComputeHash, value);
    }


    public static string HashSha256BinHex(string value)
    {
      using (var sha256 = new System.Security.Cryptography.SHA256CryptoServiceProvider())
        return HashBinHex(sha256.ComputeHash, value);
    }


    public static string HashSha512256BinHex(string value)
    {
      // SHA-512/256, which the header value SHA-512-256 names: SHA-512 with its own initial values,
      // cut to 32 bytes. The framework has no such hash, so BouncyCastle's is used.
      return HashBinHex(bytes => Org.BouncyCastle.Security.DigestUtilities.CalculateDigest("SHA-512/256", bytes), value);
    }


    /// <summary>
    /// Shared by all three hash helpers: ASCII-encodes the value, hashes it and writes each byte as
    /// two lowercase hex digits, so 0x0A becomes 0a. ASCIIEncoding replaces non-ASCII characters
    /// with '?' before hashing.
    /// </summary>
    private static string HashBinHex(Func<byte[], byte[]> computeHash, string value)
    {
      var encoding = new ASCIIEncoding();
      var hashBytes = computeHash(encoding.GetBytes(value));
      var returnValue = new StringBuilder();
      foreach (var currentByte in hashBytes)
      {
        returnValue.Append(currentByte.ToString("x2"));
      }
      return returnValue.ToString();
    }


    /// <summary>
    /// Without a cache, the nonce is still returned but not recorded, and IsValidNonce then throws.
    /// </summary>
    public static string GenerateNonce()
    {
      var cache = MongooseObjectFactory.Current.GetInstance<ICache>();
      var nonce = Guid.NewGuid().ToNormalizedGuid();
      cache?.AddOrUpdateItem(true, nonce, DigestNonceTenant, 1);

      return nonce;
    }


    /// <returns>True if valid, false if previously used</returns>
    public static bool IsValidNonce(string nonce)
    {
      var cache = MongooseObjectFactory.Current.GetInstance<ICache>();

      if (cache == null)
      {
        throw new ApplicationException("Cannot validate nonce value because no cache is available.");
      }

      // () => false is passed as the fallback for a missing entry. A true entry is rewritten as
      // false, with 60 in place of 1, so checking the same nonce again returns false.
      var isValidNonce = cache.RetrieveItem(nonce, () => false, DigestNonceTenant, 1);
      if (isValidNonce)
      {
        cache.AddOrUpdateItem(false, nonce, DigestNonceTenant, 60);
      }
      return isValidNonce;
    }
  }
}
