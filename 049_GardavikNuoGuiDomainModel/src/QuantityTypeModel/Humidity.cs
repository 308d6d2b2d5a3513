/*
 * Wraps a double as a Humidity that orders by the exact value and counts two values as equal
 * within 1 percent of the value being compared against. It offers both the generic and the
 * non-generic CompareTo, so it sorts in typed and untyped collections. The == and != operators go
 * through the tolerant Equals.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, Humidity>))]
    public struct Humidity : IDomainValueType<double>, IComparable, IComparable<Humidity>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public Humidity(double value)
        {
            _value = value;
        }

        public static implicit operator double(Humidity value)
        {
            return value._value;
        }

        public static implicit operator Humidity(double value)
        {
            return new Humidity(value);
        }

        private const double EqualsRelativeTolerance = 0.01;
        public bool Equals(Humidity other)
        {
            // Example: against 50 the tolerance is 0.5, so 50.4 equals it and 50.6 does not. An
            // argument of 0 matches only 0.
            double relativeTolerance = Math.Abs(other._value * EqualsRelativeTolerance);
            return Math.Abs(other._value - _value) <= relativeTolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(Humidity)) return false;
            return Equals((Humidity)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(Humidity left, Humidity right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(Humidity left, Humidity right)
        {
            return !left.Equals(right);
        }

        public int CompareTo(object obj)
        {
            // A null argument, or any value that is not a Humidity, throws ArgumentException. This
            // includes a boxed double.
            if (!(obj is Humidity)) throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Value is not of type {0}.", typeof(Humidity).Name), "obj");
            double d = this.Value;
            return d.CompareTo(((Humidity)obj).Value);
        }

        public int CompareTo(Humidity other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
