/*
 * This validation attribute accepts null, and accepts any value whose string form parses as a
 * double at or above the minimum, or strictly above it when Inclusive is false; anything else
 * fails. The default error format comes from resources and is chosen by Inclusive.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Gardavik.Properties;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter,
        AllowMultiple = false)]
    public sealed class MinAttribute : ValidationAttribute
    {
        private readonly double _minimum;

        public bool Inclusive { get; set; } = true;

        public MinAttribute(int minimum)
        {
            _minimum = minimum;
        }

        public MinAttribute(double minimum)
        {
            _minimum = minimum;
        }

        public object Minimum => _minimum;

        public override string FormatErrorMessage(string name)
        {
            // The default is stored into ErrorMessage on the first call, so changing Inclusive
            // later does not change the message. Placeholder 0 is the member name and placeholder
            // 1 is the minimum.
            if (ErrorMessage == null && ErrorMessageResourceName == null)
                ErrorMessage = Inclusive ? Resources.MinAttribute_GreaterOrEqualFormat : Resources.MinAttribute_GreaterFormat;
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name, _minimum);
        }

        public override bool IsValid(object value)
        {
            if (value == null)
                return true;

            // Both Convert.ToString and this TryParse overload use the current culture.
            if (double.TryParse(Convert.ToString(value), out var doubleValue))
                return Inclusive ? doubleValue >= _minimum : doubleValue > _minimum;

            return false;
        }
    }
}
