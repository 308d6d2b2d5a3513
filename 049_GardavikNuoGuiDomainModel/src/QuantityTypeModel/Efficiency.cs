/*
 * Wraps an efficiency together with its own list of validation rules. Building one through the
 * constructor or the implicit conversion from double installs the single known efficiency rule,
 * and Validate passes the value and that list to the shared validation helper. Equality uses a
 * fixed absolute tolerance while CompareTo compares exact numbers, so two values can be equal yet
 * compare as non-zero.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, Efficiency>))]
	public struct Efficiency : IDomainValueType<double>, IRuleBasedValidation, IComparable<Efficiency>
	{
		private readonly double _value;

		/// <summary>
		/// Not readonly so that Rules can replace the list; a default(Efficiency), such as a fresh
		/// array element, never runs the constructor and holds null here.
		/// </summary>
		private IValidationRule[] _rules;

		private const double EqualsTolerance = 0.0005;

		public double Value
		{
			get { return _value; }
		}

		public Efficiency(double value)
		{
			_value = value;

			// A new one-element array is made for each construction; copies of the struct made
			// afterwards share that same array reference.
			_rules = new IValidationRule[] { KnownRules.Efficiency };
		}

		public static implicit operator double(Efficiency value)
		{
			return value._value;
		}

		public static implicit operator Efficiency(double value)
		{
			return new Efficiency(value);
		}

		public IValidationRule[] Rules
		{
			get { return _rules; }
			set { _rules = value; }
		}

		/// <summary>
		/// The validateCompositions flag is not used; only Value is checked against Rules, which is
		/// null for a default instance.
		/// </summary>
		public ValidationError[] Validate(bool validateCompositions)
		{
			return ValidationHelper.Validate(Value, Rules);
		}

		#region IComparable 

		public int CompareTo(Efficiency other)
		{
			return Value.CompareTo(other.Value);
		}

		/// <summary>
		/// With the absolute tolerance of 0.0005, 0.8 and 0.8004 are equal and 0.8 and 0.8006 are
		/// not; the test is symmetric because the tolerance does not depend on either value.
		/// </summary>
		public bool Equals(Efficiency other)
		{
			return (Math.Abs(other._value - _value) <= EqualsTolerance);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (obj.GetType() != typeof(Efficiency)) return false;
			return Equals((Efficiency)obj);
		}

		public override int GetHashCode()
		{
			// ReSharper disable once NonReadonlyMemberInGetHashCode
			return _value.GetHashCode();
		}

		public static bool operator ==(Efficiency left, Efficiency right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Efficiency left, Efficiency right)
		{
			return !left.Equals(right);
		}

		#endregion
	}
}
