using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Error keys of the building simulation checks.
    /// </summary>
    internal static class BuildingSimulationErrorKeys
    {
        public const ErrorKey ThereIsAnInvalidConfigurationOfEnergyGenerationGenerationDistributionSimulationHasToBeAborted = ErrorKey.GenerationNotConnectedToDistributionNet;
    }
}
