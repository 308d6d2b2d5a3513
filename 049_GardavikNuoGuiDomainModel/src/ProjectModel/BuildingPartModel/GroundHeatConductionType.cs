/*
 * Ground conduction choice: UserDefined at 0, NoConduction at 1, then soil kinds from very dry
 * sand through dry sand, clay and wet sand to very wet sand, values 2 to 6, and HighConduction
 * last at 7.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum GroundHeatConductionType
    {
        [TypeName(ResourceNameDefinitions.UserDefined)]
        UserDefined,
        [TypeName(ResourceNameDefinitions.NoConduction)]
        NoConduction,
        [TypeName(ResourceNameDefinitions.VeryDrySand)]
        VeryDrySand,
        [TypeName(ResourceNameDefinitions.DrySand)]
        DrySand,
        [TypeName(ResourceNameDefinitions.Clay)]
        Clay,
        [TypeName(ResourceNameDefinitions.WetSand)]
        WetSand,
        [TypeName(ResourceNameDefinitions.VeryWetSand)]
        VeryWetSand,
        [TypeName(ResourceNameDefinitions.HighConduction)]
        HighConduction
    }
}
