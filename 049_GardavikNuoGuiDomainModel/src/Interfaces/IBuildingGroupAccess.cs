/*
 * Two-way link between a Building and a Group: the GetOrCreate method returns a Group, while the
 * Try method reports through its bool whether a building was found.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    public interface IBuildingGroupAccess
    {
        Group GetOrCreateBuildingGroup(Building building);
        bool TryGetBuilding(Group group, out Building building);
    }
}
