using Mongoose.Common.Attributes;
using System.Collections.Generic;
using System.Linq;

namespace Mongoose.Configuration
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Builds the visibility rules described by a set of VisibleWhen attributes.
        /// </summary>
        /// <param name="visibleWhenAttributes">The attributes describing when a property is visible.</param>
        /// <returns>The visibility rules, or null if there are no attributes.</returns>
        public static Visibility ToVisibility(this IEnumerable<VisibleWhenAttribute> visibleWhenAttributes)
        {
            // Returning null rather than an empty object lets the stored visibility stay empty for
            // properties without conditions.
            if (!visibleWhenAttributes.Any())
            {
                return null;
            }

            var visibility = new Visibility();
            foreach (var visibleWhen in visibleWhenAttributes)
            {
                visibility.VisibleProperties.Add(new VisibleProperty { PropertyName = visibleWhen.PropertyName, VisibleValues = visibleWhen.VisibleValues });
            }

            return visibility;
        }
    }
}
