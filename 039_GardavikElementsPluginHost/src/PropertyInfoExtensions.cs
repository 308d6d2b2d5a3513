/*
 * True only for a property that GetIsEditSwitch accepts and whose declared type is exactly bool,
 * so a bool? property does not count.
 */
using System;
using System.Reflection;

namespace Gardavik.Elements.PluginHost
{
    public static class PropertyInfoExtensions
    {
        public static bool GetIsBooleanEditSwitch(this PropertyInfo propertyInfo)
        {
            if (propertyInfo is null)
            {
                throw new ArgumentNullException("propertyInfo");
            }
            return propertyInfo.GetIsEditSwitch() && (propertyInfo.PropertyType == typeof(bool));
        }
    }
}
