/*
 * Wraps an index value as a double with implicit conversions both ways and orders instances by
 * their number through both the generic and the non-generic IComparable.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, PmvIndex>))]
	public struct PmvIndex : IDomainValueType<double>, IComparable, IComparable<PmvIndex>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public PmvIndex(double value)
		{
			_value = value;
		}
		public static implicit operator double(PmvIndex value)
		{
			return value._value;
		}
		public static implicit operator PmvIndex(double value)
		{
			return new PmvIndex(value);
		}

		#region IComparable 
		/// <summary>
		/// Anything that is not a boxed PmvIndex, null included, throws ArgumentException; NaN
		/// sorts before every other value.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (!(obj is PmvIndex))
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Value is not of type {0}.", typeof(PmvIndex).Name), "obj");
			}
			return Value.CompareTo(((PmvIndex)obj).Value);
		}
		public int CompareTo(PmvIndex other)
		{
			return Value.CompareTo(other.Value);
		}
		#endregion
	}
}
