/*
 * Same two-way link for EpgSpace: GetOrCreateEpgSpaceGroup returns a Group, while TryGetEpgSpace
 * reports through its bool whether a space was found for the group.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    public interface IEpgSpaceGroupAccess
    {
        Group GetOrCreateEpgSpaceGroup(EpgSpace epgSpace);
        bool TryGetEpgSpace(Group group, out EpgSpace epgSpace);
    }
}
