using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    /// <summary>
    /// Represents the different energy amounts that can be displayed.
    /// </summary>
    public enum EnergyDisplayType
    {
        /// <summary>
        /// No display type set.
        /// </summary>
        None,

        /// <summary>
        /// Display total energy use.
        /// </summary>
        [Display(Name = "EnergyUse", ResourceType = typeof(ReportResources))]
        EnergyUse,

        /// <summary>
        /// Display energy use per m2.
        /// </summary>
        [Display(Name = "EnergyUsePerM2", ResourceType = typeof(ReportResources))]
        EnergyUsePerM2,

        /// <summary>
        /// Display CO2 emission.
        /// </summary>
        [Display(Name = "Co2Emission", ResourceType = typeof(ReportResources))]
        Co2Emission,

        /// <summary>
        /// Display CO2 emission per m2.
        /// </summary>
        [Display(Name = "Co2EmissionPerM2", ResourceType = typeof(ReportResources))]
        Co2EmissionPerM2,

        /// <summary>
        /// Display energy costs.
        /// </summary>
        [Display(Name = "EnergyCosts", ResourceType = typeof(ReportResources))]
        EnergyCosts,

        /// <summary>
        /// Display energy costs per m2.
        /// </summary>
        [Display(Name = "EnergyCostsPerM2", ResourceType = typeof(ReportResources))]
        EnergyCostsPerM2,

        /// <summary>
        /// Display primary energy.
        /// </summary>
        [Display(Name = "PrimaryEnergy", ResourceType = typeof(ReportResources))]
        PrimaryEnergy,

        /// <summary>
        /// Display primary energy per m2.
        /// </summary>
        [Display(Name = "PrimaryEnergyPerM2", ResourceType = typeof(ReportResources))]
        PrimaryEnergyPerM2
    }
}
