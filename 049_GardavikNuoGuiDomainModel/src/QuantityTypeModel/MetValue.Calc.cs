/*
 * Carries a double in a dedicated struct type, converting implicitly to and from double and
 * leaving the number unchecked.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, MetValue>))]
	public struct MetValue : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public MetValue(double value)
		{
			_value = value;
		}

		public static implicit operator double(MetValue value)
		{
			return value._value;
		}
		
		public static implicit operator MetValue(double value)
		{
			return new MetValue(value);
		}
	}
}
