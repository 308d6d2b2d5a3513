/*
 * Lists five fuel kinds, the members of FuelType except ExternalCold, with each Display Name used
 * as a key into FuelTypeResource for the shown label.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum DhwFuelType
    {
        [Display(Name = "Gas", ResourceType = typeof(FuelTypeResource))]
        Gas,

        [Display(Name = "Electricity", ResourceType = typeof(FuelTypeResource))]
        Electricity,

        [Display(Name = "ExternalHeat", ResourceType = typeof(FuelTypeResource))]
        ExternalHeat,

        /// <summary>
        /// Oil is 3 here but 4 in FuelType, so numeric casts between the two enums line up only
        /// through ExternalHeat.
        /// </summary>
        [Display(Name = "Oil", ResourceType = typeof(FuelTypeResource))]
        Oil,

        [Display(Name = "Biomass", ResourceType = typeof(FuelTypeResource))]
        Biomass
    }
}
