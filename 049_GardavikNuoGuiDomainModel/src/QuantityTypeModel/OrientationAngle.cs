/*
 * Wraps a double as an orientation angle whose equality allows a difference of 0.01. It also
 * treats angles just under a full turn apart as equal, so values on either side of the 0/360 seam
 * match. The == and != operators use that Equals, and no ordering is defined.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, OrientationAngle>))]
    public struct OrientationAngle : IDomainValueType<double>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public OrientationAngle(double value)
        {
            _value = value;
        }

        public static implicit operator double(OrientationAngle value)
        {
            return value._value;
        }

        public static implicit operator OrientationAngle(double value)
        {
            return new OrientationAngle(value);
        }

        private const double EqualsTolerance = 0.01;
        public bool Equals(OrientationAngle obj)
        {
            double diff = Math.Abs(Value - obj.Value);
            // Example: 0.005 and 359.998 differ by 359.993, which falls in [359.99, 360), so they
            // are equal. 10 and 10.02 differ by 0.02, so they are not.
            return diff <= EqualsTolerance || (diff >= 359.99 && diff < 360);
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(OrientationAngle)) return false;
            return Equals((OrientationAngle)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(OrientationAngle left, OrientationAngle right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(OrientationAngle left, OrientationAngle right)
        {
            return !left.Equals(right);
        }
    }
}
