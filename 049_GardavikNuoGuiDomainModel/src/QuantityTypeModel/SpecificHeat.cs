/*
 * Wraps a double as a specific heat that implements IEquatable, so
 * EqualityComparer<SpecificHeat>.Default calls its tolerant typed Equals. That Equals allows 1
 * percent of the value being compared against. Ordering uses the exact double, and the == and !=
 * operators go through Equals.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, SpecificHeat>))]
    public struct SpecificHeat : IDomainValueType<double>, IEquatable<SpecificHeat>, IComparable<SpecificHeat>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public SpecificHeat(double value)
        {
            _value = value;
        }

        public static implicit operator double(SpecificHeat value)
        {
            return value._value;
        }

        public static implicit operator SpecificHeat(double value)
        {
            return new SpecificHeat(value);
        }

        private const double EqualsRelativeTolerance = 0.01;
        public bool Equals(SpecificHeat obj)
        {
            double relativeTolerance = Math.Abs(obj._value * EqualsRelativeTolerance);
            // Example: against 4000 the tolerance is 40, so 4030 equals it and 4050 does not. An
            // argument of 0 matches only 0.
            return Math.Abs(obj._value - _value) <= relativeTolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(SpecificHeat)) return false;
            return Equals((SpecificHeat)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(SpecificHeat left, SpecificHeat right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(SpecificHeat left, SpecificHeat right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Orders by plain double comparison, without the tolerance.
        /// </summary>
        public int CompareTo(SpecificHeat other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
