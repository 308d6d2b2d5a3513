using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.Modules;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
	/// <summary>
	/// Thrown when a project is opened whose licence type does not match the application's. The two
	/// flags give the cause, and both may be set.
	/// </summary>
	public class LicenseTypeException : ElementsException
	{
		/// <summary>
		/// LicenseType of the application			
		/// </summary>
		public LicenseType ApplicationLicenseType { get; private set; }

		/// <summary>
		/// LicenseType of the project that is opened
		/// </summary>
		public LicenseType ProjectLicenseType { get; private set; }

		/// <summary>
		/// Causes of exception
		/// </summary>
		public bool CausedByOverallLicense { get; private set; }
		/// <summary>
		/// Set when the mismatch comes from the BIM licence.
		/// </summary>
		public bool CausedByBimLicense { get; private set; }


		/// <summary>
		/// LicenseTypeException, thrown when the license types of the application and the project do not match
		/// </summary>
		/// <param name="applicationLicenseType">LicenseType of the application</param>
		/// <param name="projectLicenseType">LicenseType of the project</param>
		/// <param name="causedByOverallLicense">Caused by Overall License</param>
		/// <param name="causedByBimLicense">Caused by BIM license</param>
		public LicenseTypeException (LicenseType applicationLicenseType, LicenseType projectLicenseType, bool causedByOverallLicense, bool causedByBimLicense)
		{
			ApplicationLicenseType = applicationLicenseType;
			ProjectLicenseType = projectLicenseType;
			CausedByOverallLicense = causedByOverallLicense;
			CausedByBimLicense = causedByBimLicense;
		}
	}
}
