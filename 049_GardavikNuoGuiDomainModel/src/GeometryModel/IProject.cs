/*
 * Contract for a project that owns rooms, building parts and shading parts, each created from a
 * geometric element (a cell, a cell face or a shading face) and removed through a matching method,
 * alongside the project's results.
 */
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public interface IProject
    {
        long ID { get; set; }

        IRoom CreateRoom(Cell cell);
        void RemoveRoom(IRoom room);

        IBuildingPart CreateBuildingPart(CellFace face);
        void RemoveBuildingPart(IBuildingPart buildingPart);

        IShadingPart CreateShadingPart(ShadingFace shadingFace);
        void RemoveShadingPart(IShadingPart shadingPart);

        /// <summary>
        /// The collections hold the concrete types, while the create methods return interfaces.
        /// </summary>
        IAssociationCollection<Room> Rooms { get; }
        global::Gardavik.NuoGui.DomainModel.ResultsModel.Results Results { get;}

        IAssociationCollection<BuildingPart> BuildingParts { get; }

        IAssociationCollection<ShadingPart> ShadingParts { get; }
    }
}
