/*
 * Holds the current project and central library, both replaceable, and exposes a read-only current
 * project version.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    public interface IProjectManager
    {
        ProjectVersion CurrentProjectVersion { get; }
        Project CurrentProject { get; set; }
        CentralLibrary CentralLibrary { get; set; }
    }
}
