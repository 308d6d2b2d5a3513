using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    /// <summary>
    /// Air circulation rate choices from one to ten per hour, plus a user-defined reduction factor
    /// option in place of a fixed rate.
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
        UserDefinedReductionFactor
    }
}
