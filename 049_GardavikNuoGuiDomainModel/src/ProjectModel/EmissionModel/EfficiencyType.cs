/*
 * Efficiency is stated as PartLoad (0) or YearlyAveraged (1). The default is PartLoad.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EfficiencyType : int
    {
        PartLoad = 0,
        YearlyAveraged = 1,
    }
}
