/*
 * Wraps a flow rate in m3/s as a double with implicit conversions both ways and publishes the
 * factors callers need to move between m3/s, L/s and m3/h. None of the factors is applied by the
 * struct itself.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[Description("Unit: m3/s")]
	[TypeConverter(typeof(DomainValueTypeConverter<double, FlowRateInMeter3PerSecond>))]
	public struct FlowRateInMeter3PerSecond : IDomainValueType<double>
	{
		private readonly double _value;

		/// <summary>
		/// 1 m3 is 1000 L, so 0.05 m3/s times 1000 is 50 L/s; the reciprocal on the next line goes
		/// back.
		/// </summary>
		public const double FromMeter3PerSecondToLiterPerSecond = 1000.0;
		public const double FromLiterPerSecondToMeter3PerSecond = 1.0 / 1000.0;
		public const double FromHourToSecond = 3600.0;
		public const double FromSecondToHour = 1.0 / 3600.0;		
		/// <summary>
		/// 1000 L per 3600 s turns 36 m3/h into 10 L/s; its partner 3.6 reverses the step, up to
		/// floating-point rounding.
		/// </summary>
		public const double FromMeter3PerHourToLiterPerSecond = 0.2777777777777778;		
		public const double FromLiterPerSecondToMeter3PerHour = 3.5999999999999996;		

		public double Value
		{
			get { return _value; }
		}
		
		public FlowRateInMeter3PerSecond(double value)
		{
			_value = value;
		}

		public static implicit operator double(FlowRateInMeter3PerSecond value)
		{
			return value._value;
		}
		
		public static implicit operator FlowRateInMeter3PerSecond(double value)
		{
			return new FlowRateInMeter3PerSecond(value);
		}
	}
}
