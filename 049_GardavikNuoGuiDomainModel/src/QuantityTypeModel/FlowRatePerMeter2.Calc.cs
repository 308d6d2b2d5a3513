/*
 * Wraps a double and defines equality as closeness within 1% of the compared value. The == and !=
 * operators and Equals(object) all delegate to the typed Equals, so they share the same rule.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, FlowRatePerMeter2>))]
	public struct FlowRatePerMeter2 : IDomainValueType<double>
	{
		private readonly double _value;

		private const double EqualsRelativeTolerance = 0.01;

		public double Value
		{
			get { return _value; }
		}
		
		public FlowRatePerMeter2(double value)
		{
			_value = value;
		}

		public static implicit operator double(FlowRatePerMeter2 value)
		{
			return value._value;
		}
		
		public static implicit operator FlowRatePerMeter2(double value)
		{
			return new FlowRatePerMeter2(value);
		}

		/// <summary>
		/// The tolerance scales with the argument: this 2.0 against obj 2.015 gives a tolerance of
		/// 0.02015 against a difference of 0.015, so true, while obj 2.03 gives 0.0203 against
		/// 0.03, so false; an obj of 0 matches only an exact zero.
		/// </summary>
		public bool Equals(FlowRatePerMeter2 obj)
		{
			double equalsTolerance = Math.Abs(obj._value * EqualsRelativeTolerance);
			return (Math.Abs(obj._value - _value) <= equalsTolerance);
		}
		
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			// Requires the exact type, so a boxed double or a different quantity struct with the
			// same number compares unequal.
			if (obj.GetType() != typeof(FlowRatePerMeter2))
				return false;

			return Equals((FlowRatePerMeter2)obj);
		}

		public override int GetHashCode()
		{
			// ReSharper disable once NonReadonlyMemberInGetHashCode
			return _value.GetHashCode();
		}

		public static bool operator ==(FlowRatePerMeter2 left, FlowRatePerMeter2 right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(FlowRatePerMeter2 left, FlowRatePerMeter2 right)
		{
			return !left.Equals(right);
		}		
	}
}
