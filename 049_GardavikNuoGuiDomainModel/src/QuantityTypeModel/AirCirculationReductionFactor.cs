/*
 * Wraps a double in its own value type with implicit conversions both ways, so it passes and
 * computes like a plain double. No range is checked, so any double is accepted, including
 * negatives and NaN.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, AirCirculationReductionFactor>))]
	public struct AirCirculationReductionFactor : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public AirCirculationReductionFactor(double value)
		{
			_value = value;
		}

		public static implicit operator double(AirCirculationReductionFactor value)
		{
			return value._value;
		}

		public static implicit operator AirCirculationReductionFactor(double value)
		{
			return new AirCirculationReductionFactor(value);
		}
	}
}
