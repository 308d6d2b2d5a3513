using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Gardavik.Plugin.ReverberationTime
{
    public static class FrequencyTypeExtensions
    {
        public static string GetShortName(this FrequencyType frequency)
        {
            return typeof(FrequencyType).GetField(frequency.ToString()).GetCustomAttribute<DisplayAttribute>()?.GetShortName() ?? frequency.ToString();
        }
    }
}
