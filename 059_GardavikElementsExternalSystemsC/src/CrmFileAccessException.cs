/*
 * Exception for a CRM data file that cannot be accessed. It keeps the file name, builds its
 * message by formatting a resource string with the current culture, and stores the name in
 * serialized state next to the base exception's data.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Property = Gardavik.Elements.ExternalSystems.Crm.Properties.Resources;
namespace Gardavik.Elements.ExternalSystems.Crm
{
	[Serializable]
	public class CrmFileAccessException : ElementsException
	{
		private const string FileNamePropertyName = "FileName";

		public string FileName
		{
			get;
			private set;
		}

		/// <summary>
		/// Leaves FileName null.
		/// </summary>
		public CrmFileAccessException()
		{
		}

		public CrmFileAccessException(string fileName)
			: this(fileName, null)
		{
		}

		public CrmFileAccessException(string fileName, Exception inner)
			: base(CreateMessage(fileName), inner)
		{
			FileName = fileName;
		}

		/// <summary>
		/// Reads FileName back from the key that GetObjectData writes, so both must use the same
		/// constant.
		/// </summary>
		protected CrmFileAccessException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			FileName = info.GetString(FileNamePropertyName);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			info.AddValue(FileNamePropertyName, FileName);
		}

		/// <summary>
		/// Runs before the base constructor, so the message already contains fileName when the
		/// exception is built.
		/// </summary>
		private static string CreateMessage(string fileName)
		{
			return string.Format(CultureInfo.CurrentCulture, Property.CrmFileAccessException_Message_File, fileName);
		}
	}
}
