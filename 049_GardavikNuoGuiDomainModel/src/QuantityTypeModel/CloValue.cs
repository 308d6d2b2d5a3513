/*
 * Wraps a double and treats two values as equal when they differ by at most 1% of the compared
 * value. The == and != operators and Equals(object) all reuse that typed Equals, so they share the
 * same rule.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, CloValue>))]
	public struct CloValue : IDomainValueType<double>
	{
		private readonly double _value;

		private const double EqualsRelativeTolerance = 1E-2;

		public double Value
		{
			get { return _value; }
		}
		
		public CloValue(double value)
		{
			_value = value;
		}

		public static implicit operator double(CloValue value)
		{
			return value._value;
		}

		public static implicit operator CloValue(double value)
		{
			return new CloValue(value);
		}
		
		public bool Equals(CloValue obj)
		{
			// The tolerance comes from the argument's magnitude: for this 0.5 and obj 0.504 it is
			// 0.00504 and the difference 0.004 gives true, while obj 0.51 gives 0.0051 against
			// 0.01 and false; when obj is 0 only an exact zero matches.
			double equalsTolerance = Math.Abs(obj._value * EqualsRelativeTolerance);
			return (Math.Abs(obj._value - _value) <= equalsTolerance);
		}
		
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (obj.GetType() != typeof(CloValue))
				return false;

			return Equals((CloValue)obj);
		}

		public override int GetHashCode()
		{
			// ReSharper disable once NonReadonlyMemberInGetHashCode
			return _value.GetHashCode();
		}

		public static bool operator ==(CloValue left, CloValue right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(CloValue left, CloValue right)
		{
			return !left.Equals(right);
		}
	}
}
