/*
 * Wraps a double as a length in metres that orders by the exact value and counts as equal within
 * one millionth of the argument's value. The == and != operators go through that Equals, while
 * CompareTo uses plain double comparison. As a result, two lengths can be equal and still give a
 * non-zero CompareTo.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, LengthInMeter>))]
    public struct LengthInMeter : IDomainValueType<double>, IComparable<LengthInMeter>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public LengthInMeter(double value)
        {
            _value = value;
        }

        public static implicit operator double(LengthInMeter value)
        {
            return value._value;
        }

        public static implicit operator LengthInMeter(double value)
        {
            return new LengthInMeter(value);
        }

        private const double EqualsRelativeTolerance = 0.000001;
        public bool Equals(LengthInMeter obj)
        {
            // Example: against 2.0 the tolerance is 0.000002, so 2.000001 equals it and 2.00001
            // does not. An argument of 0 matches only 0.
            double relativeTolerance = Math.Abs(obj._value * EqualsRelativeTolerance);
            return Math.Abs(obj._value - _value) <= relativeTolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(LengthInMeter)) return false;
            return Equals((LengthInMeter)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(LengthInMeter left, LengthInMeter right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(LengthInMeter left, LengthInMeter right)
        {
            return !left.Equals(right);
        }

        public int CompareTo(LengthInMeter other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
