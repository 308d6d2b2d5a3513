using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
	/// <summary>
	/// Provides a class for collecting information about the domain object fields.
	/// </summary>
	public class DomainPropertyInfo
	{
		static readonly Dictionary<Type, List<FieldInfo>> TypeWithDomainPropertyFields = new Dictionary<Type, List<FieldInfo>>();

		/// <summary>
		/// Gets all <see cref="IDomainProperty"/> fields related to the given <see cref="DomainObject"/>.
		/// </summary>
		/// <param name="domainObject">
		/// Object to get domain property values for.
		/// </param>
		/// <returns>
		/// Domain values of the given domain object.
		/// </returns>
		public static IEnumerable<IDomainProperty> GetDomainPropertyValues (DomainObject domainObject)
		{
			foreach (var field in GetDomainPropertyFields(domainObject.ProxyAwareType))
			{
				// Every domain property field must be assigned by the constructor; a null field
				// fails here rather than later.
				var property = (IDomainProperty)field.GetValue(domainObject);
				if (property == null)
				{
					throw new InvalidOperationException(
						string.Format(
							CultureInfo.InvariantCulture,
							"Type [{0}] has a field [{1}] which is not initially assigned.",
							domainObject.ProxyAwareType.Name,
							field.Name));
				}
				// The values are yielded lazily, so the null check runs only as the caller
				// enumerates.
				yield return property;
			}
		}

		/// <summary>
		/// Gets all <see cref="IDomainProperty"/> fields related to the given <see cref="DomainObject"/> type.
		/// </summary>
		/// <param name="domainObjectType">
		/// Type of the object to get domain property fields for.
		/// </param>
		/// <returns>
		/// Field values of the given domain object using reflection.
		/// </returns>
		public static List<FieldInfo> GetDomainPropertyFields (Type domainObjectType)
		{
			// Only DomainObject subtypes are accepted; any other type throws ArgumentException
			// before the cache is touched.
			if (!typeof (DomainObject).IsAssignableFrom(domainObjectType))
			{
				throw new ArgumentException("Value is not of the required type.", "domainObjectType");
			}

			// The cache is a plain Dictionary with no lock, so concurrent first calls for a type
			// can race.
			if (!TypeWithDomainPropertyFields.ContainsKey(domainObjectType))
			{
				IEnumerable<FieldInfo> fields =
					domainObjectType
						.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.Where(field => typeof (IDomainProperty).IsAssignableFrom(field.FieldType));

				// Recursion stops at DomainObject itself, so base-type fields come first in the
				// list; DoDomainCopy pairs source and copy fields by this position.
				if (domainObjectType.BaseType != typeof (DomainObject))
				{
					fields = GetDomainPropertyFields(domainObjectType.BaseType).Concat(fields);
				}

				TypeWithDomainPropertyFields[domainObjectType] = fields.ToList();
			}

			return TypeWithDomainPropertyFields[domainObjectType];
		}
	}
}
