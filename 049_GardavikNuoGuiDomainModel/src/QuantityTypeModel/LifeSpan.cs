/*
 * Wraps a double as a distinct LifeSpan type that converts implicitly to and from double and uses
 * DomainValueTypeConverter for type conversion; it has no range check, tolerance equality or
 * ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, LifeSpan>))]
    public struct LifeSpan :IDomainValueType<double>
    {
        /// <summary>
        /// default(LifeSpan) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public LifeSpan(double value)
        {
            _value = value;
        }

        public static implicit operator double(LifeSpan value)
        {
            return value._value;
        }

        public static implicit operator LifeSpan(double value)
        {
            return new LifeSpan(value);
        }
    }
}
