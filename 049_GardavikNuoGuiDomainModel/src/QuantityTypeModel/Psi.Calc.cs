/*
 * Wraps a double in a struct of its own whose implicit conversions in both directions let it be
 * used as a plain double.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
	[Serializable]
	[TypeConverter(typeof(DomainValueTypeConverter<double, Psi>))]
	public struct Psi : IDomainValueType<double>
	{
		private readonly double _value;

		public double Value
		{
			get { return _value; }
		}

		public Psi(double value)
		{
			_value = value;
		}

		public static implicit operator double(Psi value)
		{
			return value._value;
		}
		
		public static implicit operator Psi(double value)
		{
			return new Psi(value);
		}
	}
}
