/*
 * Wraps a double factor in a distinct struct whose implicit conversions both ways let it stand in
 * for a double; the wrapped number is neither checked nor scaled.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, AmbitionFactor>))]
	public struct AmbitionFactor : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public AmbitionFactor(double value)
		{
			_value = value;
		}

		public static implicit operator double(AmbitionFactor value)
		{
			return value._value;
		}

		public static implicit operator AmbitionFactor(double value)
		{
			return new AmbitionFactor(value);
		}
	}
}
