/*
 * Wraps a double as a distinct Irradiance type that converts implicitly to and from double and
 * uses DomainValueTypeConverter for type conversion; it has no range check, tolerance equality or
 * ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, Irradiance>))]
    public struct Irradiance : IDomainValueType<double> 
    {
        /// <summary>
        /// default(Irradiance) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public Irradiance(double value)
        {
            _value = value;
        }


        public static implicit operator double(Irradiance value)
        {
            return value._value;
        }

        public static implicit operator Irradiance(double value)
        {
            return new Irradiance(value);
        }
    }
}
