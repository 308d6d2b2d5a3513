using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	/// <summary>
	/// The heat transfer of a linear part.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, LinearHeatConduction>))]
	public struct LinearHeatConduction : IDomainValueType<double>
	{
		#region Value

		/// <summary>
		/// Stored as a bare double in W/mK; no range is enforced, and default(LinearHeatConduction)
		/// holds 0. Equality is exact, unlike the volume types.
		/// </summary>
		private readonly double _value;
		/// <summary>
		/// The value of this instance in W/mK.
		/// </summary>
		public double Value { get { return _value; } }

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Creates a new instance of <see cref="LinearHeatConduction"/> representing the specified value in W/mK.
		/// </summary>
		public LinearHeatConduction(double value)
		{
			// Any double reaches here through the implicit conversion from double, so callers must
			// already hold the value in W/mK.
			_value = value;
		}

		#endregion

		#region Operators

		/// <summary>
		/// Converts a <see cref="LinearHeatConduction"/> value to a double representing the value in W/mK.
		/// </summary>
		public static implicit operator double(LinearHeatConduction value) { return value._value; }
		/// <summary>
		/// Converts a double representing the specified value in W/mK to a <see cref="LinearHeatConduction"/> value.
		/// </summary>
		public static implicit operator LinearHeatConduction(double value) { return new LinearHeatConduction(value); }
		#endregion
	}
}
