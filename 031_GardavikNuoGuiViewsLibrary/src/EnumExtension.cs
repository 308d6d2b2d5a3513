/*
 * Turns an enum type into an Infragistics value list whose items pair each enum value with its
 * display name; any type that is not an enum is rejected first.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Resources;

using Infragistics.Win;

using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.Library
{
    public static class EnumExtension
    {
        public static Infragistics.Win.ValueList ConvertEnumToValueList(this Type type)
        {
            ValidateThisValue(type);

            // Items follow the order returned by Enum.GetValues, each holding the value and its
            // GetDisplayName text.
            var items = Enum.GetValues(type).Cast<Enum>().Select(x => new ValueListItem(x, x.GetDisplayName())).ToArray();

            var vlist = new ValueList();
            vlist.ValueListItems.AddRange(items);

            return vlist;
        }

        private static void ValidateThisValue(Type type)
        {
            if (!type.IsEnum)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Type [{0}] is no enumeration type.", type));
            }
        }
    }
}
