/*
 * Exception for a CRM data file whose contents cannot be read or written as the expected XML. It
 * records the offending file name, takes its message from a culture-formatted resource string, and
 * carries the name through serialization.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Property = Gardavik.Elements.ExternalSystems.Crm.Properties.Resources;
namespace Gardavik.Elements.ExternalSystems.Crm
{
	[Serializable]
	public class CrmFileFormatException : ElementsException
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
		public CrmFileFormatException()
		{
		}

		public CrmFileFormatException(string fileName)
			: this(fileName, null)
		{
		}

		public CrmFileFormatException(string fileName, Exception inner)
			: base(CreateMessage(fileName), inner)
		{
			FileName = fileName;
		}

		/// <summary>
		/// Must read the same key that GetObjectData adds, or the file name is lost on round trip.
		/// </summary>
		protected CrmFileFormatException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			FileName = info.GetString(FileNamePropertyName);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			info.AddValue(FileNamePropertyName, FileName);
		}

		private static string CreateMessage(string fileName)
		{
			return string.Format(CultureInfo.CurrentCulture, Property.CrmFileFormatException_Message_File, fileName);
		}
	}
}
