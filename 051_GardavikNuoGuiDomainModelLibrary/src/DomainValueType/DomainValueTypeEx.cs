using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Validation;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library.DomainValueType
{
    public static class DomainValueTypeExtensions
    {
        public static Dictionary<double, TValue> ToDoubleKeys<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
            where TKey : IDomainValueType<Double>
        {
            if (dictionary == null) throw new ArgumentNullException("dictionary");
            // Keys become their wrapped doubles, so ToDictionary throws if two distinct key
            // objects wrap the same number, for example both holding 1.0.
            return dictionary.ToDictionary(x => x.Key.Value, x => x.Value);
        }

        public static TDomainValue ToDomainValue<TDomainValue>(this double value)
            where TDomainValue : IDomainValueType<double>
        {
            // Without a converter registered for TDomainValue, TypeDescriptor falls back to the
            // base TypeConverter, which cannot convert a double, so ConvertFrom throws.
            var valueTypeConverter = TypeDescriptor.GetConverter(typeof(TDomainValue));
            return (TDomainValue)valueTypeConverter.ConvertFrom(value);
        }

        public static bool IsDomainValueType(this Type type)
        {
            var domainValueType = typeof(IDomainValueType<>);
            // The first test matches the open interface itself, such as IDomainValueType<double>;
            // the second matches classes that implement it.
            var isDomainValueType = (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == domainValueType)
                || type.GetInterfaces().Where(x => x.IsGenericType && x.GetGenericTypeDefinition() == domainValueType)
                    .Select(x => x.GetGenericArguments()[0])
                    .Any();
            return isDomainValueType;
        }

        /// <summary>
        /// If the type is a domain value type, gets the underlying type.
        /// </summary>
        public static bool TryUnwrapDomainValueType(this Type type, out Type underlyingType)
        {
            var domainValueType = typeof(IDomainValueType<>);
            var isDomainValueType = type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == domainValueType;
            if (isDomainValueType)
            {
                underlyingType = type.GetGenericArguments()[0];
            }
            else
            {
                underlyingType = type.GetInterfaces()
                    .Where(x => x.IsGenericType && x.GetGenericTypeDefinition() == domainValueType)
                     .Select(x => x.GetGenericArguments()[0])
                     .FirstOrDefault();
                // underlyingType stays null when no implemented interface matches, and that is how
                // false is reported; if several closed forms are implemented, the first one
                // GetInterfaces lists wins.
                isDomainValueType = underlyingType != null;
            }
            return isDomainValueType;
        }

        /// <summary>
        /// Determines whether the domain property type is numeric.
        /// Supports nullable numerics and domain-value-types.
        /// </summary>
        public static bool IsNumericEx(this Type type)
        {
            // use the elements and OS extension functions       
            var result = type.IsNumeric();

            Type domainValueType;
            // Only types that are not already numeric are unwrapped, and the recursion also lets a
            // wrapper of a wrapper count when its innermost value type is numeric.
            if (result == false && type.TryUnwrapDomainValueType(out domainValueType))
            {
                result = domainValueType.IsNumericEx();
            }

            return result;
        }
    }

    public class DomainValueTypeConverter<TValue, TDomainValueType> : TypeConverter
        where TDomainValueType : IDomainValueType<TValue>
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only the exact value type is accepted here; any other source type is left to the
            // base implementation.
            if (sourceType == typeof(TValue)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(TValue) || destinationType == typeof(Object)) return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value)
        {
            // A null value is wrapped too rather than returned as null, so the wrapper's
            // constructor decides what a null value means.
            if (value is TValue || value == null) return Activator.CreateInstance(typeof(TDomainValueType), new object[] { value });
            return base.ConvertFrom(context, culture, value);
        }

        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destinationType)
        {
            if (value != null)
            {
                bool typesMatch = destinationType == typeof(TValue);
                // For an object target the value must already be a wrapper, and the raw value is
                // returned in its place rather than the wrapper itself.
                bool canBeConvertedToObject = destinationType == typeof(Object) && (value is IDomainValueType<TValue>);
                if (typesMatch || canBeConvertedToObject)
                {
                    return ((IDomainValueType<TValue>) value).Value;
                }
            }
            // Null values and any other destination types are handled by the base converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
