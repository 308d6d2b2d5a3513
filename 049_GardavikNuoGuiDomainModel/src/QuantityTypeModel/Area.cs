/*
 * Wraps an area as a double and redefines equality so that values within a fixed absolute
 * tolerance count as equal. The == and != operators and Equals(object) all route through the typed
 * Equals, so they share one rule.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, Area>))]
	public struct Area : IDomainValueType<double>
	{
		private readonly double _value;

		private const double EqualsTolerance = 0.01;

		public double Value
		{
			get { return _value; }
		}

		public Area(double value)
		{
			_value = value;
		}

		public static implicit operator double(Area value)
		{
			return value._value;
		}

		public static implicit operator Area(double value)
		{
			return new Area(value);
		}
		
		/// <summary>
		/// The tolerance is absolute and symmetric: 10.0 and 10.009 are equal, while 10.0 and 10.02
		/// are not, however large the areas are.
		/// </summary>
		public bool Equals(Area obj)
		{
			return Math.Abs(Value - obj.Value) <= EqualsTolerance;
		}
		
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			// An exact type match is required, so a boxed double or another quantity struct
			// holding the same number is never equal.
			if (obj.GetType() != typeof(Area))
				return false;

			return Equals((Area)obj);
		}

		public override int GetHashCode()
		{
			// ReSharper disable once NonReadonlyMemberInGetHashCode
			return _value.GetHashCode();
		}

		public static bool operator ==(Area left, Area right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Area left, Area right)
		{
			return !left.Equals(right);
		}
	}
}
