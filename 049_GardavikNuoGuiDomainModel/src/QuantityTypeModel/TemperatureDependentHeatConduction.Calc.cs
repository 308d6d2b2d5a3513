using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	/// <summary>
	/// Wraps a double that is checked against a rule list held per value.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, TemperatureDependentHeatConduction>))]
	public struct TemperatureDependentHeatConduction : IDomainValueType<double>, IRuleBasedValidation, IComparable<TemperatureDependentHeatConduction>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public TemperatureDependentHeatConduction(double value)
		{
			_value = value;
		}

		public static implicit operator double(TemperatureDependentHeatConduction value)
		{
			return value._value;
		}
		
		public static implicit operator TemperatureDependentHeatConduction(double value)
		{
			return new TemperatureDependentHeatConduction(value);
		}

		#region IComparable 

		public int CompareTo(TemperatureDependentHeatConduction other)
		{
			return Value.CompareTo(other.Value);
		}

		#endregion

		#region IRuleBasedValidation Interface

		/// <summary>
		/// It stays null until it is assigned.
		/// </summary>
		private IValidationRule[] _rules;

		public IValidationRule[] Rules
		{
			get { return _rules; }
			set { _rules = value; }
		}

		/// <summary>
		/// validateCompositions is ignored; only the wrapped value is checked against its rules.
		/// </summary>
		public ValidationError[] Validate(bool validateCompositions)
		{
			return ValidationHelper.Validate(Value, Rules);
		}
		#endregion
	}
}
