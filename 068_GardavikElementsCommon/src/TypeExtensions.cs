/*
 * Classifies reflection types by kind. The numeric and simple checks first strip a Nullable<T>
 * wrapper. Two helpers add or strip that wrapper, and a last one searches a type, its base classes
 * and all its interfaces for a constructed form of an open generic definition.
 */
using System;

namespace Gardavik.Elements.Common
{
    public static class TypeExtensions
    {
        /// <summary>
        /// True for the numeric primitive types and decimal, also when wrapped in Nullable.
        /// </summary>
        public static bool IsNumeric(this Type type)
        {
            if (type == null)
            {
                return false;
            }
            // GetUnderlyingType gives null for anything that is not Nullable<T>, so int? becomes
            // int and int stays int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Enums must be rejected first, because Type.GetTypeCode of an enum returns the code
            // of its underlying integer type, which would match below.
            if (type.IsEnum)
            {
                return false;
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        public static Type GetNullableVersion(this Type type)
        {
            // Only a value type that is not yet nullable gets wrapped: int gives int?, while int?
            // and reference types such as string come back unchanged.
            return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? typeof(Nullable<>).MakeGenericType(type) : type;
        }

        public static bool TryUnwrapNullableType(this Type type, out Type underlyingType)
        {
            underlyingType = Nullable.GetUnderlyingType(type);
            return underlyingType != null;
        }

        public static Type GetNonNullableVersion(this Type type)
        {
            return Nullable.GetUnderlyingType(type) ?? type;
        }

        /// <summary>
        /// True for primitives, enums, string, decimal, date and time types and Guid, also when wrapped in Nullable.
        /// </summary>
        public static bool IsSimple(this Type type)
        {
            type = type.GetNonNullableVersion();
            // IsPrimitive covers bool, char, the integer types, float and double, but not decimal
            // or the other structs listed here.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        public static bool InheritsOrImplementsGenericType(this Type type, Type genericTypeDefinition)
        {
            // The class chain matches List<int> against typeof(List<>). The interface pass then
            // matches an implemented or inherited interface, such as IEnumerable<int> against
            // typeof(IEnumerable<>), since GetInterfaces lists all of them.
            for (var t = type; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == genericTypeDefinition)
                {
                    return true;
                }
            }
            foreach (var i in type.GetInterfaces())
            {
                if (i.IsGenericType && i.GetGenericTypeDefinition() == genericTypeDefinition)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
