/*
 * Gives two thermal mass classes used for reheat, labelled via PublicResources; LightMedium is 0
 * and so is the default, and Heavy is 1.
 */
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public enum ThermalMassTypeReheat
    {
        [Display(Name = "ThermalMassTypeReheatLightMedium", ResourceType = typeof(PublicResources))]
        LightMedium,

        [Display(Name = "ThermalMassTypeReheatHeavy", ResourceType = typeof(PublicResources))]
        Heavy
    }
}
