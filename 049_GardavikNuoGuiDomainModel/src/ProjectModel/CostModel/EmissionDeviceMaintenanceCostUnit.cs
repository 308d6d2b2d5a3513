/*
 * Units for yearly emission device maintenance cost: euro per square meter per year or euro per
 * year.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum EmissionDeviceMaintenanceCostUnit
    {
        EuroPerMeter2Year,
        EuroPerYear
    }
}
