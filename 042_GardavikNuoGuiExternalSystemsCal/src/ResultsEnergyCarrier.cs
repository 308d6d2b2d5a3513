/*
 * Seven energy carriers, numbered 0 for Electricity through 6 for Cold. Each Display Name equals
 * the member name and is the PublicResources key that DisplayAttribute.GetName resolves to a
 * localized label. Renaming a member therefore leaves its label unchanged unless the key is
 * changed too.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public enum ResultsEnergyCarrier
    {
        [Display(Name = "Electricity", ResourceType = typeof(PublicResources))]
        Electricity,
        [Display(Name = "Gas", ResourceType = typeof(PublicResources))]
        Gas,
        [Display(Name = "Oil", ResourceType = typeof(PublicResources))]
        Oil,
        [Display(Name = "Wood", ResourceType = typeof(PublicResources))]
        Wood,
        [Display(Name = "Biomass", ResourceType = typeof(PublicResources))]
        Biomass,
        [Display(Name = "Heat", ResourceType = typeof(PublicResources))]
        Heat,
        [Display(Name = "Cold", ResourceType = typeof(PublicResources))]
        Cold
    }
}
