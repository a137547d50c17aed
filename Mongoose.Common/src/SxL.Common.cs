/*
 * Small stateless helpers: a logger that turns each call into one line for
 * System.Diagnostics.Trace, a SHA-256 text hash, and extension methods for JSON, xsd:duration
 * text, guids, rounding and showing dates, and reading claims. Logger relies on ToJSON to render
 * any argument that is not a string or a primitive, so changing the JSON settings also changes
 * what the log shows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Newtonsoft.Json;

namespace SxL.Common
{
    /// <summary>
    /// The framework's logger. Entries go to the trace listeners, so a host chooses where they
    /// end up.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// All four log methods pass into Write and differ only in the level text; data may be
        /// empty.
        /// </summary>
        public static void LogDebug(string category, params object[] data) => Write("DEBUG", category, null, data);

        public static void LogInfo(string category, params object[] data) => Write("INFO", category, null, data);

        public static void LogError(string category, Exception exception, params object[] data) => Write("ERROR", category, exception, data);

        public static void LogError(string category, params object[] data) => Write("ERROR", category, null, data);

        /// <summary>
        /// Gives fractional milliseconds, and a negative value when end is before start.
        /// </summary>
        public static double ElapsedTimeInMsec(DateTime start, DateTime end) => (end - start).TotalMilliseconds;

        private static void Write(string level, string category, Exception exception, object[] data)
        {
            // Strings, nulls and primitives are written with the invariant culture, so 1.5 stays
            // "1.5" on any machine; anything else becomes JSON. Items are joined with " | ", e.g.
            // ("x", 3, null) gives "x | 3 | " because a null converts to empty text.
            var text = string.Join(" | ", (data ?? new object[0]).Select(d => d is string || d == null || d.GetType().IsPrimitive ? Convert.ToString(d, CultureInfo.InvariantCulture) : d.ToJSON()));
            // The line holds the local time in round-trip format, the level and the bracketed
            // category, then the text; the exception's full ToString, stack trace included,
            // follows after a space.
            Trace.WriteLine($"{DateTime.Now:O} {level} [{category}] {text}{(exception == null ? string.Empty : " " + exception)}");
        }
    }

    /// <summary>
    /// Marks a class whose properties are validated and configured as a nested object.
    /// </summary>
    public interface ITraversable
    {
    }

    public static class Crypto
    {
        /// <summary>A SHA-256 hash of the text, as hexadecimal.</summary>
        public static string CalculateHash(string value)
        {
            // A null value is hashed as empty text, so null and "" give the same 64 lowercase hex
            // characters.
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty)).Select(b => b.ToString("x2")));
        }
    }

    public static class ExtensionMethods
    {
        /// <summary>
        /// Reference loops are skipped instead of throwing, which matters for objects with parent
        /// links; a null value gives null rather than the text "null".
        /// </summary>
        public static string ToJSON(this object value) => value == null ? null : JsonConvert.SerializeObject(value, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });

        /// <summary>Converts an xsd:duration such as "PT30M"; throws on bad text.</summary>
        public static TimeSpan ToTimeSpan(this string duration) => XmlConvert.ToTimeSpan(duration);

        /// <summary>
        /// On invalid text timeSpan keeps the value it came in with, and every exception becomes
        /// false.
        /// </summary>
        public static bool TryToTimeSpan(this string duration, ref TimeSpan timeSpan)
        {
            try
            {
                timeSpan = XmlConvert.ToTimeSpan(duration);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The xsd:duration text of a time span.</summary>
        public static string ToDuration(this TimeSpan timeSpan) => XmlConvert.ToString(timeSpan);

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens or braces.
        /// </summary>
        public static string ToNormalizedGuid(this Guid guid) => guid.ToString("N");

        public static DateTime RoundToHour(this DateTime dateTime)
        {
            var hour = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, 0, 0, dateTime.Kind);
            // Rounds half up at the half hour: 10:29:59 gives 10:00 and 10:30 gives 11:00. Seconds
            // are dropped, Kind is kept, and 23:30 moves on to the next day through AddHours.
            return dateTime.Minute >= 30 ? hour.AddHours(1) : hour;
        }

        public static string ToLocalShortDateLongTime(this DateTime dateTime)
        {
            // Only Utc values are converted; Local and Unspecified values are shown as they are,
            // in the current culture's short date and long time patterns.
            var local = dateTime.Kind == DateTimeKind.Utc ? dateTime.ToLocalTime() : dateTime;
            return $"{local.ToShortDateString()} {local.ToLongTimeString()}";
        }

        /// <summary>"BasicExchangeProfile" becomes "Basic Exchange Profile".</summary>
        public static string SplitPascalCase(this string value) => value == null ? null : Regex.Replace(value, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");

        /// <summary>
        /// Null claims give null instead of throwing; the first claim with an exactly matching type
        /// wins.
        /// </summary>
        public static string GetClaimValue(this IEnumerable<Claim> claims, string claimType) => claims?.FirstOrDefault(c => c.Type == claimType)?.Value;
    }
}
