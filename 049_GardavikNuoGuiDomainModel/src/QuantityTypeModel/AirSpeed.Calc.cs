/*
 * Keeps an air speed as a plain double behind its own struct type, with implicit conversions in
 * both directions and no range or sign check on the wrapped number.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, AirSpeed>))]
	public struct AirSpeed : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public AirSpeed(double value)
		{
			_value = value;
		}
		public static implicit operator double(AirSpeed value)
		{
			return value._value;
		}
		public static implicit operator AirSpeed(double value)
		{
			return new AirSpeed(value);
		}
		
	}
}
