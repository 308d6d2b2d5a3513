/*
 * Maps bool source properties for numeric use: true becomes 1.0, false becomes 0.0, and null stays
 * null.
 */
using System;

namespace Gardavik.Elements.PluginHost
{
    public class BoolTypeToTarget : SourceToTarget
    {
        public BoolTypeToTarget() : base(typeof(bool))
        {
        }

        public static bool Accepts(Type sourcePropertyType)
        {
            return sourcePropertyType == typeof(bool);
        }

        public override double? GetNumericValue(object sourceValue)
        {
            ValidateNumericSourceValue(sourceValue);

            return sourceValue == null ? null : (double?) ((bool) sourceValue ? 1.0 : 0.0);
        }

        /// <summary>
        /// Numeric validation is the general source check alone, because every bool has a numeric
        /// value.
        /// </summary>
        protected override void ValidateNumericSourceValue(object sourceValue)
        {
            ValidateSourceValue(sourceValue);
        }
    }
}
