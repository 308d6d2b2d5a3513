/*
 * Composite event type carrying a Project as its payload.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Operations
{
    public class ProjectClosingEvent : CompositeEvent<Project>
    {
        public ProjectClosingEvent() { }
    }
}
