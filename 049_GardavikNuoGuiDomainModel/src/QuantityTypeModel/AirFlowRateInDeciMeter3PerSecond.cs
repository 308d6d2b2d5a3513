/*
 * Holds a flow rate as a bare double with implicit conversions to and from double. Nothing checks
 * or converts the unit, so the number is stored exactly as given and is assumed to already be in
 * dm3/s.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[Description("Unit: dm3/s")]
	[TypeConverter(typeof(DomainValueTypeConverter<double, AirFlowRateInDeciMeter3PerSecond>))]
	public struct AirFlowRateInDeciMeter3PerSecond : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public AirFlowRateInDeciMeter3PerSecond(double value)
		{
			_value = value;
		}

		public static implicit operator double(AirFlowRateInDeciMeter3PerSecond value)
		{
			return value._value;
		}

		public static implicit operator AirFlowRateInDeciMeter3PerSecond(double value)
		{
			return new AirFlowRateInDeciMeter3PerSecond(value);
		}
	}
}
