/*
 * Minimal contract for a shading part: only a settable ID and Name, with no geometry or variant
 * data.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public interface IShadingPart
    {
        long ID { get; set; }
        string Name { get; set; }
    }
}
