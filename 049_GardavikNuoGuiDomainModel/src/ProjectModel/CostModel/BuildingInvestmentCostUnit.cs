/*
 * Units for building investment cost: a lump sum in euro or euro per square meter.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BuildingInvestmentCostUnit
    {
        Euro,
        EuroPerMeter2
    }
}
