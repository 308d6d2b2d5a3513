/*
 * The project-level actions: create, open, save, show all modules, calculate and export.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public enum ProjectActivity
    {
        CreateNewProject,
        OpenProject,
        SaveProject,
        AllModulesVisible,
        Calculate,
        Export
    }
}
