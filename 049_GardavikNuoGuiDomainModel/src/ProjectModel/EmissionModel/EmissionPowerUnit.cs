/*
 * Sets the unit of an emission power figure: per square metre (0) or absolute watts (1).
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EmissionPowerUnit
    {
        WattPerMeter2 = 0,
        Watt = 1,
    }
}
