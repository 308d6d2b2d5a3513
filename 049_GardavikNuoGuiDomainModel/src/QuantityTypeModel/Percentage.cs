/*
 * Wraps a double as a Percentage with factors for turning a fraction into a percentage and back.
 * Two values count as equal within 0.1 percent of the argument's value, and ordering uses the
 * exact double. Both the generic and the non-generic CompareTo are offered, and == and != go
 * through the tolerant Equals.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, Percentage>))]
    public struct Percentage : IDomainValueType<double>, IComparable, IComparable<Percentage>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        /// <summary>
        /// Multiply a fraction by this to get a percentage, for example 0.25 × 100 = 25.
        /// FromPercentageToFraction reverses it: 25 × 0.01 = 0.25.
        /// </summary>
        public const double FromFractionToPercentage = 100;
        public const double FromPercentageToFraction = 1 / FromFractionToPercentage; // 0.01

        public Percentage(double value)
        {
            _value = value;
        }

        public static implicit operator double(Percentage value)
        {
            return value._value;
        }

        public static implicit operator Percentage(double value)
        {
            return new Percentage(value);
        }
       
        private const double EqualsRelativeTolerance = 0.001;
        public bool Equals(Percentage obj)
        {
            double relativeTolerance = Math.Abs(obj._value * EqualsRelativeTolerance);
            // Example: against 50 the tolerance is 0.05, so 50.04 equals it and 50.06 does not. An
            // argument of 0 matches only 0.
            return Math.Abs(obj._value - _value) <= relativeTolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(Percentage)) return false;
            return Equals((Percentage)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(Percentage left, Percentage right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(Percentage left, Percentage right)
        {
            return !left.Equals(right);
        }

        public int CompareTo(object obj)
        {
            // A null argument, or any value that is not a Percentage, falls through to the
            // ArgumentException below.
            if (obj is Percentage)
            {
                var other = (Percentage) obj;
                return Value.CompareTo(other.Value);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Value is not of type {0}.", "Percentage"), "obj");
        }

        #region IComparable<Percentage> Members

        public int CompareTo(Percentage other)
        {
            return Value.CompareTo(other.Value);
        }

        #endregion
    }
}
