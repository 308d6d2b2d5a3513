/*
 * Lists six fuel kinds whose Display Names are keys into FuelTypeResource, the same resource
 * DhwFuelType uses, so shared members show identical labels.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum FuelType
    {
        [Display(Name = "Gas", ResourceType = typeof(FuelTypeResource))]
        Gas,

        [Display(Name = "Electricity", ResourceType = typeof(FuelTypeResource))]
        Electricity,

        [Display(Name = "ExternalHeat", ResourceType = typeof(FuelTypeResource))]
        ExternalHeat,

        /// <summary>
        /// ExternalCold takes value 3, pushing Oil to 4 and Biomass to 5, one above their
        /// DhwFuelType values.
        /// </summary>
        [Display(Name = "ExternalCold", ResourceType = typeof(FuelTypeResource))]
        ExternalCold,

        [Display(Name = "Oil", ResourceType = typeof(FuelTypeResource))]
        Oil,

        [Display(Name = "Biomass", ResourceType = typeof(FuelTypeResource))]
        Biomass
    }
}
