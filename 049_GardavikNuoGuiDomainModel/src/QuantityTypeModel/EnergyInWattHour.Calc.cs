/*
 * Wraps an energy amount in Wh as a double with implicit conversions both ways and supports
 * ordering through both the generic and the non-generic IComparable interfaces.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, EnergyInWattHour>))]
	public struct EnergyInWattHour : IDomainValueType<double>, IComparable, IComparable<EnergyInWattHour>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public EnergyInWattHour(double value)
		{
			_value = value;
		}
		public static implicit operator double(EnergyInWattHour value)
		{
			return value._value;
		}
		public static implicit operator EnergyInWattHour(double value)
		{
			return new EnergyInWattHour(value);
		}
		#region IComparable 
		/// <summary>
		/// The is test fails for null and for any other boxed type, so both throw
		/// ArgumentException; otherwise the numbers are compared exactly, with NaN lowest.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (!(obj is EnergyInWattHour))
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Value is not of type {0}.", typeof(EnergyInWattHour).Name), "obj");
			}
			return Value.CompareTo(((EnergyInWattHour)obj).Value);
		}
		public int CompareTo(EnergyInWattHour other)
		{
			return Value.CompareTo(other.Value);
		}
		#endregion
	}
}
