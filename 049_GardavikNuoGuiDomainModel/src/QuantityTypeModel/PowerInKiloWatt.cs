/*
 * Wraps a double as power in kilowatts, with factors for converting to and from watts. Two values
 * are equal within an absolute 0.000001, and ordering uses the exact double. The == and !=
 * operators use that Equals, so two values differ only when they are more than a millionth of a
 * kilowatt apart, whatever their size.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, PowerInKiloWatt>))]
    public struct PowerInKiloWatt : IDomainValueType<double>, IComparable<PowerInKiloWatt>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        /// <summary>
        /// Multiply kilowatts by this to get watts, for example 2.5 kW × 1000 = 2500 W.
        /// FromWattToKiloWatt reverses it: 2500 × 0.001 = 2.5.
        /// </summary>
        public const double FromKiloWattToWatt = 1000;
        public const double FromWattToKiloWatt = 1 / FromKiloWattToWatt;  // 0.001

        private const double EqualsAbsoluteTolerance = 0.000001;

        public PowerInKiloWatt(double value)
        {
            _value = value;
        }

        public static implicit operator double(PowerInKiloWatt value)
        {
            return value._value;
        }

        public static implicit operator PowerInKiloWatt(double value)
        {
            return new PowerInKiloWatt(value);
        }

        public bool Equals(PowerInKiloWatt obj)
        {
            // Example: 1.0000005 equals 1.0, but 1.00001 does not.
            return Math.Abs(obj._value - _value) <= EqualsAbsoluteTolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(PowerInKiloWatt)) return false;
            return Equals((PowerInKiloWatt)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(PowerInKiloWatt left, PowerInKiloWatt right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(PowerInKiloWatt left, PowerInKiloWatt right)
        {
            return !left.Equals(right);
        }

        public int CompareTo(PowerInKiloWatt other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
