using System;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Mapping for enum source properties: the target value is the display name text, the numeric
    /// value is the underlying value.
    /// </summary>
    public class EnumTypeToTarget : SourceToTarget
    {
        public EnumTypeToTarget(Type sourcePropertyType) : base(sourcePropertyType)
        {
            // The base constructor runs first, so a non-enum type is rejected only after the base
            // has taken it.
            if (!Accepts(sourcePropertyType))
            {
                throw new InvalidOperationException("Type is not an enum type");
            }
        }

        public override Type TargetType => typeof(string);

        public override object GetTargetValue(object sourceValue)
        {
            ValidateSourceValue(sourceValue);

            return GetValueAsText(sourceValue);
        }

        private static string GetValueAsText(object sourceValue)
        {
            var enumValue = (Enum) sourceValue;
            // A null source yields null text instead of throwing.
            return enumValue?.GetDisplayName();
        }

        public static bool Accepts(Type sourcePropertyType)
        {
            return sourcePropertyType != null && sourcePropertyType.IsEnum;
        }

        public override double? GetNumericValue(object sourceValue)
        {
            ValidateNumericSourceValue(sourceValue);

            // The underlying value is converted whatever the enum's underlying integral type is.
            return sourceValue == null ? null : (double?) Convert.ToDouble(sourceValue);
        }

        protected override void ValidateNumericSourceValue(object sourceValue)
        {
            ValidateSourceValue(sourceValue);
        }
    }
}
