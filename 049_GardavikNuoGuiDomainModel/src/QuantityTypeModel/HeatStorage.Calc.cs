/*
 * Keeps a heat storage figure as a double inside its own struct, with implicit conversions both
 * ways and no validation of the value.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, HeatStorage>))]
	public struct HeatStorage : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public HeatStorage(double value)
		{
			_value = value;
		}
		public static implicit operator double(HeatStorage value)
		{
			return value._value;
		}
		public static implicit operator HeatStorage(double value)
		{
			return new HeatStorage(value);
		}
	}
}
