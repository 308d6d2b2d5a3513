/*
 * Contract for a building part whose thickness, plenum thickness, frame, areas and perimeters are
 * read or written per Variant, and for areas and perimeters also per adjacent room. ID and Name
 * are settable, while BuildingPartType and Face are read-only and Face is changed only through
 * SwitchFace.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public interface IBuildingPart
    {
        long ID { get; set; }
        string Name { get; set; }

        BuildingPartType BuildingPartType { get; }

        /// <summary>
        /// Thickness values are in millimetres, while perimeters are in metres.
        /// </summary>
        LengthInMilliMeter Thickness(Variant variant);
        LengthInMilliMeter PlenumThickness(Variant variant);
        Frame Frame(Variant variant);

        Area GetArea(IRoom room, AreaType areaType, Variant variant, bool returnNetArea);
        void SetArea(IRoom room, AreaType areaType, Area value, Variant variant);

        LengthInMeter GetPerimeter(IRoom room, PerimeterType perimeterType, Variant variant);
        void SetPerimeter(IRoom room, PerimeterType perimeterType, LengthInMeter value, Variant variant);

        CellFace Face { get; }

        void SwitchFace(CellFace switchToFace);
    }
}
