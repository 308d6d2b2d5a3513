/*
 * Wraps a double as a pressure that orders by the exact double and counts as equal within 1
 * percent of the value being compared against. The == and != operators use that tolerant Equals.
 * Equals(object) accepts only a boxed Pressure, so a boxed double never equals one.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, Pressure>))]
    public struct Pressure : IDomainValueType<double>, IComparable<Pressure>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public Pressure(double value)
        {
            _value = value;
        }

        public static implicit operator double(Pressure value)
        {
            return value._value;
        }

        public static implicit operator Pressure(double value)
        {
            return new Pressure(value);
        }


        private const double EqualsRelativeTolerance = 0.01;
        public bool Equals(Pressure obj)
        {
            // Example: against 1000 the tolerance is 10, so 1009 equals it and 1011 does not. An
            // argument of 0 matches only 0.
            double relativeTolerance = Math.Abs(obj._value * EqualsRelativeTolerance);
            return Math.Abs(obj._value - _value) <= relativeTolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(Pressure)) return false;
            return Equals((Pressure) obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(Pressure left, Pressure right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(Pressure left, Pressure right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Orders by plain double comparison, so 1009 sorts after 1000 even though the two are
        /// equal.
        /// </summary>
        public int CompareTo(Pressure other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
