/*
 * Wraps a double as power in watts that counts as equal within 1 percent of the argument's value
 * and orders by the exact double. Its == and != operators go through the tolerant Equals, but
 * CompareTo does not. It carries no validation rules of its own.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, PowerInWatt>))]
    public struct PowerInWatt : IDomainValueType<double>, IComparable<PowerInWatt>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public PowerInWatt(double value)
        {
            _value = value;
        }

        public static implicit operator double(PowerInWatt value)
        {
            return value._value;
        }

        public static implicit operator PowerInWatt(double value)
        {
            return new PowerInWatt(value);
        }

        private const double EqualsRelativeTolerance = 0.01;
        public bool Equals(PowerInWatt obj)
        {
            // Example: against 2000 the tolerance is 20, so 2015 equals it and 2025 does not. An
            // argument of 0 matches only 0. A negative argument still gives a positive tolerance
            // because of Math.Abs.
            double relativetolerance = Math.Abs(obj._value * EqualsRelativeTolerance);
            return Math.Abs(obj._value - _value) <= relativetolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(PowerInWatt)) return false;
            return Equals((PowerInWatt)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(PowerInWatt left, PowerInWatt right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(PowerInWatt left, PowerInWatt right)
        {
            return !left.Equals(right);
        }

        public int CompareTo(PowerInWatt other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
