/*
 * Wraps a double as a distinct ReheatFactor type that converts implicitly to and from double and
 * uses DomainValueTypeConverter for type conversion; it has no range check, tolerance equality or
 * ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, ReheatFactor>))]
    public struct ReheatFactor :IDomainValueType<double>
    {
        /// <summary>
        /// default(ReheatFactor) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public ReheatFactor(double value)
        {
            _value = value;
        }

        public static implicit operator double(ReheatFactor value)
        {
            return value._value;
        }

        public static implicit operator ReheatFactor(double value)
        {
            return new ReheatFactor(value);
        }
    }
}
