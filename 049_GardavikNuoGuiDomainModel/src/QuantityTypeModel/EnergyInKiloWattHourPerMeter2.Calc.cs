/*
 * Gives an area-specific energy figure its own struct type around a double, with implicit
 * conversions in both directions and no checks on the number it carries.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, EnergyInKiloWattHourPerMeter2>))]
	public struct EnergyInKiloWattHourPerMeter2 : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public EnergyInKiloWattHourPerMeter2(double value)
		{
			_value = value;
		}

		public static implicit operator double(EnergyInKiloWattHourPerMeter2 value)
		{
			return value._value;
		}
		
		public static implicit operator EnergyInKiloWattHourPerMeter2(double value)
		{
			return new EnergyInKiloWattHourPerMeter2(value);
		}
	}
}
