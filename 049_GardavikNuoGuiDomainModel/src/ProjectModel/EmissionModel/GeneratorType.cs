/*
 * Four generator groups, 0 to 3: heat, cold, domestic hot water and combi heat. HeatGeneratorType
 * and ColdGeneratorType in this namespace list the heat and cold kinds.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum GeneratorType
    {
        HeatGenerator = 0,
        ColdGenerator = 1,
        DomesticHotWaterGenerator = 2,
        CombiHeatGenerator = 3,
    }
}
