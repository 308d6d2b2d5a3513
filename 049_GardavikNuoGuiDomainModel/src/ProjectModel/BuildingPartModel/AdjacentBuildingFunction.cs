/*
 * Use of a neighbouring building: parking of motor vehicles, frost-free, residential or other;
 * ParkingOfMotorVehicles is value 0 and therefore the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AdjacentBuildingFunction
    {
        [TypeName(ResourceNameDefinitions.ParkingOfMotorVehicles)]
        ParkingOfMotorVehicles,
        [TypeName(ResourceNameDefinitions.FrostFreeBuilding)]
        FrostFreeBuilding,
        [TypeName(ResourceNameDefinitions.ResidentialBuilding)]
        ResidentialBuilding,
        [TypeName(ResourceNameDefinitions.OtherBuilding)]
        OtherBuilding,
    }
}
