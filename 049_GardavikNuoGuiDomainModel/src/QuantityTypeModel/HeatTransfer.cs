/*
 * Wraps a double that carries its own validation rule list, empty when built through the
 * constructor or the implicit conversion. Validate passes the value and that list to the shared
 * validation helper. Equality allows a 1% relative difference, while CompareTo orders by exact
 * numbers.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, HeatTransfer>))]
	public struct HeatTransfer : IDomainValueType<double>, IRuleBasedValidation, IComparable<HeatTransfer>
	{
		private readonly double _value;

		private IValidationRule[] _rules;

		private const double EqualsRelativeTolerance = 1E-2;

		public double Value
		{
			get { return _value; }
		}
		
		public HeatTransfer(double value)
		{
			_value = value;

			// Constructed values start with an empty list rather than null, so Validate receives
			// no rules; a default(HeatTransfer) that skipped the constructor still holds null.
			_rules = new IValidationRule[0];
		}

		public static implicit operator double(HeatTransfer value)
		{
			return value._value;
		}

		public static implicit operator HeatTransfer(double value)
		{
			return new HeatTransfer(value);
		}

		public IValidationRule[] Rules
		{
			get { return _rules; }
			set { _rules = value; }
		}

		/// <summary>
		/// The validateCompositions flag is ignored; only Value is checked, against whatever array
		/// Rules currently holds.
		/// </summary>
		public ValidationError[] Validate(bool validateCompositions)
		{
			return ValidationHelper.Validate(Value, Rules);
		}
		
		public int CompareTo(HeatTransfer other)
		{
			return Value.CompareTo(other.Value);
		}
		
		/// <summary>
		/// The tolerance is 1% of the argument's magnitude: for this 5.0 and other 5.04 it is
		/// 0.0504, and the difference of 0.04 gives true; when other is 0 only an exact zero
		/// matches.
		/// </summary>
		public bool Equals(HeatTransfer other)
		{
			double equalsTolerance = Math.Abs(other._value * EqualsRelativeTolerance);
			return (Math.Abs(other._value - _value) <= equalsTolerance);
		}
		
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (obj.GetType() != typeof(HeatTransfer))
				return false;

			return Equals((HeatTransfer)obj);
		}

		public override int GetHashCode()
		{
			// ReSharper disable once NonReadonlyMemberInGetHashCode
			return _value.GetHashCode();
		}

		public static bool operator ==(HeatTransfer left, HeatTransfer right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(HeatTransfer left, HeatTransfer right)
		{
			return !left.Equals(right);
		}
		
	}
}
