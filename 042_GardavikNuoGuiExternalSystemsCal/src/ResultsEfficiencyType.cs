/*
 * Three efficiency kinds with implicit values PartLoad 0, YearlyAveraged 1 and FlatRate 2.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public enum ResultsEfficiencyType
    {
        PartLoad,
        YearlyAveraged,
        FlatRate
    }
}
