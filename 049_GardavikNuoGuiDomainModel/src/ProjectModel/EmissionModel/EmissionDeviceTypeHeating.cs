/*
 * Twenty-one heating emission devices, 0 to 20. Six names, such as TwoPipeFancoilUnit and
 * MultiSplitUnit, also occur in EmissionDeviceTypeCooling at different numbers, so a cast between
 * the two enums changes the member.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EmissionDeviceTypeHeating : int
    {
        LocalElectricHeating = 0,
        LocalGasHeating = 1,
        LocalOilHeating = 2,
        LocalAirHeating = 3,
        Radiator = 4,
        RadiantHeatingCeiling = 5,
        RadiantHeatingPanel = 6,
        RadiantHeaterForHighSpaces = 7,
        HeatedCeiling = 8,
        FloorHeating = 9,
        FloorHeatingBelow27 = 10,
        WallHeating = 11,
        ThermalActiveCeiling = 12,
        ThermalActiveFloor = 13,
        TwoPipeFancoilUnit = 14,
        TwoPipeInductionUnit = 15,
        SingleSplitUnit = 16,
        MultiSplitUnit = 17,
        /// <summary>
        /// The members whose names start with Local do not form one range: they are 0 to 3 and 18
        /// to 20, so a range test on the integer must cover both spans.
        /// </summary>
        LocalBiomassDevice = 18,
        LocalInfraredHeatingWall = 19,
        LocalInfraredHeatingCeiling = 20,
    }
}
