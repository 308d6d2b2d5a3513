/*
 * Wraps a unitless double in a struct of its own, converting implicitly to and from double without
 * checking or scaling the number.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, Factor>))]
	public struct Factor : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public Factor(double value)
		{
			_value = value;
		}
		public static implicit operator double(Factor value)
		{
			return value._value;
		}
		public static implicit operator Factor(double value)
		{
			return new Factor(value);
		}
	}
}
