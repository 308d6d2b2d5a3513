/*
 * Circulation rates as fixed per-hour steps plus a user-defined reduction factor; values are
 * positional, 0 to 6, and not the rates themselves.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// The circulation rate.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum CirculationRate
    {
        OnePerHour,
        TwoPerHour,
        FourPerHour,
        SixPerHour,
        EightPerHour,
        TenPerHour,
        UserDefinedReductionFactor,
    }
}
