using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    /// <summary>
    /// The volume of an object.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof (DomainValueTypeConverter<double, VolumeInDeciMeter3>))]
    public struct VolumeInDeciMeter3 : IDomainValueType<double>
    {
        #region Comparing

        /// <summary>
        /// Relative tolerance of one part in a million, scaled by the other operand's magnitude.
        /// </summary>
        private const double EqualsRelativeTolerance = 0.000001;

        /// <summary>
        /// Indicates whether the current instance is equal to another instance of the same value.
        /// </summary>
        public bool Equals(VolumeInDeciMeter3 obj)
        {
            double other = obj._value;
            double instance = _value;
            // Epsilon comes from the argument alone, so equality can be asymmetric. Example: other
            // = 500 dm³ gives epsilon 0.0005, so 500.0004 equals 500. A zero argument gives
            // epsilon 0, requiring an exact match.
            double epsilon = Math.Abs(other*EqualsRelativeTolerance);
            return Math.Abs(other - instance) <= epsilon;
        }

        /// <summary>
        /// Returns a value indicating whether this instance &quot;logically&quot; equals another instance, taking the relative tolerance into account.
        /// </summary>
        /// <param name="obj">The reference instance.</param>
        public override bool Equals(object obj)
        {
            VolumeInDeciMeter3 o;
            // Exact type match is required, so a boxed VolumeInMeter3 holding the same volume is
            // never equal here.
            if (obj != null && obj.GetType() == typeof (VolumeInDeciMeter3))
            {
                o = (VolumeInDeciMeter3) obj;
            }
            else
            {
                return false;
            }
            return Equals(o);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the exact double while Equals tolerates small differences, so near-equal
            // values may hash differently.
            return _value.GetHashCode();
        }

        /// <summary>
        /// Indicates whether the specified values are equal.
        /// </summary>
        public static bool operator ==(VolumeInDeciMeter3 left, VolumeInDeciMeter3 right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether the specified values are unequal.
        /// </summary>
        public static bool operator !=(VolumeInDeciMeter3 left, VolumeInDeciMeter3 right)
        {
            return !left.Equals(right);
        }

        #endregion
        #region Value

        private readonly double _value;
        /// <summary>
        /// The value of this instance in Decimeter3 dm³.
        /// </summary>
        public double Value { get { return _value; } }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new instance of <see cref="VolumeInDeciMeter3"/> representing the specified value in dm³.
        /// </summary>
        public VolumeInDeciMeter3(double value)
        {
            _value = value;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Converts a <see cref="VolumeInDeciMeter3"/> value to a double representing the value in dm³.
        /// </summary>
        public static implicit operator double(VolumeInDeciMeter3 value) { return value._value; }
        /// <summary>
        /// Converts a double representing the specified value in dm³ to a <see cref="VolumeInDeciMeter3"/> value.
        /// </summary>
        public static implicit operator VolumeInDeciMeter3(double value) { return new VolumeInDeciMeter3(value); }


        /// <summary>
        /// dm³ and litres are the same size, so both factors are 1000; example: 0.2 m³ × 1000 = 200
        /// dm³ = 200 L.
        /// </summary>
        public const double FromMeter3ToDeciMeter3 = 1000;
        public const double FromMeter3ToLiter = 1000;
        public const double FromDeciMeter3ToMeter3 = 0.001;
        public const double FromLiterToMeter3 = 0.001;
        #endregion
    }
}
