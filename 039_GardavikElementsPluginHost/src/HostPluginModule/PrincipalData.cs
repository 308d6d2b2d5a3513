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
	/// The data representing the principal's contact information.
	/// </summary>
	[Serializable]
	public class PrincipalData : CompanyData
	{
		/// <summary>
		/// Using the <paramref name="projectVersion"/>, return the <see cref="Company"/>
		/// of interest.
		/// </summary>
		/// <returns>The <see cref="Company"/> of interest.</returns>
		protected internal override Company GetCompany(ProjectVersion projectVersion)
		{
			// Called from CompanyData.Init with the ProjectVersion taken from the data container.
			if (projectVersion == null)
			{
				throw new ArgumentNullException(nameof(projectVersion));
			}

			// Assumes Project, ProjectData and Principal are set; a null anywhere in that chain
			// throws NullReferenceException.
			return projectVersion.Project.ProjectData.Principal;
		}
	}
}
