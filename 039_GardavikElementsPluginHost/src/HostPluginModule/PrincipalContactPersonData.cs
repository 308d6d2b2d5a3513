namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using NuoGui.DomainModel.ProjectManagementModel;

    /// <summary>
    /// Contains information about a principal's contact person.
    /// </summary>
    [Serializable]
    public class PrincipalContactPersonData : ContactPersonData
    {
        /// <summary>
        /// Gets the contact person from the specified project version.
        /// </summary>
        /// <param name="projectVersion">Project version to get contact person from.</param>
        /// <returns>Contact person.</returns>
        protected internal override ContactPerson GetContactPerson(ProjectVersion projectVersion)
        {
            if (projectVersion == null) throw new ArgumentNullException(nameof(projectVersion));

            // Every step of this chain is dereferenced, so a project without a principal throws
            // here instead of returning null.
            return projectVersion.Project.ProjectData.Principal.ContactPerson;
        }
    }
}
