/*
 * Six fan control methods, 0 to 5, with NoControl at 0, so an unset field means no control.
 * FanSpeedControl comes last at 5.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum FanControlType : int
    {
        NoControl = 0,
        ThrottlingControl = 1,
        InletVaneDamperControl = 2,
        BladeAdjustmentControl = 3,
        HighLowControl = 4,
        FanSpeedControl = 5,
    }
}
