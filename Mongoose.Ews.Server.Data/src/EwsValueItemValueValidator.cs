/*
 * Validate first clears every output, then rejects null, trims the text and parses it by the
 * requested type with invariant rules. It fills one As* property and NormalizedValue only when
 * parsing succeeds. The results live on the instance between calls, so each call overwrites the
 * previous one, and two callers sharing an instance would see each other's results.
 */
using System;
using System.Globalization;
using Ews.Common;
using SxL.Common;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// Checks a value given as text against a value item type. A successful Validate leaves the
    /// converted value in the matching As* property and the stored form in NormalizedValue; a
    /// failed one clears them.
    /// </summary>
    public class EwsValueItemValueValidator
    {
        /// <summary>
        /// Culture used to write and read numbers and booleans of value items.
        /// </summary>
        public static CultureInfo InvariantCulture => CultureInfo.InvariantCulture;

        /// <summary>
        /// ISO 8601 format of DateTime values, which hold UTC times: the clock time is written
        /// with Z whatever the value's Kind.
        /// </summary>
        public static string ValueItemDateFormat => "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffff'Z'";

        public string NormalizedValue { get; private set; }

        public bool? AsBoolean { get; private set; }

        public DateTime? AsDateTime { get; private set; }

        public double? AsDouble { get; private set; }

        public long? AsLong { get; private set; }

        public int? AsInteger { get; private set; }

        public TimeSpan? AsTimeSpan { get; private set; }

        public bool Validate(string value, EwsValueTypeEnum type)
        {
            // Cleared up front so that a failed or null input never leaves the previous call's
            // results behind.
            NormalizedValue = null;
            AsBoolean = null;
            AsDateTime = null;
            AsDouble = null;
            AsLong = null;
            AsInteger = null;
            AsTimeSpan = null;

            if (value == null)
                return false;
            var text = value.Trim();
            switch (type)
            {
                case EwsValueTypeEnum.String:
                    // Strings keep the untrimmed input; every other type is parsed from the
                    // trimmed text.
                    NormalizedValue = value;
                    return true;
                case EwsValueTypeEnum.Boolean:
                    {
                        // xs:boolean also allows 1 and 0.
                        bool result;
                        if (text == "1" || text == "0")
                            result = text == "1";
                        else if (!bool.TryParse(text, out result))
                            return false;
                        AsBoolean = result;
                        // Stored as True or False whatever the input was, e.g. ' 1 ' trims to 1
                        // and is stored as True.
                        NormalizedValue = result.ToString(InvariantCulture);
                        return true;
                    }
                case EwsValueTypeEnum.DateTime:
                    {
                        // Text without an offset is taken as UTC; text with one is converted, so
                        // 02:00+02:00 becomes 00:00 and is stored ending in 00:00:00.0000000Z.
                        if (!DateTime.TryParse(text, InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var result))
                            return false;
                        AsDateTime = result;
                        NormalizedValue = result.ToString(ValueItemDateFormat, InvariantCulture);
                        return true;
                    }
                case EwsValueTypeEnum.Double:
                    {
                        // Float allows a sign, a decimal point and an exponent but no thousands
                        // separators, so 1e3 is stored as 1000 and 1,000 fails.
                        if (!double.TryParse(text, NumberStyles.Float, InvariantCulture, out var result))
                            return false;
                        AsDouble = result;
                        NormalizedValue = result.ToString(InvariantCulture);
                        return true;
                    }
                case EwsValueTypeEnum.Long:
                    {
                        // Integer allows only a sign and surrounding spaces around the digits, so
                        // +007 is stored as 7, while 1.5 or a value beyond the long range fails.
                        if (!long.TryParse(text, NumberStyles.Integer, InvariantCulture, out var result))
                            return false;
                        AsLong = result;
                        NormalizedValue = result.ToString(InvariantCulture);
                        return true;
                    }
                case EwsValueTypeEnum.Integer:
                // Enum values are stored as their integer, so they share the int parse and fail
                // outside the int range.
                case EwsValueTypeEnum.Enum:
                    {
                        if (!int.TryParse(text, NumberStyles.Integer, InvariantCulture, out var result))
                            return false;
                        AsInteger = result;
                        NormalizedValue = result.ToString(InvariantCulture);
                        return true;
                    }
                case EwsValueTypeEnum.Duration:
                    {
                        // TryToTimeSpan fills this zero-initialised value through ref and reports
                        // success.
                        var result = new TimeSpan();
                        if (!text.TryToTimeSpan(ref result))
                            return false;
                        AsTimeSpan = result;
                        NormalizedValue = result.ToDuration();
                        return true;
                    }
            }
            // Any type without a case ends here as invalid, with all outputs still null.
            return false;
        }
    }
}
