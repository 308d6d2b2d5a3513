/*
 * Wraps a string as a distinct e-mail address type that converts implicitly to and from string and
 * uses DomainValueTypeConverter for type conversion; the text is kept exactly as given, with no
 * format check.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<string, EmailAddress>))]
    public struct EmailAddress : IDomainValueType<string>
    {
        private readonly string _value;
        public string Value
        {
            get { return _value; }
        }
        public EmailAddress(string value)
        {
            _value = value;
        }

        public static implicit operator string(EmailAddress value)
        {
            return value._value;
        }

        /// <summary>
        /// A null string yields an EmailAddress holding null, and default(EmailAddress) holds null
        /// as well.
        /// </summary>
        public static implicit operator EmailAddress(string value)
        {
            return new EmailAddress(value);
        }
    }
}
