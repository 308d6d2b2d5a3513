/*
 * Hands out the building and EpgSpace group accessors through Try methods that may report none;
 * SetProject supplies the Project.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    public interface IProjectConsistencyGuard
    {
        bool TryGetBuildingGroupAccess(out IBuildingGroupAccess buildingGroupAccess);
        bool TryGetEpgSpaceGroupAccess(out IEpgSpaceGroupAccess epgSpaceGroupAccess);

        void SetProject(Project project);
    }
}
