using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Central energy statistics of a building
  /// </summary>
  [Serializable]
  public class EnergyStatisticsBuildingCentralResults : EnergyStatisticsBuildingResultsBase
  {
    /// <summary>
    /// Every value is read on demand from this object, so these central statistics follow later
    /// changes to the central system results.
    /// </summary>
    private readonly DetailedCentralSystemResults _centralSystemResults;

    /// <summary> Constructor. </summary>
    /// <param name="centralSystemResults"> Central System Results. </param>
    public EnergyStatisticsBuildingCentralResults(DetailedCentralSystemResults centralSystemResults)
    {
      // A null argument fails here instead of on the first property read.
      _centralSystemResults = centralSystemResults ?? throw new ArgumentNullException(nameof(centralSystemResults));
    }

    /// <summary> The title. </summary>
    public override string Caption => Properties.Resources.CentralCaption;

    /// <summary> The total heat supply. </summary>
    public override double AggregatedHeatSupply => (double)_centralSystemResults.GetAggregatedHeatSupplyCentral();

    /// <summary> Maximum peak load. </summary>
    public override double? MaximumHeatSupply => (double?)_centralSystemResults.MaximumHeatSupplyCentral;

    /// <summary> Date and time when the maximum heat supply occurred. </summary>
    public override DateTime? TimeWithMaximumHeatSupply => _centralSystemResults.TimeWithMaximumHeatSupplyCentral;

    /// <summary> The total cold supply. </summary>
    public override double AggregatedColdSupply => (double)_centralSystemResults.GetAggregatedColdSupplyCentral();

    /// <summary> Maximum peak load. </summary>
    public override double? MaximumColdSupply => (double?)_centralSystemResults.MaximumColdSupplyCentral;

    /// <summary> Date and time when the maximum cold supply occurred. </summary>
    public override DateTime? TimeWithMaximumColdSupply => _centralSystemResults.TimeWithMaximumColdSupplyCentral;
  }
}
