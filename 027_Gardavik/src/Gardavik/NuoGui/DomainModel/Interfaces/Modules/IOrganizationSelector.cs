#region using directives

using Gardavik.NuoGui.DomainModel.Interfaces.Modules;

#endregion

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Provides a GUI to select an organization.
    /// </summary>
    public interface IOrganizationSelector
    {
        /// <summary>
        /// Show this selector with a list of available organizations.
        /// </summary>
        /// <param name="organizations"></param>
        void Show(Organization[] organizations);

        /// <summary>
        /// Show this selector with a list of available organizations.
        /// </summary>
        /// <param name="organizations"></param>
        /// <param name="defaultOrganization">default selected organization</param>
        void Show(Organization[] organizations, Organization defaultOrganization);

        /// <summary>
        /// Call this method after the organization is selected.
        /// </summary>
        /// <returns></returns>
        Organization GetOrganization();
    }
}
