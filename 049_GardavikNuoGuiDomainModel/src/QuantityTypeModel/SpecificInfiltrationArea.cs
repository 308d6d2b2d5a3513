/*
 * Wraps a double as a distinct SpecificInfiltrationArea type that converts implicitly to and from
 * double and uses DomainValueTypeConverter for type conversion; it has no range check, tolerance
 * equality or ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, SpecificInfiltrationArea>))]
    public struct SpecificInfiltrationArea : IDomainValueType<double>
    {
        /// <summary>
        /// default(SpecificInfiltrationArea) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public SpecificInfiltrationArea(double value)
        {
            _value = value;
        }

        public static implicit operator double(SpecificInfiltrationArea value)
        {
            return value._value;
        }

        public static implicit operator SpecificInfiltrationArea(double value)
        {
            return new SpecificInfiltrationArea(value);
        }
    }
}
