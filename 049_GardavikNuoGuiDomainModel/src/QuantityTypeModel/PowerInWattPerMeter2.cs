/*
 * Wraps a double as a distinct PowerInWattPerMeter2 type that converts implicitly to and from
 * double and uses DomainValueTypeConverter for type conversion; it has no range check, tolerance
 * equality or ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, PowerInWattPerMeter2>))]
    public struct PowerInWattPerMeter2 : IDomainValueType<double>
    {
        /// <summary>
        /// default(PowerInWattPerMeter2) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public PowerInWattPerMeter2(double value)
        {
            _value = value;
        }

        public static implicit operator double(PowerInWattPerMeter2 value)
        {
            return value._value;
        }

        public static implicit operator PowerInWattPerMeter2(double value)
        {
            return new PowerInWattPerMeter2(value);
        }
    }
}
