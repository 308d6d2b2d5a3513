/*
 * Reports that a project cannot be opened under the application's license. It records both license
 * types and whether the overall license table refused the project, as opposed to the trial-module
 * check. The three values are written in GetObjectData and read back under the same keys in the
 * serialization constructor, so the key strings in both places must stay identical.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.Modules;


namespace Gardavik.NuoGui.DomainModel.Interfaces
{
	[Serializable]
	public class LicenseTypeException : ElementsException
	{
		public LicenseType ApplicationLicenseType { get; }
		public LicenseType ProjectLicenseType { get; }
		public bool CausedByOverallLicense { get; }

		public LicenseTypeException(LicenseType applicationLicenseType, LicenseType projectLicenseType, bool causedByOverallLicense)
		{
			ApplicationLicenseType = applicationLicenseType;
			ProjectLicenseType = projectLicenseType;
			CausedByOverallLicense = causedByOverallLicense;
		}

		[SecuritySafeCritical]
		protected LicenseTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			ApplicationLicenseType = (LicenseType)info.GetValue("ApplicationLicenseType", typeof(LicenseType));
			ProjectLicenseType = (LicenseType)info.GetValue("ProjectLicenseType", typeof(LicenseType));
			CausedByOverallLicense = info.GetBoolean("CausedByOverallLicense");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base data is written first so that the base class's state travels alongside the
			// three license values.
			base.GetObjectData(info, context);

			info.AddValue("ApplicationLicenseType", ApplicationLicenseType);
			info.AddValue("ProjectLicenseType", ProjectLicenseType);
			info.AddValue("CausedByOverallLicense", CausedByOverallLicense);
		}
	}
}
