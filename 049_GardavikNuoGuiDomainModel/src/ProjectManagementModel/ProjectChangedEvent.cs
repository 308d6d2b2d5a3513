/*
 * ProjectChangedEvent publishes a ProjectChange holding the old and new project.
 * ProjectChangeEventArgs carries the same pair as standard EventArgs for ordinary .NET events;
 * both are immutable after construction.
 */
using System;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public class ProjectChangedEvent : CompositeEvent<ProjectChange> {}

    public class ProjectChange
    {
        public ProjectChange(Project oldProject, Project newProject)
        {
            OldProject = oldProject;
            NewProject = newProject;
        }

        public Project OldProject { get; private set; }
        public Project NewProject { get; private set; }
    }

    public class ProjectChangeEventArgs : EventArgs
    {
        public ProjectChangeEventArgs(Project oldProject, Project newProject)
        {
            OldProject = oldProject;
            NewProject = newProject;
        }

        public Project OldProject { get; private set; }
        public Project NewProject { get; private set; }
    }
}
