/*
 * Wraps a mass as a double in a get-only auto-property that is set once by the constructor, with
 * implicit conversions both ways and no range check.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, Mass>))]
	public struct Mass : IDomainValueType<double>
	{
		public double Value { get; }

		public Mass(double value)
		{
			Value = value;
		}

		public static implicit operator double(Mass value)
		{
			return value.Value;
		}

		public static implicit operator Mass(double value)
		{
			return new Mass(value);
		}
	}
}
