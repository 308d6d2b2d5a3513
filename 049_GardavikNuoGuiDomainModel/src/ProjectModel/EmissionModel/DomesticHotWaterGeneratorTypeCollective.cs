/*
 * Nine collective generator types, 0 to 8. Names shared with the individual enum sit at other
 * numbers; for example, HeatPump is 5 here but 3 there, so a cast between them lands on a
 * different member.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DomesticHotWaterGeneratorTypeCollective : int
    {
        GasBoiler = 0,
        ElectricalBoiler = 1,
        HeatExchangerWithStorage = 2,
        HeatExchangerWithoutStorage = 3,
        Boiler = 4,
        HeatPump = 5,
        CombinedHeatPower = 6,
        SolarSystem = 7,
        ExternalHeatSource = 8,
    }
}
