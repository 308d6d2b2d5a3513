/*
 * An event whose payload is the project being closed.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public class ProjectClosingEvent : CompositeEvent<Project> {}
}
