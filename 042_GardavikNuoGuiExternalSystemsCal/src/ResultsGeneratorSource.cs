/*
 * Three generator sources, OutsideAir 0, ReturnAir 1 and GroundSurfaceWater 2. Each Display Name
 * equals the member name and is looked up on PublicResources for the shown label.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public enum ResultsGeneratorSource
    {
        [Display(Name = "OutsideAir", ResourceType = typeof(PublicResources))]
        OutsideAir,
        [Display(Name = "ReturnAir", ResourceType = typeof(PublicResources))]
        ReturnAir,
        [Display(Name = "GroundSurfaceWater", ResourceType = typeof(PublicResources))]
        GroundSurfaceWater
    }
}
