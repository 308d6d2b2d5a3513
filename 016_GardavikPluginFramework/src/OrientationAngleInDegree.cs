/*
 * Wraps a Double as an orientation angle in degrees, with implicit conversions both ways and
 * equality by Double.Equals on Value. The angle is stored exactly as given and never wrapped into
 * a range. So 0 and 360 are distinct values that compare unequal, as are -90 and 270, while NaN
 * compares equal to NaN.
 */
using System;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A structure for an orientation angle in degrees.
	/// </summary>
	public struct OrientationAngleInDegree : IEquatable<OrientationAngleInDegree>
	{
		/// <summary>
		/// Gets the orientation angle.
		/// </summary>
		public Double Value { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="OrientationAngleInDegree" /> struct.
		/// </summary>
		/// <param name="value">The input double value.</param>
		public OrientationAngleInDegree(Double value) : this()
		{
			// The : this() chain zero-initializes the struct before the auto-property is set;
			// default(OrientationAngleInDegree) is 0 degrees.
			Value = value;
		}

		/// <summary>
		/// Determines whether the specified <see cref="OrientationAngleInDegree"/>s are equal.
		/// </summary> 
		/// <param name="left">The left <see cref="OrientationAngleInDegree"/>.</param>
		/// <param name="right">The right <see cref="OrientationAngleInDegree"/>.</param>
		/// <returns>
		/// 	<see langword="true"/> if the specified <see cref="OrientationAngleInDegree"/>s are equal; otherwise, <see langword="false"/>.
		/// </returns>
		public static Boolean operator ==(OrientationAngleInDegree left, OrientationAngleInDegree right)
		{
			// An angle of 360 == an angle of 0 is false, because the underlying doubles differ.
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether the specified <see cref="OrientationAngleInDegree"/>s are not equal
		/// </summary> 
		/// <param name="left">The left <see cref="OrientationAngleInDegree"/>.</param>
		/// <param name="right">The right <see cref="OrientationAngleInDegree"/>.</param>
		/// <returns>
		/// 	<see langword="true"/> if the specified <see cref="OrientationAngleInDegree"/>s are not equal; otherwise, <see langword="false"/>.
		/// </returns>
		public static Boolean operator !=(OrientationAngleInDegree left, OrientationAngleInDegree right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Implicitly converts a <see cref="OrientationAngleInDegree"/> to a <see cref="Double"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		public static implicit operator Double(OrientationAngleInDegree value)
		{
			// Because conversions are implicit both ways, any Double, such as 725.5, becomes an
			// angle unchanged and converts back to the same number.
			return value.Value;
		}

		/// <summary>
		/// Implicitly converts a <see cref="Double"/> to a <see cref="OrientationAngleInDegree"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		public static implicit operator OrientationAngleInDegree(Double value)
		{
			return new OrientationAngleInDegree(value);
		}

		/// <summary>
		/// Convert a <see cref="OrientationAngleInDegree"/> to a <see cref="Double"/>
		/// </summary>
		/// <param name="value">The value.</param>
		public static Double ToDouble(OrientationAngleInDegree value)
		{
			return value.Value;
		}

		/// <summary>
		/// Converts a <see cref="Double"/> to a <see cref="OrientationAngleInDegree"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		public static OrientationAngleInDegree FromDouble(Double value)
		{
			return new OrientationAngleInDegree(value);
		}

		#region Implementation of IEquatable<OrientationAngleInDegree>

		/// <summary>
		/// Equalses the specified other.
		/// </summary>
		/// <param name="other">The other.</param>
		public Boolean Equals(OrientationAngleInDegree other)
		{
			return Value.Equals(other.Value);
		}

		#endregion

		#region Overrides of Object

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="OrientationAngleInDegree"/>.
		/// </summary>
		/// <param name="obj"></param>
		public override Boolean Equals(Object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// A boxed raw Double is not accepted: a 90-degree angle compared with (Object)90.0
			// returns false.
			return obj is OrientationAngleInDegree && Equals((OrientationAngleInDegree) obj);
		}

		/// <inheritdoc cref="System.Double.GetHashCode()"/>
		public override Int32 GetHashCode()
		{
			// Equal Values give equal hash codes, consistent with Equals.
			return Value.GetHashCode();
		}

		#endregion
	}
}
