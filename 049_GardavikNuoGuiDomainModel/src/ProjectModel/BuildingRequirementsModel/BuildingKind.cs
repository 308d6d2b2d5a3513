/*
 * Names five building kinds as int values 0 to 4. Conversion goes through the converter named in
 * the attribute, and an unset field reads as NewBuildingWithMinimizedThermalBridges.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BuildingKind : int
    {
        NewBuildingWithMinimizedThermalBridges = 0,
        NewBuilding = 1,
        BuildingWithInsideInsulation = 2,
        SurchargesIncludedInUValue = 3,
        Other = 4,
    }
}
