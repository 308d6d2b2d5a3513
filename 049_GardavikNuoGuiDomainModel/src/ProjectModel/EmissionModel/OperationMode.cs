/*
 * Three operation modes with Off at 0, so an unset field means Off. OnDay and OnNight are the
 * plain values 1 and 2, not combinable flags.
 */
using System;
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum OperationMode : int
    {
        Off = 0,
        OnDay = 1,
        OnNight = 2,
    }
}
