/*
 * Wraps a concentration as a double with implicit conversions both ways and orders instances
 * through the generic and the non-generic IComparable, so typed and untyped sorting give the same
 * order.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, Concentration>))]
	public struct Concentration : IDomainValueType<double>, IComparable, IComparable<Concentration>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public Concentration(double value)
		{
			_value = value;
		}

		public static implicit operator double(Concentration value)
		{
			return value._value;
		}
		
		public static implicit operator Concentration(double value)
		{
			return new Concentration(value);
		}

		#region IComparable 
		/// <summary>
		/// Null or a boxed value of any other type throws ArgumentException; NaN orders below every
		/// number, as it does in double.CompareTo.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (!(obj is Concentration))
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Value is not of type {0}.", typeof(Concentration).Name), "obj");
			}
			return Value.CompareTo(((Concentration)obj).Value);
		}
		public int CompareTo(Concentration other)
		{
			return Value.CompareTo(other.Value);
		}
		#endregion
	}
}
