using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    /// <summary>
    /// Represents the type of energy to display.
    /// </summary>
    public enum EnergyType
    {
        /// <summary>
        /// No type set.
        /// </summary>
        None,

        /// <summary>
        /// Energy type
        /// </summary>
        [Display(Name = "UsageType", ResourceType = typeof(ReportResources))]
        UsageType,

        /// <summary>
        /// Fuel type
        /// </summary>
        [Display(Name = "FuelType", ResourceType = typeof(ReportResources))]
        FuelType
    }
}
