/*
 * Nine cooling emission devices, 0 to 8. Several names also occur in the heating enum at other
 * numbers; for example, ThermalActiveCeiling is 2 here and 12 in EmissionDeviceTypeHeating.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EmissionDeviceTypeCooling : int
    {
        ChilledCeiling = 0,
        FloorCooling = 1,
        ThermalActiveCeiling = 2,
        ThermalActiveFloor = 3,
        TwoPipeFancoilUnit = 4,
        TwoPipeInductionUnit = 5,
        DxCooling = 6,
        SingleSplitUnit = 7,
        MultiSplitUnit = 8,
    }
}
