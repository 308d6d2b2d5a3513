/*
 * Wraps a coordinate string as its own struct type that converts implicitly to and from string and
 * uses DomainValueTypeConverter for type conversion; the text is stored unparsed, so no latitude
 * or longitude is checked or extracted.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography.X509Certificates;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<string, GeoCoordinate>))]
    public struct GeoCoordinate :IDomainValueType<string>
    {
        private readonly string _value;
        public string Value
        {
            get { return _value; }
        }


        public GeoCoordinate(string value)
        {
            _value = value;
        }

        public static implicit operator string(GeoCoordinate value)
        {
            return value._value;
        }

        /// <summary>
        /// A null string yields a GeoCoordinate holding null, as does default(GeoCoordinate).
        /// </summary>
        public static implicit operator GeoCoordinate(string value)
        {
            return new GeoCoordinate(value);
        }
    }
}
