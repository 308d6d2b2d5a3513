/*
 * The bypass extent is NoBypass (0), PartialBypass (1) or FullBypass (2). The default is NoBypass.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HeatRecoveryBypassType : int
    {
        NoBypass = 0,
        PartialBypass = 1,
        FullBypass = 2,
    }
}
