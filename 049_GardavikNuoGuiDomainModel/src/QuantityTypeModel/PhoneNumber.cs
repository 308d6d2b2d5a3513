/*
 * Wraps a string as a distinct phone number type that converts implicitly to and from string and
 * uses DomainValueTypeConverter for type conversion; the digits and format are stored as given,
 * with no check.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;


namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<string, PhoneNumber>))]
    public struct PhoneNumber : IDomainValueType<string>
    {
        private readonly string _value;
        public string Value
        {
            get { return _value; }
        }

        public PhoneNumber(string value)
        {
            _value = value;
        }

        public static implicit operator string(PhoneNumber value)
        {
            return value._value;
        }

        /// <summary>
        /// A null string yields a PhoneNumber holding null, as does default(PhoneNumber).
        /// </summary>
        public static implicit operator PhoneNumber(string value)
        {
            return new PhoneNumber(value);
        }
    }
}
