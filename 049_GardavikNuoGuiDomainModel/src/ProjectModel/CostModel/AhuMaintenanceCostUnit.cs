/*
 * Yearly units for Ahu maintenance cost: per square meter, per cubic meter-hour, or a flat amount.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AhuMaintenanceCostUnit
    {
        EuroPerMeter2Year,
        EuroPerMeter3HourYear,
        EuroPerYear
    }
}
