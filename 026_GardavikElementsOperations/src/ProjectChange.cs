/*
 * Pairs the project before and after a change; both are set once in the constructor.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Operations
{
    public class ProjectChange
    {
        public ProjectChange(Project oldProject, Project newProject)
        {
            OldProject = oldProject;
            NewProject = newProject;
        }

        public Project OldProject { get; }
        public Project NewProject { get; }
    }
}
