/*
 * Wraps a double as a thermal mass that converts implicitly to and from double and offers three
 * shared preset values. It has no tolerance equality, ordering or range check.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, ThermalMass>))]
    public struct ThermalMass :IDomainValueType<double>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public ThermalMass(double value)
        {
            _value = value;
        }

        public static implicit operator double(ThermalMass value)
        {
            return value._value;
        }

        public static implicit operator ThermalMass(double value)
        {
            return new ThermalMass(value);
        }

        /// <summary>
        /// Each preset is built from a double literal through the implicit conversion above, once
        /// when the type initialises.
        /// </summary>
        public static readonly ThermalMass HeavyThermalMass = 500;
        public static readonly ThermalMass MediumThermalMass = 200;
        public static readonly ThermalMass LightThermalMass = 100;
    }
}
