using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	/// <summary>
	/// The specific infiltration perimeter of an object.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, SpecificInfiltrationPerimeter>))]
	public struct SpecificInfiltrationPerimeter : IDomainValueType<double>
	{
		#region Value

		/// <summary>
		/// Stored as a bare double with no range check, so negative, zero, NaN and infinite values
		/// pass through unchanged; default(SpecificInfiltrationPerimeter) holds 0 m/m².
		/// </summary>
		private readonly double _value;
		/// <summary>
		/// The value of this instance in m/m².
		/// </summary>
		public double Value { get { return _value; } }

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Creates a new instance of <see cref="SpecificInfiltrationPerimeter"/> representing the specified value in m/m².
		/// </summary>
		public SpecificInfiltrationPerimeter(double value)
		{
			// The implicit conversions in both directions route through this constructor, so any
			// double becomes a value of this type without a unit check.
			_value = value;
		}

		#endregion

		#region Operators

		/// <summary>
		/// Converts a <see cref="SpecificInfiltrationPerimeter"/> value to a double representing the value in m/m².
		/// </summary>
		public static implicit operator double(SpecificInfiltrationPerimeter value) { return value._value; }
		/// <summary>
		/// Converts a double representing the specified value in m/m² to a <see cref="SpecificInfiltrationPerimeter"/> value.
		/// </summary>
		public static implicit operator SpecificInfiltrationPerimeter(double value) { return new SpecificInfiltrationPerimeter(value); }
		#endregion
	}
}
