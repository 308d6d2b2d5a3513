namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
	using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The data representing the principal's visit address.
	/// </summary>
	[Serializable]
	public class PrincipalVisitAddressData : AddressData
	{
		/// <summary>
		/// Using the <paramref name="projectVersion"/>, return the <see cref="Address"/>
		/// of interest.
		/// </summary>
		/// <returns>The <see cref="Address"/> of interest.</returns>
		protected internal override Address GetAddress(ProjectVersion projectVersion)
		{
			// This mirrors PrincipalData but returns the principal's visit address instead of the
			// company.
			if (projectVersion == null)
			{
				throw new ArgumentNullException(nameof(projectVersion));
			}

			// If the project has no principal, Principal is null and reading VisitAddress throws
			// NullReferenceException.
			return projectVersion.Project.ProjectData.Principal.VisitAddress;
		}
	}
}
