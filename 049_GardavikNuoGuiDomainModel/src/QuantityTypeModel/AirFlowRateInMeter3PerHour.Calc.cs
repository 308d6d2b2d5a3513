/*
 * Wraps a flow rate in m3/h as a double, converts implicitly to and from double, and orders
 * instances by their numbers so collections of them can be sorted. The public constants are scale
 * factors for callers that move between m3/h and dm3/s.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[Description("Unit: m3/h")]
	[TypeConverter(typeof(DomainValueTypeConverter<double, AirFlowRateInMeter3PerHour>))]
	public struct AirFlowRateInMeter3PerHour : IDomainValueType<double>, IComparable, IComparable<AirFlowRateInMeter3PerHour>
	{
		private readonly double _value;

		/// <summary>
		/// 1 m3 is 1000 dm3 and 1 h is 3600 s, so multiplying by 1000/3600 turns 36 m3/h into 10
		/// dm3/s; the next constant reverses this, up to floating-point rounding.
		/// </summary>
		public const double FromMeter3PerHourToDeciMeter3PerSecond = 0.2777777777777778;
		public const double FromDeciMeter3PerSecondToMeter3PerHour = 3.5999999999999996;

		public double Value
		{
			get { return _value; }
		}
		
		public AirFlowRateInMeter3PerHour(double value)
		{
			_value = value;
		}
		public static implicit operator double(AirFlowRateInMeter3PerHour value)
		{
			return value._value;
		}
		public static implicit operator AirFlowRateInMeter3PerHour(double value)
		{
			return new AirFlowRateInMeter3PerHour(value);
		}
		#region IComparable 
		/// <summary>
		/// Null and every other type throw ArgumentException because the is test fails for both;
		/// NaN sorts below every number, following double.CompareTo.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (!(obj is AirFlowRateInMeter3PerHour))
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Value is not of type {0}.", typeof(AirFlowRateInMeter3PerHour).Name), "obj");
			}
			return Value.CompareTo(((AirFlowRateInMeter3PerHour)obj).Value);
		}
		public int CompareTo(AirFlowRateInMeter3PerHour other)
		{
			return Value.CompareTo(other.Value);
		}
		#endregion
	}
}
