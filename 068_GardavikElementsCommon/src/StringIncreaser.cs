using System.Globalization;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Makes the next name or number in a series by raising the number at the end of a text.
    /// </summary>
    public static class StringIncreaser
    {
        /// <summary>
        /// "Panel 9" gives "Panel 10" and "R009" gives "R010"; a text without a trailing number gets "1" appended.
        /// </summary>
        public static string Increase(string value)
        {
            value = value ?? string.Empty;
            var start = value.Length;
            while (start > 0 && char.IsDigit(value[start - 1]))
            {
                start--;
            }

            if (start == value.Length)
            {
                return value + "1";
            }

            var digits = value.Substring(start);
            var next = (decimal.Parse(digits, CultureInfo.InvariantCulture) + 1).ToString(CultureInfo.InvariantCulture);
            return value.Substring(0, start) + next.PadLeft(digits.Length, '0');
        }
    }
}
