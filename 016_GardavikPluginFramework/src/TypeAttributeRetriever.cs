using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A helper class to retrieve type attributes using reflection.
    /// </summary>
    public static class TypeAttributeRetriever
    {
        /// <summary>
        /// Gets the unified identifier (GUID) registered via an <see cref="GuidAttribute"/> for the specified <paramref name="type" />.
        /// The GUID is expected to have the no-separator format, e.g. <c>4f62559f33d34f2aa926558cc61ca003</c>.
        /// Throws an exception if the <paramref name="type" /> is not decorated with a valid <see cref="GuidAttribute"/>.
        /// </summary>
        /// <param name="type">The type object.</param>
        public static Guid GetGuid(Type type)
        {
            // Throwing wrapper around TryGetGuid. A missing attribute and an all-zero GUID both
            // fail.
            Guid id;
            if (!TryGetGuid(type, out id))
            {
                throw new GardavikException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.TypeAttributeRetriever_GetGuid_MissingOrInvalidGuid,
                        type));
            }
            return id;
        }

        /// <summary>
        /// Tries to get the unified identifier (GUID) registered via an <see cref="GuidAttribute"/> for the specified <paramref name="type" />.
        /// The GUID is expected to have the no-separator format, e.g. <c>4f62559f33d34f2aa926558cc61ca003</c>.
        /// </summary>
        /// <param name="type">The type object.</param>
        /// <param name="id">The GUID when retrieved successfully, else <see cref="Guid.Empty" />.</param>
        /// <returns>True when the GUID could be retrieved, else false.</returns>
        public static bool TryGetGuid(Type type, out Guid id)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            GuidAttribute attribute;
            // Guid.Empty also marks failure, so a type whose attribute holds the empty GUID is
            // treated as having none. A value Guid cannot parse throws FormatException instead of
            // returning false.
            id = TryGetAttribute(type, out attribute) ? GetGuid(attribute) : Guid.Empty;
            return id != Guid.Empty;
        }

        private static Guid GetGuid(GuidAttribute attribute)
        {
            // The Guid constructor accepts the no-separator form as well as other standard
            // formats.
            return new Guid(attribute.Value);
        }

        private static bool TryGetAttribute<TAttribute>(Type type, out TAttribute attribute) where TAttribute : Attribute
        {
            // Inherited attributes are included, so a subclass without its own GuidAttribute
            // reports its base type's GUID. When more than one attribute matches, the first one
            // returned wins.
            attribute = type.GetCustomAttributes(typeof (TAttribute), true).OfType<TAttribute>().FirstOrDefault();
            return attribute != null;
        }

        /// <summary>
        /// Tries to get the type name registered via a <see cref="TypeNameAttribute" /> or a <see cref="DisplayNameAttribute" />
        /// for the specified <paramref name="type" />.
        /// </summary>
        /// <param name="type">The type object.</param>
        /// <param name="typeName">The type name.</param>
        public static bool TryGetTypeName(Type type, out string typeName)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            TypeNameAttribute typeNameAttribute;
            // TypeNameAttribute takes precedence. DisplayNameAttribute is consulted only when
            // TypeNameAttribute is absent, even if GetName returns null.
            if (TryGetAttribute(type, out typeNameAttribute))
            {
                typeName = typeNameAttribute.GetName();
            }
            else
            {
                DisplayNameAttribute displayNameAttribute;
                typeName = TryGetAttribute(type, out displayNameAttribute) ? displayNameAttribute.DisplayName : null;
            }
            // A null name counts as missing. An empty name counts as found.
            return typeName != null;
        }

        /// <summary>
        /// Gets the type name registered via a <see cref="TypeNameAttribute" /> or a <see cref="DisplayNameAttribute" />
        /// for the specified <paramref name="type" />. If no attribute is present, throws a <see cref="GardavikException" />.
        /// </summary>
        /// <param name="type">The type object.</param>
        public static string GetTypeName(Type type)
        {
            // A null type reaches TryGetTypeName and throws ArgumentNullException, not
            // GardavikException.
            string typeName;
            if (!TryGetTypeName(type, out typeName))
            {
                throw new GardavikException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.TypeAttributeRetriever_GetTypeName_MissingOrNullValue,
                        type));
            }
            return typeName;
        }
    }
}
