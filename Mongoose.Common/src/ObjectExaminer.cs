using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Mongoose.Common
{
    [Flags]
    public enum BaseTypes
    {
        None = 0,
        Primitive = 1,
        Array = 2,
        Collection = 4
    }

    /// <summary>
    /// Reflection helpers used to read, write and convert configured member values.
    /// </summary>
    public static class ObjectExaminer
    {
        public static void SetObjectMemberValue(object target, PropertyInfo property, object value) => property.SetValue(target, value);

        public static object GetObjectMemberValue(object target, PropertyInfo property) => property.GetValue(target);

        /// <summary>
        /// True for types stored as one value: primitives, strings, enums, decimals, dates, time
        /// spans, guids, and nullables of these.
        /// </summary>
        public static bool IsValueType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                   || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        public static bool TypeIsA(Type type, BaseTypes kinds)
        {
            if (kinds.HasFlag(BaseTypes.Primitive) && IsValueType(type))
                return true;
            if (kinds.HasFlag(BaseTypes.Array) && type.IsArray)
                return true;
            return kinds.HasFlag(BaseTypes.Collection) && type.IsGenericType && typeof(IEnumerable).IsAssignableFrom(type);
        }

        /// <summary>
        /// Converts stored text into the target type; empty text gives null for nullable and
        /// reference types.
        /// </summary>
        public static object BoxValueIntoType(string value, Type targetType)
        {
            var underlying = Nullable.GetUnderlyingType(targetType);
            if (string.IsNullOrEmpty(value) && targetType != typeof(string))
                return underlying != null || !targetType.IsValueType ? null : Activator.CreateInstance(targetType);
            var type = underlying ?? targetType;
            if (type == typeof(string))
                return value;
            if (type.IsEnum)
                return Enum.Parse(type, value, true);
            if (type == typeof(TimeSpan))
                return TimeSpan.Parse(value, CultureInfo.InvariantCulture);
            if (type == typeof(Guid))
                return Guid.Parse(value);
            if (type == typeof(DateTime))
                return DateTime.Parse(value, CultureInfo.InvariantCulture);
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }
    }

    /// <summary>
    /// Creates objects from an assembly file name and a class name, as stored in configurations.
    /// </summary>
    public static class ActivatorHelper
    {
        public static T ActivateObject<T>(string assemblyFile, string className, out Type concreteType, params object[] constructorArguments)
        {
            concreteType = ExtractTypeOfObject(assemblyFile, className);
            return (T)Activator.CreateInstance(concreteType, constructorArguments);
        }

        /// <summary>
        /// Looks in the loaded assemblies first, then loads the file from the application folder.
        /// </summary>
        public static Type ExtractTypeOfObject(string assemblyFile, string className)
        {
            Type type;
            if (string.IsNullOrEmpty(assemblyFile))
            {
                type = Type.GetType(className) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
            }
            else
            {
                var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && string.Equals(a.ManifestModule.Name, assemblyFile, StringComparison.OrdinalIgnoreCase))
                               ?? Assembly.LoadFrom(Path.IsPathRooted(assemblyFile) ? assemblyFile : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyFile));
                type = assembly.GetType(className);
            }
            if (type == null)
                throw new TypeLoadException($"The type {className} was not found in '{assemblyFile}'.");
            return type;
        }
    }
}
