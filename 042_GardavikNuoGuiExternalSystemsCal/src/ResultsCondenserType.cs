/*
 * Two condenser kinds, AirCooled 0 and WaterCooled 1. Each Display Name is a key that
 * DisplayAttribute.GetName looks up on PublicResources to get the localized label.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public enum ResultsCondenserType
    {
        [Display(Name = "AirCooled", ResourceType = typeof(PublicResources))]
        AirCooled,
        [Display(Name = "WaterCooled", ResourceType = typeof(PublicResources))]
        WaterCooled
    }
}
