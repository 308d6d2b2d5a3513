/*
 * Wraps an energy amount as a double in a distinct struct, converting implicitly to and from
 * double and keeping the number unchanged.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, EnergyInMegaJoule>))]
	public struct EnergyInMegaJoule : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public EnergyInMegaJoule(double value)
		{
			_value = value;
		}

		public static implicit operator double(EnergyInMegaJoule value)
		{
			return value._value;
		}

		public static implicit operator EnergyInMegaJoule(double value)
		{
			return new EnergyInMegaJoule(value);
		}
	}
}
