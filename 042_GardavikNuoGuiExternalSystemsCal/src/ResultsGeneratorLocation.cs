/*
 * Three generator locations, Outside 0, ServiceRoom 1 and HeatedSpace 2. Each has a Display Name
 * that serves as a PublicResources key for its localized label.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public enum ResultsGeneratorLocation
    {
        [Display(Name = "Outside", ResourceType = typeof(PublicResources))]
        Outside,
        [Display(Name = "ServiceRoom", ResourceType = typeof(PublicResources))]
        ServiceRoom,
        [Display(Name = "HeatedSpace", ResourceType = typeof(PublicResources))]
        HeatedSpace
    }
}
