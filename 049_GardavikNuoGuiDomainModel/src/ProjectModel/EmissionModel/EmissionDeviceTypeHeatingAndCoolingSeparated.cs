/*
 * Three four-pipe devices, 0 to 2: a climate ceiling, a fancoil unit and an induction unit. The
 * default is FourPipeClimateCeiling.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EmissionDeviceTypeHeatingAndCoolingSeparated : int
    {
        FourPipeClimateCeiling = 0,
        FourPipeFancoilUnit = 1,
        FourPipeInductionUnit = 2,
    }
}
