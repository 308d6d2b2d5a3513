/*
 * Ten heat recovery types, 0 to 9, with HeatPump first as the default. The counter-flow exchanger
 * is split by material into aluminium at 8 and plastic at 9.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HeatRecoveryType : int
    {
        HeatPump = 0,
        PlateHeatExchanger = 1,
        TubeHeatExchanger = 2,
        CrossFlowHeatExchanger = 3,
        TwinCoilHeatExchanger = 4,
        HeatPipe = 5,
        RotatingHeatExchanger = 6,
        EnthalpyHeatExchanger = 7,
        CounterFlowHeatExchangerAluminium = 8,
        CounterFlowHeatExchangerPlastic = 9,
    }
}
