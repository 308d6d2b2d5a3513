using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.Components
{
	/// <summary>
	/// Associatable Domain Object with ability to have a name.
	/// </summary>
	[DebuggerDisplay("{ProxyAwareType.Name}; {Name}; Id={ID}")]
	[Serializable]
	public abstract class NamedDomainObject : DomainObject, INamedObject, IXmlSerializable
	{
		/// <summary>
		/// Numbers are padded to five digits, so 7 gives "Name 00007"; larger numbers simply get
		/// longer.
		/// </summary>
		private const string NumberedNameFormat = "{0} {1:00000}";
		private const int DescriptionMaximumLength = 500;
		/// <summary>
		/// Shared by all named types, so default numbers rise across types and are not reset per
		/// type; the increment is not synchronised.
		/// </summary>
		private static long _namedObjectNumber;
		private readonly DomainStringProperty _nameProperty;

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public virtual string Name
		{
			get
			{
				// A null name reads as an empty string, so callers never see null.
				return _nameProperty.Value ?? String.Empty;
			}
			set
			{
				_nameProperty.Value = value;
			}
		}

		private readonly DomainStringProperty _description = new DomainStringProperty("Description", String.Empty, DescriptionMaximumLength);

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		[StringLength(DescriptionMaximumLength)]
		public virtual string Description
		{
			get
			{
				return _description.Value ?? String.Empty;
			}
			set
			{
				_description.Value = value;
			}
		}

		/// <summary>
		/// Creates a deep domain copy of this object, whose name gets the copy suffix.
		/// </summary>
		/// <returns>The copied object.</returns>
		public virtual INamedObject CloneWithNameSuffix()
		{
			return (INamedObject)DoDomainCopy(null, true);
		}

		/// <summary>
		/// Constructor with no arguments assigns a default name to the instance.
		/// </summary>
		protected NamedDomainObject()
		{
			// The number is consumed even if the default name is replaced later.
			var defaultName = FormatDefaultName(this);
			_nameProperty = new DomainStringProperty("Name", defaultName);
		}

		/// <summary>
		/// Constructor sets the name.
		/// </summary>
		/// <param name="name">The object's name.</param>
		protected NamedDomainObject(string name)
		{
			_nameProperty = new DomainStringProperty("Name", name);
		}

		private static string FormatDefaultName(NamedDomainObject namedDomainObject)
		{
			return GetFormattedName(GetTypeBasedName(GetClassType(namedDomainObject)), ++_namedObjectNumber);
		}

		private static Type GetClassType(DomainObject domainObject)
		{
			IOrmUtility ormUtility;
			// Without a registered IOrmUtility the runtime type is used; with one, the class it
			// resolves may differ, such as for proxies.
			if (!ServiceLocator.Container.TryResolve(out ormUtility))
			{
				return domainObject.GetType();
			}
			return ormUtility.GetClass(domainObject);
		}

		private static string GetTypeBasedName(Type type)
		{
			if (type.IsGenericType)
			{
				// For generic types the name comes from the first type argument, so a container's
				// name reflects its data type.
				type = type.GetGenericArguments().First();
			}
			// Every "Data" substring is removed, not only a suffix.
			return type.Name.Replace("Data", String.Empty);
		}

		internal static string GetFormattedName(string typeName, long namedObjectNumber)
		{
			return String.Format(CultureInfo.InvariantCulture, NumberedNameFormat, typeName, namedObjectNumber);
		}

		/// <summary>
		/// Sets the name, with a number if a previous object having the same name exists
		/// </summary>
		/// <param name="name">The desired name.</param>
		/// <param name="list">The object list.</param>
		public virtual void SetNumberedName(string name, IEnumerable<NamedDomainObject> list)
		{
			// The object itself is excluded, so renaming does not count its own current number.
			var numberedName = GetNumberedName(name, list.Where(x => x != this));
			Name = numberedName;
		}

		private static string GetNumberedName(string name, IEnumerable<INamedObject> list)
		{
			// Names match as "name (n)", but the result is formatted as "name 0000n", so newly
			// produced names are never counted by this pattern.
			var pattern = String.Format(CultureInfo.InvariantCulture, "{0} (\\d+)", Regex.Escape(name));
			// The pattern is unanchored, so it also matches inside longer names such as "x name
			// (3) y".
			var regEx = new Regex(pattern);
			var numbers = list
				.Select(obj => regEx.Match(obj.Name))
				.Where(match => match.Success)
				.Select(match =>
						{
							long number;
							// Digit runs too large for long fail to parse and count as 0.
							long.TryParse(match.Groups[1].ToString(), out number);
							return number;
						})
				.ToArray();
			// For example, existing numbers 2 and 5 give 6, and no matches give 1.
			var newNum = numbers.Any() ? numbers.Max() + 1 : 1;
			return GetFormattedName(name, newNum);
		}

		/// <summary>
		/// Sets the numbered name.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="list">The list.</param>
		public virtual void SetNumberedName(Type type, IEnumerable<NamedDomainObject> list)
		{
			var namedObjectName = GetTypeName(type);
			SetNumberedName(namedObjectName, list);
		}

		private static string GetNumberedName(Type type, IEnumerable<INamedObject> list)
		{
			return GetNumberedName(GetTypeName(type), list);
		}

		/// <summary>
		/// Gets a numbered name for the given type and list of named objects.
		/// </summary>
		/// <typeparam name="T"><see cref="INamedObject"/> derived Type.</typeparam>
		/// <param name="list">List of Named objects.</param>
		/// <returns>Numbered name.</returns>
		public static string GetNumberedName<T>(IEnumerable<T> list) where T : INamedObject
		{
			return GetNumberedName(typeof(T), list.Cast<INamedObject>());
		}

		/// <summary>
		/// Gets the type name.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns>Type name.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when argument is null.</exception>
		public static string GetTypeName(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			string typeName;
			// A TypeName attribute takes precedence over a DisplayName attribute, and the CLR type
			// name is the last fallback.
			if (!TryGetTypeName(type, out typeName))
			{
				typeName = type.Name;
			}

			return typeName;
		}

		private static bool TryGetTypeName(Type type, out string typeName)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			TypeNameAttribute typeNameAttribute;
			if (TryGetAttribute(type, out typeNameAttribute))
			{
				typeName = typeNameAttribute.GetName();
			}
			else
			{
				DisplayNameAttribute displayNameAttribute;
				if (TryGetAttribute(type, out displayNameAttribute))
				{
					typeName = displayNameAttribute.DisplayName;
				}
				else
				{
					typeName = null;
				}
			}

			return typeName != null;
		}

		private static bool TryGetAttribute<TAttribute>(Type type, out TAttribute attribute) where TAttribute : Attribute
		{
			// Attribute lookup is inherited, so a derived type picks up its base type's attribute.
			attribute = type.GetCustomAttributes(typeof(TAttribute), true).OfType<TAttribute>().FirstOrDefault();
			return attribute != null;
		}

		/// <summary>
		/// Sets a unique name among all names of the list.
		/// </summary>
		/// <param name="suggestedName">The desired name.</param>
		/// <param name="list">Named object list.</param>
		public virtual void SetUniqueName(string suggestedName, IEnumerable<NamedDomainObject> list)
		{
			Name = suggestedName;
			var arrItems = list.ToArray();
			// The recursion appends the copy suffix repeatedly until no other item has the name,
			// giving "a (Copy) (Copy)" on a second clash.
			if (arrItems.Any(obj => obj != this && obj.Name == Name))
			{
				var copyName = GetCopyName(Name);
				SetUniqueName(copyName, arrItems);
			}
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current object and its value.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return !String.IsNullOrEmpty(Name) ? Name : String.Empty;
		}

		/// <summary>
		/// Creates a domain copy of an <see cref="NamedDomainObject" />.
		/// </summary>
		/// <param name="container">The <see cref="IDomainObjectContainer" /> to use when creating the copy.</param>
		/// <param name="deepCopy">if set to <c>true</c> will domain copy all composite properties or entities; otherwise only non
		///     composite properties are copied.</param>
		/// <returns>A copy of the <see cref="NamedDomainObject" />.</returns>
		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			var namedDomainObject = base.DoDomainCopy(container, deepCopy) as NamedDomainObject;
			// Only a standalone copy with no container, and only when a distinct object was
			// returned, gets the copy suffix.
			if (container == null && namedDomainObject != null && namedDomainObject != this)
			{
				namedDomainObject.Name = GetCopyName(Name);
			}
			return namedDomainObject;
		}

		/// <summary>
		/// Gets a copy name based on the given name.
		/// </summary>
		/// <param name="name">Name to copy.</param>
		/// <returns>The copy name.</returns>
		private static string GetCopyName(string name)
		{
			// The suffix text comes from localised resources, so copy names depend on the UI
			// culture.
			return name + " (" + Properties.Resources.Copy + ")";
		}

		#region IXmlSerializable Members

		/// <summary>
		/// This method is reserved and should not be used. When implementing the <see cref="T:System.Xml.Serialization.IXmlSerializable"/> interface, you should return null (Nothing in Visual Basic) from this method, and instead, if specifying a custom schema is required, apply the <see cref="T:System.Xml.Serialization.XmlSchemaProviderAttribute"/> to the class.
		/// </summary>
		/// <returns>
		/// An <see cref="T:System.Xml.Schema.XmlSchema"/> that describes the XML representation of the object that is produced by the <see cref="M:System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)"/> method and consumed by the <see cref="M:System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)"/> method.
		/// </returns>
		public virtual XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Generates an object from its XML representation.
		/// </summary>
		/// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized.</param>
		public virtual void ReadXml(XmlReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			reader.MoveToContent();
			// Assumes the elements are ordered as Name then Description, directly inside the start
			// element; any other order throws XmlException.
			reader.ReadStartElement();

			Name = reader.ReadElementString("Name");
			Description = reader.ReadElementString("Description");

			// The end element is consumed only when no further sibling follows, so derived readers
			// can continue reading after these two fields.
			if (!reader.IsStartElement() && !reader.EOF)
			{
				reader.ReadEndElement();
			}
		}

		/// <summary>
		/// Converts an object into its XML representation.
		/// </summary>
		/// <param name="writer">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized.</param>
		public virtual void WriteXml(XmlWriter writer)
		{
			if (writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			// Writes only the inner elements; the enclosing element is written by the serializer.
			writer.WriteStartElement("Name");
			writer.WriteString(Name);
			writer.WriteEndElement();

			writer.WriteStartElement("Description");
			writer.WriteString(Description);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Determines whether the specified object is a library item derivation.
		/// </summary>
		/// <param name="namedDomainObject">The object to analyze; must be <c>non null</c>.</param>
		/// <returns><c>true</c> in case the specified object is a library item derivation; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
		public static bool IsLibraryItemOrSubtype(NamedDomainObject namedDomainObject)
		{
			if (namedDomainObject == null)
			{
				throw new ArgumentNullException("namedDomainObject");
			}
			return IsLibraryItemOrSubtype(namedDomainObject.ProxyAwareType);
		}

		private static bool IsLibraryItemOrSubtype(Type argType)
		{
			if (argType == null)
			{
				return false;
			}
			// Walks up the base types until it finds LibraryItem<T> whose T derives from
			// DataContainerBase, or until BaseType becomes null.
			return IsLibraryItem(argType) || IsLibraryItemOrSubtype(argType.BaseType);
		}

		private static bool IsLibraryItem(Type argType)
		{
			return argType.IsGenericType
				&& argType.GetGenericTypeDefinition() == typeof(LibraryItem<>)
				&& typeof(DataContainerBase).IsAssignableFrom(argType.GetGenericArguments()[0]);
		}
		#endregion
	}
}
