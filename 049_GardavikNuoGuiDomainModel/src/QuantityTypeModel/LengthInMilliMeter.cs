/*
 * Wraps a double as a length in millimetres that converts implicitly to and from double, and
 * publishes the factors for converting millimetres to and from metres and inches. It has no
 * tolerance equality or ordering of its own.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, LengthInMilliMeter>))]
    public struct LengthInMilliMeter : IDomainValueType<double>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }
        public LengthInMilliMeter(double value)
        {
            _value = value;
        }

        public static implicit operator double(LengthInMilliMeter value)
        {
            return value._value;
        }

        public static implicit operator LengthInMilliMeter(double value)
        {
            return new LengthInMilliMeter(value);
        }

        /// <summary>
        /// Multiply by the matching factor to convert. For example, 2.5 m × 1000 = 2500 mm, and
        /// 50.8 mm × FromMilliMeterToInch = 2 in.
        /// </summary>
        public const double FromMeterToMilliMeter = 1000;        // 1 m = 1000 mm
        public const double FromMilliMeterToMeter = 0.001;       // 1 mm = 0.001 m
        public const double FromInchToMilliMeter  = 25.4;        // 1 in = 25,4 mm
        public const double FromMilliMeterToInch  = 0.03937007874015748; // 1/25.4 
    }
}
