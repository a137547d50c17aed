/*
 * Named, typed data value stored as a string, with writeability, forceability, state, unit and an
 * optional enum link. Type decides both the CLR type that GetTypeOfValue reports and how GetValue
 * parses Value, so the two switches must be kept in step when a value type is added.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Ews.Common;
using SxL.Common;

namespace Mongoose.Ews.Server.Data
{
    public class EwsValueItem : EwsCommonDataItem<int>, INamedEwsCommonDataModelItem, IDescription
    {
        #region Construction

        /// <summary>
        /// New items default to a read-only string value.
        /// </summary>
        public EwsValueItem()
        {
            Type = EwsValueTypeEnum.String;
            Writeable = EwsValueWriteableEnum.ReadOnly;
        } 
        #endregion

        [Required, MaxLength(255)]
        public string Name { get; set; }

        [MaxLength(1023)]
        public string Description { get; set; }

        [Required]
        public EwsValueTypeEnum Type { get; set; }

        public string Value { get; set; }

        [Required]
        public EwsValueWriteableEnum Writeable { get; set; }

        [Required]
        public EwsValueForceableEnum Forceable { get; set; }

        [Required]
        public EwsValueStateEnum State { get; set; }

        [MaxLength(100)]
        public string Unit { get; set; }

        public virtual EwsEnumItem Enum { get; set; }

        public DateTime? LastModified { get; set; }

        /// <summary>
        /// Enum values are reported as int, matching how GetValue parses them; a type with no case
        /// here throws NotImplementedException.
        /// </summary>
        public Type GetTypeOfValue()
        {
            switch (Type)
            {
                case EwsValueTypeEnum.Boolean:
                    return typeof(bool);
                case EwsValueTypeEnum.DateTime:
                    return typeof(DateTime);
                case EwsValueTypeEnum.Double:
                    return typeof(double);
                case EwsValueTypeEnum.Integer:
                case EwsValueTypeEnum.Enum:
                    return typeof(int);
                case EwsValueTypeEnum.Long:
                    return typeof(long);
                case EwsValueTypeEnum.String:
                    return typeof(string);
                case EwsValueTypeEnum.Duration:
                    return typeof(TimeSpan);
            }
            throw new NotImplementedException($"Unhandled {nameof(EwsValueTypeEnum)} enumeration in {nameof(EwsValueItem)}.{nameof(GetTypeOfValue)}");
        }

        /// <summary>
        /// Bad text in the numeric, date and boolean cases returns a fallback instead of throwing;
        /// an unparsable Integer such as "abc" yields 0. Numeric and date parsing use the current
        /// culture, so whether "1,5" parses as a Double depends on the machine.
        /// </summary>
        public object GetValue()
        {
            switch (Type)
            {
                case EwsValueTypeEnum.String:
                    return Value;
                case EwsValueTypeEnum.Integer:
                case EwsValueTypeEnum.Enum:
                    return int.TryParse(Value, out int intValue) ? intValue : 0;
                case EwsValueTypeEnum.Long:
                    return long.TryParse(Value, out long longValue) ? longValue : 0L;
                case EwsValueTypeEnum.Double:
                    return double.TryParse(Value, out double doubleValue) ? doubleValue : 0f;
                case EwsValueTypeEnum.DateTime:
                    // Text without a zone is read as UTC; on failure, the default DateTime
                    // converted by ToUniversalTime is returned.
                    return DateTime.TryParse(Value, null, DateTimeStyles.AssumeUniversal, out DateTime dateValue) ? dateValue : default(DateTime).ToUniversalTime();
                case EwsValueTypeEnum.Boolean:
                    {
                        // Accepts "true" or "false" in any case, then integers: "1" is true, "0"
                        // or "2" is false, and anything else is false.
                        if (bool.TryParse(Value, out bool boolValue))
                            return boolValue;
                        if (int.TryParse(Value, out int optionValue))
                            return optionValue == 1;
                        return false;
                    }
                case EwsValueTypeEnum.Duration:
                    {
                        // Starts from a zero TimeSpan, which is returned unless TryToTimeSpan
                        // writes a parsed value into it.
                        var duration = new TimeSpan();
                        Value.TryToTimeSpan(ref duration);
                        return duration;
                    }
            }
            throw new NotImplementedException($"Unhandled {nameof(EwsValueTypeEnum)} enumeration in {nameof(EwsValueItem)}.{nameof(GetValue)}");
        }

        public override EwsDataModelTypeEnum DataModelType => EwsDataModelTypeEnum.ValueItem;

        /// <summary>
        /// Displays the item by its Name.
        /// </summary>
        public override string ToString() => Name;
    }
}
