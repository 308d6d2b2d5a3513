/*
 * Six devices that both heat and cool, 0 to 5. Five names repeat from the heating and cooling
 * enums at other numbers; for example, SingleSplitUnit is 4 here, 7 in cooling and 16 in heating.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EmissionDeviceTypeHeatingAndCoolingCombined : int
    {
        HeatedAndChilledCeiling = 0,
        ThermalActiveCeiling = 1,
        ThermalActiveFloor = 2,
        TwoPipeInductionUnit = 3,
        SingleSplitUnit = 4,
        MultiSplitUnit = 5,
    }
}
