/*
 * Three control modes, 0 to 2: PerRoom, RoomThermostat and Adaptive. An unset field reads as
 * PerRoom.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum ControlMode : int
    {
        PerRoom = 0,
        RoomThermostat = 1,
        Adaptive = 2,
    }
}
