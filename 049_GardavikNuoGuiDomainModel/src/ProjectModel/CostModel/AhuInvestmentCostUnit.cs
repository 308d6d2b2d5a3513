/*
 * Units in which an Ahu investment cost is given: per square meter, per cubic meter-hour, or euro.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AhuInvestmentCostUnit
    {
        EuroPerMeter2,
        EuroPerMeter3Hour,
        Euro
    }
}
