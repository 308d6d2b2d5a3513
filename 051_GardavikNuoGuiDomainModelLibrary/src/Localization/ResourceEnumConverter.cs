/*
 * Converts enum values to localized text and back for the TypeDescriptor system, and offers static
 * helpers that list an enum's values with their texts. ConvertTo and ConvertFrom both go through
 * GetText, so the text shown for a value is the same text matched when parsing it back. The static
 * helpers use whatever converter TypeDescriptor returns for the enum type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace Gardavik.NuoGui.DomainModel.Library.Localization
{
    /// <summary>
    /// Shows enum values as the text of the resource named "{EnumType}_{Value}", in any case (some are
    /// named in lower case, such as "rooftype_flatroof"); a value without
    /// such a resource shows its name. Flag combinations are joined with ", ".
    /// </summary>
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager _resourceManager;

        public ResourceEnumConverter(Type type, ResourceManager resourceManager)
            : base(type)
        {
            _resourceManager = resourceManager;
            // IgnoreCase is set on the manager that was passed in, so it also applies to every
            // other lookup through that same instance.
            _resourceManager.IgnoreCase = true;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only an object whose runtime type is exactly EnumType takes this path; a boxed
            // integer or a different enum falls to EnumConverter.
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
            {
                return GetText((Enum)value, culture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text != null)
            {
                // This is a linear search over the defined values, comparing display texts exactly
                // and case-sensitively. If two values share a text, the first in Enum.GetValues
                // order wins. Text that matches nothing, including a joined flag text, goes to the
                // base converter.
                foreach (Enum enumValue in Enum.GetValues(EnumType))
                {
                    if (GetText(enumValue, culture) == text)
                    {
                        return enumValue;
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        private string GetText(Enum value, CultureInfo culture)
        {
            var name = Enum.GetName(EnumType, value);
            // GetName returns null for a value that is not a single defined member, such as a flag
            // combination. Example: with Left = 1 and Right = 2, the value 3 prints as "Left,
            // Right". Each part is parsed back to its member and looked up on its own, and the
            // texts are joined again with ", ".
            if (name == null && EnumType.IsDefined(typeof(FlagsAttribute), false))
            {
                return string.Join(", ", value.ToString().Split(new[] { ", " }, StringSplitOptions.None)
                    .Select(part => GetText((Enum)Enum.Parse(EnumType, part), culture)));
            }
            if (name == null)
            {
                // A non-flag value with no member name shows its numeric form; for example, 7
                // gives "7".
                return value.ToString();
            }
            // When no culture is given, CurrentUICulture is used. A missing resource yields the
            // plain member name.
            return _resourceManager.GetString(EnumType.Name + "_" + name, culture ?? CultureInfo.CurrentUICulture) ?? name;
        }

        /// <summary>
        /// The display text of the value, through the type converter its enum type declares.
        /// </summary>
        public static string ConvertToString(Enum value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return TypeDescriptor.GetConverter(value.GetType()).ConvertToString(null, CultureInfo.CurrentUICulture, value);
        }

        /// <summary>
        /// Pairs come in Enum.GetValues order, which sorts by underlying value, and their texts use
        /// CurrentUICulture.
        /// </summary>
        public static List<KeyValuePair<Enum, string>> GetValues(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<Enum>()
                .Select(value => new KeyValuePair<Enum, string>(value, ConvertToString(value)))
                .ToList();
        }

        /// <summary>
        /// Same as the one-argument overload, except that the texts are formatted with the given
        /// culture.
        /// </summary>
        public static List<KeyValuePair<Enum, string>> GetValues(Type enumType, CultureInfo culture)
        {
            return Enum.GetValues(enumType).Cast<Enum>()
                .Select(value => new KeyValuePair<Enum, string>(value, TypeDescriptor.GetConverter(enumType).ConvertToString(null, culture, value)))
                .ToList();
        }

        /// <summary>
        /// A struct that is not an enum makes Enum.GetValues throw ArgumentException. The
        /// (Enum)(object) cast boxes the value so it can reach ConvertToString.
        /// </summary>
        public static List<KeyValuePair<TEnum, string>> GetDisplayValues<TEnum>() where TEnum : struct, IComparable, IFormattable, IConvertible
        {
            return Enum.GetValues(typeof(TEnum)).Cast<TEnum>()
                .Select(value => new KeyValuePair<TEnum, string>(value, ConvertToString((Enum)(object)value)))
                .ToList();
        }
    }
}
