/*
 * Six heat generator types, 0 to 5, from Boiler to ExternalHeatSource. HeatPump (1) and
 * CombinedHeatPower (2) have the same numbers in CombiHeatGeneratorTypeCollective.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HeatGeneratorType
    {
        Boiler = 0,
        HeatPump = 1,
        CombinedHeatPower = 2,
        ElectricGenerator = 3,
        SolarEnergySystem = 4,
        ExternalHeatSource = 5,
    }
}
