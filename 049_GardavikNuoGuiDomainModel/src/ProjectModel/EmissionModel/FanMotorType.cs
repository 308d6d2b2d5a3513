/*
 * The fan motor is alternating current (0) or direct current (1). An unset field reads as
 * AlternatingCurrentMotor.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum FanMotorType : int
    {
        AlternatingCurrentMotor = 0,
        DirectCurrentMotor = 1,
    }
}
