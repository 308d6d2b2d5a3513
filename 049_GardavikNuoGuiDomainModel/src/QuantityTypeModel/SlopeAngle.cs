/*
 * Wraps a double as a slope angle whose Equals, == and != treat two angles as equal when they
 * differ by at most 0.01. The tolerance is absolute, with no wrap-around, and no ordering is
 * defined.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, SlopeAngle>))]
    public struct SlopeAngle : IDomainValueType<double>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public SlopeAngle(double value)
        {
            _value = value;
        }

        public static implicit operator double(SlopeAngle value)
        {
            return value._value;
        }

        public static implicit operator SlopeAngle(double value)
        {
            return new SlopeAngle(value);
        }

        private const double EqualsTolerance = 0.01;
        public bool Equals(SlopeAngle obj)
        {
            double diff = Math.Abs(Value - obj.Value);
            // Example: 30 and 30.008 are equal, 30 and 30.02 are not, and 0 and 359.999 are not.
            return diff <= EqualsTolerance;
        }
        public override bool Equals(object obj)
        {
            // Only a boxed SlopeAngle can match; a boxed double or null returns false.
            if (obj == null || obj.GetType() != typeof(SlopeAngle)) return false;
            return Equals((SlopeAngle)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(SlopeAngle left, SlopeAngle right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(SlopeAngle left, SlopeAngle right)
        {
            return !left.Equals(right);
        }
    }
}
