using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    /// <summary>
    /// Represents an URL value
    /// </summary>
	[Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<string, Url>))]
    public struct Url : IDomainValueType<string>
    {
        /// <summary>
        /// Gets the Url value
        /// </summary>
        public string Value { get { return _value; } }

        /// <summary>
        /// Holds the string as given, with no format check; default(Url) holds null, and converting
        /// it to string yields null.
        /// </summary>
        private readonly string _value;

        /// <summary>
        /// Creates a new instance of <see cref="Url"/>.
        /// </summary>
        /// <param name="value">The string Url value</param>
		public Url(string value)
		{
			// Null and empty strings are accepted; the implicit conversion from string calls this
			// constructor for every assignment.
			_value = value;
		}

        /// <summary>
        /// Converts a <see cref="Url"/> value to a string.
        /// </summary>
        /// <param name="value">The Url value</param>
        public static implicit operator string(Url value)
        {
            return value._value;
        }

        /// <summary>
        /// Converts a string value to a <see cref="Url"/>.
        /// </summary>
        /// <param name="value">The string value</param>
        public static implicit operator Url(string value)
        {
            return new Url(value);
        }

    }
}
