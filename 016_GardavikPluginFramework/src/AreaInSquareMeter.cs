/*
 * Wraps a single Double as an area in square meters so that signatures carry the unit, while
 * implicit conversions both ways let it mix freely with plain doubles. Equality, both operators
 * and the hash code all go through Double.Equals on Value, so two areas are equal exactly when
 * their doubles are. The value is stored as given, without any range check, so negative, infinite
 * and NaN areas are all kept.
 */
using System;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A structure for an area in square meters.
	/// </summary>
	public struct AreaInSquareMeter : IEquatable<AreaInSquareMeter>
	{
		/// <summary>
		/// Gets the area value.
		/// </summary>
		public Double Value { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="AreaInSquareMeter" /> struct.
		/// </summary>
		/// <param name="value">The input double value.</param>
		public AreaInSquareMeter(Double value) : this()
		{
			// The : this() chain zero-initializes the struct before the auto-property is assigned;
			// default(AreaInSquareMeter) likewise has Value 0.
			Value = value;
		}

		/// <summary>
		/// Determines whether the specified <see cref="AreaInSquareMeter" />s are equal.
		/// </summary>
		/// <param name="left">The left <see cref="AreaInSquareMeter" />.</param>
		/// <param name="right">The right <see cref="AreaInSquareMeter" />.</param>
		/// <returns>
		/// 	<see langword="true" /> if the specified <see cref="AreaInSquareMeter" />s are equal; otherwise, <see langword="false" />.
		/// </returns>
		public static Boolean operator ==(AreaInSquareMeter left, AreaInSquareMeter right)
		{
			// Goes through Double.Equals, so two areas built from Double.NaN compare equal here,
			// although Double.NaN == Double.NaN is false for raw doubles.
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether the specified <see cref="AreaInSquareMeter" />s are not equal
		/// </summary>
		/// <param name="left">The left <see cref="AreaInSquareMeter" />.</param>
		/// <param name="right">The right <see cref="AreaInSquareMeter" />.</param>
		/// <returns>
		/// 	<see langword="true" /> if the specified <see cref="AreaInSquareMeter" />s are not equal; otherwise, <see langword="false" />.
		/// </returns>
		public static Boolean operator !=(AreaInSquareMeter left, AreaInSquareMeter right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Implicitly converts a <see cref="AreaInSquareMeter" /> to a <see cref="Double"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		public static implicit operator Double(AreaInSquareMeter value)
		{
			// C# applies at most one user-defined conversion per step, so another unit struct
			// cannot turn into an area implicitly and must be converted to Double explicitly
			// first.
			return value.Value;
		}

		/// <summary>
		/// Implicitly converts a <see cref="Double"/> to a <see cref="AreaInSquareMeter" />.
		/// </summary>
		/// <param name="value">The value.</param>
		public static implicit operator AreaInSquareMeter(Double value)
		{
			return new AreaInSquareMeter(value);
		}

		/// <summary>
		/// Convert a <see cref="AreaInSquareMeter" /> to a <see cref="Double" />
		/// </summary>
		/// <param name="value">The value.</param>
		public static Double ToDouble(AreaInSquareMeter value)
		{
			return value.Value;
		}

		/// <summary>
		/// Converts a <see cref="Double" /> to a <see cref="AreaInSquareMeter" />.
		/// </summary>
		/// <param name="value">The value.</param>
		public static AreaInSquareMeter FromDouble(Double value)
		{
			return new AreaInSquareMeter(value);
		}

		#region Implementation of IEquatable<AreaInSquareMeter>

		/// <summary>
		/// Equalses the specified other.
		/// </summary>
		/// <param name="other">The other.</param>
		public Boolean Equals(AreaInSquareMeter other)
		{
			return Value.Equals(other.Value);
		}

		#endregion

		#region Overrides of Object

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="AreaInSquareMeter" />.
		/// </summary>
		/// <param name="obj"></param>
		public override Boolean Equals(Object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// A boxed plain Double is rejected even though an implicit conversion exists: an area
			// of 12.5 compared with (Object)12.5 returns false.
			return obj is AreaInSquareMeter && Equals((AreaInSquareMeter) obj);
		}

		/// <inheritdoc cref="System.Double.GetHashCode()"/>
		public override Int32 GetHashCode()
		{
			// Equal Values give equal hash codes, which keeps Equals and hashing consistent for
			// dictionary keys.
			return Value.GetHashCode();
		}

		#endregion
	}
}
