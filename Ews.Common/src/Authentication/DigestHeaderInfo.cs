/*
 * Splits a Digest WWW-Authenticate or Authorization header value into one DigestHeaderInfo per
 * "Digest" scheme token and fills its fields from the name=value pairs that follow. Parse walks
 * the string with a single position index, and ReadValue advances that index past each value. A
 * token with no "=" after it starts a new entry. Pairs that follow a token of another scheme are
 * dropped until the next "Digest".
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Ews.Common.Authentication
{
  /// <summary>
  /// The fields of one Digest challenge (WWW-Authenticate) or answer (Authorization).
  /// </summary>
  public class DigestHeaderInfo
  {
    public string Username { get; set; }
    public string Realm { get; set; }
    public string Nonce { get; set; }
    public string Cnonce { get; set; }
    public string Nc { get; set; }
    public string Opaque { get; set; }
    public string Qop { get; set; }
    public string Uri { get; set; }
    public string Response { get; set; }
    public HttpDigestHashAlgorithm Algorithm { get; set; }

    /// <summary>
    /// Reads every Digest entry of a header value ("Digest k=v, k=\"v\", ..., Digest ..."); entries
    /// of other schemes and unknown parameters are skipped, a null or empty value gives none.
    /// </summary>
    public static IEnumerable<DigestHeaderInfo> Parse(string headerValue)
    {
      var entries = new List<DigestHeaderInfo>();
      if (string.IsNullOrEmpty(headerValue))
      {
        return entries;
      }

      // Stays null until the first "Digest" token, so pairs in "Basic realm=x" are not stored
      // anywhere.
      DigestHeaderInfo current = null;
      var position = 0;
      while (position < headerValue.Length)
      {
        // Commas and whitespace between pairs are skipped, so "a=1,b=2" and "a=1 , b=2" read the
        // same.
        while (position < headerValue.Length && (char.IsWhiteSpace(headerValue[position]) || headerValue[position] == ','))
        {
          position++;
        }

        var start = position;
        while (position < headerValue.Length && !char.IsWhiteSpace(headerValue[position]) && headerValue[position] != '=' && headerValue[position] != ',')
        {
          position++;
        }
        var token = headerValue.Substring(start, position - start);

        while (position < headerValue.Length && char.IsWhiteSpace(headerValue[position]))
        {
          position++;
        }

        // A lone "=" gives an empty token, whose value is read and then discarded by SetParameter.
        // Either way position moves forward, so the loop ends.
        if (position < headerValue.Length && headerValue[position] == '=')
        {
          position++;
          var value = ReadValue(headerValue, ref position);
          // A repeated parameter overwrites the earlier value in the same entry.
          current?.SetParameter(token, value);
        }
        else if (token.Length > 0)
        {
          // A token without "=" starts the next challenge or credentials of that scheme.
          current = string.Equals(token, "Digest", StringComparison.OrdinalIgnoreCase) ? new DigestHeaderInfo() : null;
          if (current != null)
          {
            entries.Add(current);
          }
        }
      }

      return entries;
    }


    private static string ReadValue(string headerValue, ref int position)
    {
      while (position < headerValue.Length && char.IsWhiteSpace(headerValue[position]))
      {
        position++;
      }

      var value = new StringBuilder();
      if (position < headerValue.Length && headerValue[position] == '"')
      {
        position++;
        while (position < headerValue.Length && headerValue[position] != '"')
        {
          // A backslash makes the next character literal: "a\"b" yields a"b.
          if (headerValue[position] == '\\' && position + 1 < headerValue.Length)
          {
            position++;
          }
          value.Append(headerValue[position]);
          position++;
        }
        // Steps past the closing quote; ReadValue leaves any text before the next comma for Parse
        // to read as a token.
        position++;
        return value.ToString();
      }

      // An unquoted value runs to the next comma and is trimmed. In "nc=1 Digest" the value is "1
      // Digest", so a following scheme must be comma-separated.
      while (position < headerValue.Length && headerValue[position] != ',')
      {
        value.Append(headerValue[position]);
        position++;
      }
      return value.ToString().Trim();
    }


    private void SetParameter(string name, string value)
    {
      // Parameter names match case-insensitively, and unknown names are ignored.
      switch (name.ToLowerInvariant())
      {
        case "username":
          Username = value;
          break;
        case "realm":
          Realm = value;
          break;
        case "nonce":
          Nonce = value;
          break;
        case "cnonce":
          Cnonce = value;
          break;
        case "nc":
          Nc = value;
          break;
        case "opaque":
          Opaque = value;
          break;
        case "qop":
          Qop = value;
          break;
        case "uri":
          Uri = value;
          break;
        case "response":
          Response = value;
          break;
        case "algorithm":
          Algorithm = value.FromHeaderStringValue();
          break;
      }
    }
  }
}
