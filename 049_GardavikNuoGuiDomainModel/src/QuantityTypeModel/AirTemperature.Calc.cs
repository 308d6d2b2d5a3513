/*
 * Wraps an air temperature as a double, converts implicitly to and from double, and orders
 * instances by their numeric value. Its text form follows the current culture, unlike types here
 * that keep the default ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, AirTemperature>))]
	public struct AirTemperature : IDomainValueType<double>, IComparable, IComparable<AirTemperature>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public AirTemperature(double value)
		{
			_value = value;
		}

		public static implicit operator double(AirTemperature value)
		{
			return value._value;
		}
		
		public static implicit operator AirTemperature(double value)
		{
			return new AirTemperature(value);
		}

		/// <summary>
		/// The output depends on the thread's culture: 21.5 is written as "21,5" under a culture
		/// whose decimal separator is a comma.
		/// </summary>
		public override string ToString()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		#region IComparable 
		/// <summary>
		/// Throws ArgumentException for null or a boxed value of any other type, a boxed double
		/// included; otherwise compares the numbers exactly.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (!(obj is AirTemperature))
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Value is not of type {0}.", typeof(AirTemperature).Name), "obj");
			}
			return Value.CompareTo(((AirTemperature)obj).Value);
		}
		public int CompareTo(AirTemperature other)
		{
			return Value.CompareTo(other.Value);
		}
		#endregion
	}
}
