/*
 * Holds a yearly energy figure as a double behind its own type; implicit conversions both ways let
 * it be used like a double, and no unit conversion or validation happens here.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, EnergyInMegaJoulePerYear>))]
	public struct EnergyInMegaJoulePerYear : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public EnergyInMegaJoulePerYear(double value)
		{
			_value = value;
		}

		public static implicit operator double(EnergyInMegaJoulePerYear value)
		{
			return value._value;
		}

		public static implicit operator EnergyInMegaJoulePerYear(double value)
		{
			return new EnergyInMegaJoulePerYear(value);
		}
	}
}
