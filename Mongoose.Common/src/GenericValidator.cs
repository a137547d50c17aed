using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Mongoose.Common.Attributes;
using SxL.Common;

namespace Mongoose.Common
{
    /// <summary>
    /// Validates an object with its data annotations and <see cref="IValidatableObject"/>, then
    /// walks into its <see cref="ITraversable"/> members and collections.
    /// </summary>
    public static class GenericValidator
    {
        public static List<Prompt> ValidateItem(object item)
        {
            var prompts = new List<Prompt>();
            ValidateItem(item, prompts, new HashSet<object>());
            return prompts;
        }

        private static void ValidateItem(object item, List<Prompt> prompts, HashSet<object> visited)
        {
            if (item == null || !visited.Add(item))
                return;
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(item, new ValidationContext(item), results, true);
            // TryValidateObject skips IValidatableObject when a property fails, yet its own rules
            // are wanted either way; when it did run them, the results are exactly theirs.
            if (results.Count > 0 && item is IValidatableObject validatable)
            {
                var own = validatable.Validate(new ValidationContext(item))?.ToList() ?? new List<ValidationResult>();
                if (!own.Select(r => r.ErrorMessage).SequenceEqual(results.Select(r => r.ErrorMessage)))
                    results.AddRange(own);
            }
            prompts.AddRange(results.Select(r => new Prompt { Message = r.ErrorMessage, Severity = PromptSeverity.Error }));

            // Only properties that can hold an ITraversable or a collection are read, so no other
            // getter (e.g. one that connects somewhere) runs during validation.
            foreach (var property in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && !p.PropertyType.IsValueType && p.PropertyType != typeof(string)))
            {
                var attributes = property.GetCustomAttributes(true);
                if (attributes.Any(a => a is NotTraverseableAttribute || a is ConfigurationIgnoreAttribute))
                    continue;
                var value = property.GetValue(item);
                if (value is string)
                    continue;
                var collectionLength = attributes.OfType<CollectionLengthAttribute>().FirstOrDefault();
                if (value is IEnumerable collection)
                {
                    var members = collection.Cast<object>().ToList();
                    if (collectionLength != null && members.Count < collectionLength.MinLength)
                        prompts.Add(new Prompt { Message = $"{property.Name} must hold at least {collectionLength.MinLength} member(s).", Severity = PromptSeverity.Error });
                    foreach (var member in members.Where(m => m is ITraversable))
                        ValidateItem(member, prompts, visited);
                }
                else if (value is ITraversable)
                {
                    ValidateItem(value, prompts, visited);
                }
                else if (value == null && collectionLength != null && collectionLength.MinLength > 0)
                {
                    prompts.Add(new Prompt { Message = $"{property.Name} must hold at least {collectionLength.MinLength} member(s).", Severity = PromptSeverity.Error });
                }
            }
        }

        /// <summary>Throws when the value is not a defined member of its enum.</summary>
        public static void AssertIsValidEnum<TEnum>(TEnum value) where TEnum : struct
        {
            if (!Enum.IsDefined(typeof(TEnum), value))
                throw new ArgumentOutOfRangeException(nameof(value), value, $"{value} is not a valid {typeof(TEnum).Name}.");
        }
    }

    public static class ExtensionMethods
    {
        public static Prompt ToPrompt(this Exception exception, PromptSeverity severity = PromptSeverity.Error) =>
            new Prompt { Message = exception.Message, Severity = severity };

        /// <summary>
        /// Validates a processor and hands the prompts to its OnValidateInstanceCompleted hook.
        /// </summary>
        public static List<Prompt> ValidateInstance(this IProcessor processor) =>
            processor.OnValidateInstanceCompleted(GenericValidator.ValidateItem(processor));
    }
}
