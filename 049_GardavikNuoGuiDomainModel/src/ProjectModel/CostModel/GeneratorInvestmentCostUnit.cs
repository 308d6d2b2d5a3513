/*
 * Units for generator investment cost: euro per square meter or a lump sum in euro.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum GeneratorInvestmentCostUnit
    {
        EuroPerMeter2,
        Euro
    }
}
