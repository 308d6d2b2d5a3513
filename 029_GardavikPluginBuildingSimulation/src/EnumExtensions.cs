using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Gardavik.Plugin.BuildingSimulation
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The name of the value's DisplayAttribute (resolved through its resource type), or the value's own name.
        /// </summary>
        public static string GetName(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var displayAttribute = field?.GetCustomAttribute<DisplayAttribute>();
            return displayAttribute?.GetName() ?? value.ToString();
        }
    }
}
