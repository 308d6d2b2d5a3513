/*
 * Wraps a double as a distinct LightIntensity type that converts implicitly to and from double and
 * uses DomainValueTypeConverter for type conversion; it has no range check, tolerance equality or
 * ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, LightIntensity>))]
    public struct LightIntensity : IDomainValueType<double>
    {
        /// <summary>
        /// default(LightIntensity) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public LightIntensity(double value)
        {
            _value = value;
        }

        public static implicit operator double(LightIntensity value)
        {
            return value._value;
        }

        public static implicit operator LightIntensity(double value)
        {
            return new LightIntensity(value);
        }
    }
}
