/*
 * Wraps a double as a distinct EpcValue type that converts implicitly to and from double and uses
 * DomainValueTypeConverter for type conversion; it has no range check, tolerance equality or
 * ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, EpcValue>))]
    public struct EpcValue : IDomainValueType<double>
    {
        /// <summary>
        /// default(EpcValue) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public EpcValue(double value)
        {
            _value = value;
        }

        public static implicit operator double(EpcValue value)
        {
            return value._value;
        }

        public static implicit operator EpcValue(double value)
        {
            return new EpcValue(value);
        }
    }
}
