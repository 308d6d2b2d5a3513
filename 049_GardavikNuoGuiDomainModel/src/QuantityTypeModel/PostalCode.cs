/*
 * Wraps a string as a distinct postal code type that converts implicitly to and from string and
 * uses DomainValueTypeConverter for type conversion; the text is stored as given, with no length
 * or format check.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography.X509Certificates;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<string, PostalCode>))]

    public struct PostalCode : IDomainValueType<string>
    {
        private readonly string _value;
        public string Value
        {
            get { return _value; }
        }

        public PostalCode(string value)
        {
            _value = value;
        }

        public static implicit operator string(PostalCode value)
        {
            return value._value;
        }

        /// <summary>
        /// A null string yields a PostalCode holding null, as does default(PostalCode).
        /// </summary>
        public static implicit operator PostalCode(string value)
        {
            return new PostalCode(value);
        }
    }
}
