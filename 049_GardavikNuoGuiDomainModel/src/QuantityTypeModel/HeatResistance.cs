/*
 * Wraps a double as a distinct HeatResistance type that converts implicitly to and from double and
 * uses DomainValueTypeConverter for type conversion; it has no validation, tolerance or ordering
 * and keeps the default struct equality.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, HeatResistance>))]
    public struct HeatResistance : IDomainValueType<double> 
    {
        /// <summary>
        /// default(HeatResistance) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public HeatResistance(double value)
        {
            _value = value;
        }

        public static implicit operator double(HeatResistance value)
        {
            return value._value;
        }

        public static implicit operator HeatResistance(double value)
        {
            return new HeatResistance(value);
        }
    }
}
