/*
 * Gives a volumetric power figure its own struct type around a double, with implicit conversions
 * both ways and no checks on the value.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, PowerInWattPerMeter3>))]
	public struct PowerInWattPerMeter3 : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public PowerInWattPerMeter3(double value)
		{
			_value = value;
		}

		public static implicit operator double(PowerInWattPerMeter3 value)
		{
			return value._value;
		}
		
		public static implicit operator PowerInWattPerMeter3(double value)
		{
			return new PowerInWattPerMeter3(value);
		}
	}
}
