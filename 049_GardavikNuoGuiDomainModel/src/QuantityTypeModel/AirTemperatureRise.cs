/*
 * Gives a temperature rise its own struct type around a double, with implicit conversions to and
 * from double and no validation, so negative rises pass through unchanged.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, AirTemperatureRise>))]
	public struct AirTemperatureRise : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public AirTemperatureRise(double value)
		{
			_value = value;
		}

		public static implicit operator double(AirTemperatureRise value)
		{
			return value._value;
		}

		public static implicit operator AirTemperatureRise(double value)
		{
			return new AirTemperatureRise(value);
		}
	}
}
