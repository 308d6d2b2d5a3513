using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	/// <summary>
	/// The specific mass of an object.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, SpecificMass>))]
	public struct SpecificMass : IDomainValueType<double>
	{
		#region Value

		/// <summary>
		/// Stored as a bare double in kg/m³ without validation; default(SpecificMass) is 0, and
		/// equality is the default field-wise struct comparison, with no tolerance.
		/// </summary>
		private readonly double _value;
		/// <summary>
		/// The value of this instance in kg/m³.
		/// </summary>
		public double Value { get { return _value; } }

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Creates a new instance of <see cref="SpecificMass"/> representing the specified value in kg/m³.
		/// </summary>
		public SpecificMass(double value)
		{
			// Both implicit conversions use this constructor, so a plain double of any unit is
			// taken as kg/m³ as it stands.
			_value = value;
		}

		#endregion

		#region Operators

		/// <summary>
		/// Converts a <see cref="SpecificMass"/> value to a double representing the value in kg/m³.
		/// </summary>
		public static implicit operator double(SpecificMass value) { return value._value; }
		/// <summary>
		/// Converts a double representing the specified value in kg/m³ to a <see cref="SpecificMass"/> value.
		/// </summary>
		public static implicit operator SpecificMass(double value) { return new SpecificMass(value); }
		#endregion
	}
}
