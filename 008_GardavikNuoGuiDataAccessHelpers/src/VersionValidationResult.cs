namespace Gardavik.NuoGui.DataAccess.Helpers
{
	/// <summary>
	/// Representes the result of comparing two Version instances with VersionInformationHelper.Validate.
	/// </summary>
	public enum VersionValidationResult : int
	{
		/// <summary>
		/// Version is expected, no upgrade/ downgrade is required.
		/// </summary>
		NoMisMatch = 0,

		/// <summary>
		/// Version is older than expected, NuoGui needs to upgrade a persisted format.
		/// </summary>
		NoLongerSupported = 1,

		/// <summary>
		/// Version is newer than expected probably it is a preview file for an upcoming version
		/// that was not made public yet.
		/// </summary>
		NewerThanCurrent = 2,
	}
}
