/*
 * Four thermal mass types, ordered from Heavy at 0 to VeryLight at 3. An unset field reads as
 * Heavy.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum ThermalMassTypeBuilding : int
    {
        Heavy = 0,
        Medium = 1,
        Light = 2,
        VeryLight = 3,
    }
}
