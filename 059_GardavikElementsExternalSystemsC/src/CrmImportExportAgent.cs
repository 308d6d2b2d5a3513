/*
 * Loads and saves Principal and Consultant objects as XML files through XmlSerializer, one object
 * per file. Each method opens its own FileStream and disposes it before it returns or throws. Two
 * kinds of failure become CRM exceptions that carry the path: a permission denial becomes
 * CrmFileAccessException, and a serializer error becomes CrmFileFormatException. Any other I/O
 * exception, such as a missing file, passes to the caller unchanged.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.ExternalSystems.Crm
{
	public static class CrmImportExportAgent
	{
		/// <summary>
		/// Extension values are stored without a leading dot.
		/// </summary>
		public const string DefaultPrincipalXmlExtension = "xop";
		public const string DefaultConsultantXmlExtension = "xad";

		public static Principal ReadPrincipal(string principalFile)
		{
			try
			{
				using (FileStream stream = new FileStream(principalFile, FileMode.Open, FileAccess.Read))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Principal));
					return serializer.Deserialize(stream) as Principal;
				}
			}
			catch (UnauthorizedAccessException)
			{
				// The original UnauthorizedAccessException is dropped and is not kept as the inner
				// exception.
				throw new CrmFileAccessException(principalFile);
			}
			catch (InvalidOperationException ex)
			{
				// XmlSerializer wraps the real cause, for example an XmlException at a malformed
				// element, in an InvalidOperationException. Unwrapping it exposes that cause, and
				// the code falls back to the wrapper when there is none.
				throw new CrmFileFormatException(principalFile, ex.InnerException ?? ex);
			}
		}

		public static void WritePrincipal(string principalFile, Principal principal)
		{
			try
			{
				// FileMode.Create overwrites an existing file, so a failure partway through
				// serialization leaves it truncated or partly written.
				using (FileStream stream = new FileStream(principalFile, FileMode.Create))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Principal));
					serializer.Serialize(stream, principal);
				}
			}
			catch (UnauthorizedAccessException)
			{
				throw new CrmFileAccessException(principalFile);
			}
			catch (InvalidOperationException ex)
			{
				throw new CrmFileFormatException(principalFile, ex.InnerException ?? ex);
			}
		}

		public static Consultant ReadConsultant(string consultantFile)
		{
			try
			{
				using (FileStream stream = new FileStream(consultantFile, FileMode.Open, FileAccess.Read))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Consultant));
					return serializer.Deserialize(stream) as Consultant;
				}
			}
			catch (UnauthorizedAccessException)
			{
				throw new CrmFileAccessException(consultantFile);
			}
			catch (InvalidOperationException ex)
			{
				throw new CrmFileFormatException(consultantFile, ex.InnerException ?? ex);
			}
		}

		public static void WriteConsultant(string consultantFile, Consultant consultant)
		{
			try
			{
				// Overwrites any existing consultant file, as WritePrincipal does.
				using (FileStream stream = new FileStream(consultantFile, FileMode.Create))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Consultant));
					serializer.Serialize(stream, consultant);
				}
			}
			catch (UnauthorizedAccessException)
			{
				throw new CrmFileAccessException(consultantFile);
			}
			catch (InvalidOperationException ex)
			{
				throw new CrmFileFormatException(consultantFile, ex.InnerException ?? ex);
			}
		}
	}
}
