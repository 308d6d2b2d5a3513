/*
 * Wraps a double as a distinct MassFactor type that converts implicitly to and from double and
 * uses DomainValueTypeConverter for type conversion; it has no range check, tolerance equality or
 * ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, MassFactor>))]
    public struct MassFactor  : IDomainValueType<double>
    {
        /// <summary>
        /// default(MassFactor) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public MassFactor(double value)
        {
            _value = value;
        }

        public static implicit operator double(MassFactor value)
        {
            return value._value;
        }

        public static implicit operator MassFactor(double value)
        {
            return new MassFactor(value);
        }
    }
}
