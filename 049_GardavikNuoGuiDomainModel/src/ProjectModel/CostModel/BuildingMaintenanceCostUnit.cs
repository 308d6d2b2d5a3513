/*
 * Units for yearly building maintenance cost: per square meter or as a total per year.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BuildingMaintenanceCostUnit
    {
        EuroPerMeter2Year,
        EuroPerYear
    }
}
