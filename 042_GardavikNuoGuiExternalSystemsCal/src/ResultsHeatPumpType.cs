/*
 * Two heat pump kinds, Compression 0 and Absorption 1. Each is labelled through a PublicResources
 * key given as its Display Name.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public enum ResultsHeatPumpType
    {
        [Display(Name = "Compression", ResourceType = typeof(PublicResources))]
        Compression,
        [Display(Name = "Absorption", ResourceType = typeof(PublicResources))]
        Absorption
    }
}
