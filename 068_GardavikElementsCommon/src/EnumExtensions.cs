using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Gardavik.Elements.Common
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The name of the value's DisplayAttribute (resolved through its resource type), or the value's text through the
        /// type converter of its enum type (its own name for a plain enum).
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            FieldInfo field = value.GetType().GetField(value.ToString());
            DisplayAttribute displayAttribute = field?.GetCustomAttribute<DisplayAttribute>();
            return displayAttribute?.GetName() ?? TypeDescriptor.GetConverter(value.GetType()).ConvertToString(value);
        }

        /// <summary>
        /// The display name of a value of a generic enum type.
        /// </summary>
        public static string GetDisplayName<TEnum>(this TEnum value) where TEnum : struct, IComparable, IFormattable, IConvertible
        {
            return ((Enum)(object)value).GetDisplayName();
        }
    }
}
