/*
 * Chooses between no equation setup, calibration and payback time calculation; None is 0, so an
 * unset field of this type reads as None.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    public enum EquationSetupType
    {
        [Display(Name = "None", ResourceType = typeof(EquationSetupTypeResource))]
        None,

        [Display(Name = "Calibration", ResourceType = typeof(EquationSetupTypeResource))]
        Calibration,

        [Display(Name = "PaybackTimeCalculation", ResourceType = typeof(EquationSetupTypeResource))]
        PaybackTimeCalculation
    }
}
