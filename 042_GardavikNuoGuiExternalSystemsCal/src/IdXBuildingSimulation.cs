using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Error keys of the messages of the building simulation engine.
    /// </summary>
    internal static class IdXBuildingSimulation
    {
        public const ErrorKey IdForUnhandledMessageType = ErrorKey.UnknownErrorType;
    }
}
