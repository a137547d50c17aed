using System;
using System.Collections.Generic;
using System.Linq;

namespace Mongoose.Common.Attributes
{
    /// <summary>The property is not a configuration parameter.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigurationIgnoreAttribute : Attribute
    {
    }

    /// <summary>Default name and description of a configurable class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationDefaultsAttribute : Attribute
    {
        public ConfigurationDefaultsAttribute(string defaultName, string defaultDescription)
        {
            DefaultName = defaultName;
            DefaultDescription = defaultDescription;
        }

        public string DefaultName { get; }
        public string DefaultDescription { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    /// <summary>The property is shown only while another property has one of the values.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class VisibleWhenAttribute : Attribute
    {
        public VisibleWhenAttribute(string propertyName, params string[] values)
        {
            PropertyName = propertyName;
            VisibleValues = values?.ToList() ?? new List<string>();
        }

        public string PropertyName { get; }
        public List<string> VisibleValues { get; }
    }

    /// <summary>The parameter's value is stored encrypted.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EncryptedStringAttribute : Attribute
    {
    }

    /// <summary>A collection must hold at least <see cref="MinLength"/> members.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CollectionLengthAttribute : Attribute
    {
        public CollectionLengthAttribute(int minLength)
        {
            MinLength = minLength;
        }

        public int MinLength { get; }
        /// <summary>Read by the configuration, where null stands for no upper limit; no caller sets one.</summary>
        public int? MaxLength { get; }
    }

    /// <summary>The string parameter gets a random default value.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RandomStringDefaultValueAttribute : Attribute
    {
    }

    /// <summary>A list of data points that must hold an entry for each of <see cref="Names"/>.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredDataPointListAttribute : Attribute
    {
        public RequiredDataPointListAttribute(string childProperty, params string[] names)
        {
            ChildProperty = childProperty;
            Names = names ?? new string[0];
        }

        public string ChildProperty { get; }
        public int MinLength => Names.Count();
        public IEnumerable<string> Names { get; }
    }

    /// <summary>The validator and the configuration do not walk into this property.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotTraverseableAttribute : Attribute
    {
    }
}
