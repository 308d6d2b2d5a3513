/*
 * Three heat pump kinds, 0 to 2: gas, electrical and gas absorption. The default is GasHeatPump.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HeatPumpType : int
    {
        GasHeatPump = 0,
        ElectricalHeatPump = 1,
        GasAbsorptionHeatPump = 2,
    }
}
