/*
 * Wraps an energy amount in kWh as a double with implicit conversions both ways and exposes the
 * scale factors for moving between kWh and Wh.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, EnergyInKiloWattHour>))]
	public struct EnergyInKiloWattHour : IDomainValueType<double>
	{
		private readonly double _value;

		/// <summary>
		/// Multiply kWh by 1000 to get Wh and Wh by 1/1000 to get kWh, so 2.5 kWh is 2500 Wh; the
		/// struct itself never applies either factor.
		/// </summary>
		public const double FromKiloWattHourToWattHour = 1000.0;
		public const double FromWattHourToKiloWattHour = 1.0 / 1000.0;

		public double Value
		{
			get { return _value; }
		}

		public EnergyInKiloWattHour(double value)
		{
			_value = value;
		}

		public static implicit operator double(EnergyInKiloWattHour value)
		{
			return value._value;
		}
		
		public static implicit operator EnergyInKiloWattHour(double value)
		{
			return new EnergyInKiloWattHour(value);
		}
	}
}
