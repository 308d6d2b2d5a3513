using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    /// <summary>
    /// The volume of an object.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof (DomainValueTypeConverter<double, VolumeInMeter3>))]
    public struct VolumeInMeter3 : IDomainValueType<double>
    {
        #region Comparing

        /// <summary>
        /// Relative tolerance of one part in a million, scaled by the other operand's magnitude.
        /// </summary>
        private const double EqualsRelativeTolerance = 0.000001;

        /// <summary>
        /// Indicates whether the current instance is equal to another instance of the same value.
        /// </summary>
        public bool Equals(VolumeInMeter3 obj)
        {
            double other = obj._value;
            double instance = _value;
            // The tolerance is taken from the argument only, so a.Equals(b) and b.Equals(a) can
            // differ. Example: other = 1000 m³ gives epsilon 0.001, so 1000.0005 equals 1000. When
            // other is 0, epsilon is 0 and only an exact 0 matches.
            double epsilon = Math.Abs(other*EqualsRelativeTolerance);
            return Math.Abs(other - instance) <= epsilon;
        }

        /// <summary>
        /// Returns a value indicating whether this instance &quot;logically&quot; equals another instance, taking the relative tolerance into account.
        /// </summary>
        /// <param name="obj">The reference instance.</param>
        public override bool Equals(object obj)
        {
            VolumeInMeter3 o;
            if (obj != null && obj.GetType() == typeof (VolumeInMeter3))
            {
                o = (VolumeInMeter3) obj;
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
            // Hashes the exact double, so two values that are equal within tolerance can still
            // give different hash codes; avoid using them as dictionary or set keys.
            return _value.GetHashCode();
        }

        /// <summary>
        /// Indicates whether the specified values are equal.
        /// </summary>
        public static bool operator ==(VolumeInMeter3 left, VolumeInMeter3 right)
        {
            // Uses the tolerant Equals with the right operand as reference, so == inherits its
            // asymmetry.
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether the specified values are unequal.
        /// </summary>
        public static bool operator !=(VolumeInMeter3 left, VolumeInMeter3 right)
        {
            return !left.Equals(right);
        }

        #endregion

		#region Value

        private readonly double _value;

        /// <summary>
		/// The value of this instance in m³.
		/// </summary>
		public double Value { get { return _value; } }
        #endregion

        #region Constructor(s)

        /// <summary>
		/// Creates a new instance of <see cref="VolumeInMeter3"/> representing the specified value in m³.
		/// </summary>
		public VolumeInMeter3(double value)
		{
			_value = value;
		}

		#endregion

		#region Operators

		/// <summary>
		/// Converts a <see cref="VolumeInMeter3"/> value to a double representing the value in Meter3 m³.
		/// </summary>
		public static implicit operator double(VolumeInMeter3 value) { return value._value; }
		/// <summary>
		/// Converts a double representing the specified value in m³ to a <see cref="VolumeInMeter3"/> value.
		/// </summary>
		public static implicit operator VolumeInMeter3(double value) { return new VolumeInMeter3(value); }

		/// <summary>
		/// Factor between m³ and dm³: 2.5 m³ × 1000 = 2500 dm³; the inverse factor 0.001 follows.
		/// </summary>
		public const double FromMeter3ToDeciMeter3 = 1000;
		public const double FromDeciMeter3ToMeter3 = 0.001;
		#endregion
	}
}
