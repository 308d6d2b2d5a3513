/*
 * Three building shape types, 0 to 2, with conversion routed through the attribute's converter. An
 * unset value reads as BuildingWithHood.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BuildingShapeType : int
    {
        BuildingWithHood = 0,
        BuildingWithoutHood = 1,
        MultiStoreyBuilding = 2,
    }
}
