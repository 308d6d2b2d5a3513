/*
 * Five cold generator types, 0 to 4: compression and absorption chillers, cold storage, dew-point
 * cooling and an external source. An unset value reads as CompressionChiller.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum ColdGeneratorType : int
    {
        CompressionChiller = 0,
        AbsorptionChiller = 1,
        ColdStorage = 2,
        DewPointCooling = 3,
        ExternalColdSource = 4,
    }
}
