/*
 * Cache of Construction keyed by the pair of BuildingPart and Variant, with Get, Add and Remove of
 * one entry and Clear of all.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    public interface IBuildingPartConstructionCache
    {
        Construction Get(BuildingPart buildingPart, Variant variant);
        void Add(BuildingPart buildingPart, Variant variant, Construction construction);
        void Remove(BuildingPart buildingPart, Variant variant);
        void Clear();
    }
}
