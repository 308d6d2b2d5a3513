using System;

namespace Gardavik.Elements.Common
{
    public static class NullableExtensions
    {
        /// <summary>
        /// Two missing values are equal; a missing and a present value are not; two present values
        /// are equal when they differ by at most the tolerance.
        /// </summary>
        public static bool Equals(this double? first, double? second, double tolerance)
        {
            if (!first.HasValue || !second.HasValue)
            {
                return first.HasValue == second.HasValue;
            }
            return Math.Abs(first.Value - second.Value) <= tolerance;
        }
    }
}
