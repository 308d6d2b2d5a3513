/*
 * Enumerates display property groups; HeatLoss2017 is its only member and default.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public enum DisplayPropertyGroup
    {
        HeatLoss2017
    }
}
