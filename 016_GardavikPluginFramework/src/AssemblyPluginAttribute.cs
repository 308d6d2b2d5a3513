/*
 * Marks an assembly, at most once, with an identifying guid that is kept as text and parsed into a
 * Guid only when Id is read.
 */
using System;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A mandatory attribute to flag an assembly as a plugin assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public sealed class AssemblyPluginAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyPluginAttribute" /> class.
		/// </summary>
		/// <param name="guid">The unique id in the form of a guid, used to identify the contents of the assembly.</param>
		public AssemblyPluginAttribute(String guid)
		{
			Guid = guid;
		}

		/// <summary>
		/// Gets the unique id of the assembly in the form of a guid, used to identify the contents of the assembly.
		/// </summary>
		public String Guid { get; private set; }

		/// <summary>
		/// Gets the id of the assembly.
		/// </summary>
		public Guid Id
		{
			// The text is parsed again on every read. A null string throws ArgumentNullException
			// and a malformed one throws FormatException from the Guid constructor.
			get { return new Guid(Guid); }
		}
	}
}
