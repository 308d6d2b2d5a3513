/*
 * Two driving sources: GasMotor at 0 and Electricity at 1. An unset value reads as GasMotor, not
 * Electricity.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof (Resources.LocalizedEnumConverter))]
    public enum DrivingSourceCompressionChiller : int
    {
        GasMotor = 0,
        Electricity = 1,
    }
}
