/*
 * Wraps a double with a tight relative equality test, applied by == and != as well as
 * Equals(object), while ordering uses exact comparison. As a result, two instances can test equal
 * even though CompareTo returns a non-zero result for them.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, SpecificArea>))]
	public struct SpecificArea : IDomainValueType<double>, IComparable<SpecificArea>
	{
		private readonly double _value;

		private const double EqualsRelativeTolerance = 1e-5;

		public double Value
		{
			get { return _value; }
		}

		public SpecificArea(double value)
		{
			_value = value;
		}

		public static implicit operator double(SpecificArea value)
		{
			return value._value;
		}
		
		public static implicit operator SpecificArea(double value)
		{
			return new SpecificArea(value);
		}

		/// <summary>
		/// The tolerance is 1e-5 times the argument's magnitude: this 2.0 and obj 2.00001 give a
		/// tolerance of about 2e-5 against a difference of 1e-5, so true, while obj 2.0001 fails;
		/// an obj of 0 matches only an exact zero.
		/// </summary>
		public bool Equals(SpecificArea obj)
		{
			return Math.Abs(obj._value - _value) <= (Math.Abs(obj._value * EqualsRelativeTolerance));
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (obj.GetType() != typeof(SpecificArea))
				return false;

			return Equals((SpecificArea)obj);
		}

		public override int GetHashCode()
		{
			// ReSharper disable once NonReadonlyMemberInGetHashCode
			return _value.GetHashCode();
		}
		
		public static bool operator ==(SpecificArea left, SpecificArea right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(SpecificArea left, SpecificArea right)
		{
			return !left.Equals(right);
		}
		
		/// <summary>
		/// Unlike Equals, this comparison uses no tolerance, so 2.0 against 2.00001 returns a
		/// negative result even though == reports the two as equal.
		/// </summary>
		public int CompareTo(SpecificArea other)
		{
			return Value.CompareTo(other.Value);
		}
	}
}
