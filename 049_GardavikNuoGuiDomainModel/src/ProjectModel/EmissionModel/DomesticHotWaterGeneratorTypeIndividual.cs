/*
 * Eight individual generator types, 0 to 7, defaulting to GasBoiler. KitchenGeyser,
 * BoosterHeatPump and BiomassDevice have no same-named member in the collective enum.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DomesticHotWaterGeneratorTypeIndividual : int
    {
        GasBoiler = 0,
        KitchenGeyser = 1,
        ElectricalBoiler = 2,
        HeatPump = 3,
        BoosterHeatPump = 4,
        CombinedHeatPower = 5,
        SolarBoiler = 6,
        BiomassDevice = 7,

    }
}
