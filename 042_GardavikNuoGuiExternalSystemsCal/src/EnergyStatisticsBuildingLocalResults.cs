using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Local energy statistics of a building
  /// </summary>
  [Serializable]
  public class EnergyStatisticsBuildingLocalResults : EnergyStatisticsBuildingResultsBase
  {
    /// <summary>
    /// Every value is read on demand from this object, so the statistics follow later changes to
    /// the central system results rather than a copy taken at construction.
    /// </summary>
    private readonly DetailedCentralSystemResults _centralSystemResults;

    /// <summary> Constructor. </summary>
    /// <param name="centralSystemResults"> Central System Results. </param>
    public EnergyStatisticsBuildingLocalResults(DetailedCentralSystemResults centralSystemResults)
    {
      // A null argument fails here instead of on the first property read.
      _centralSystemResults = centralSystemResults ?? throw new ArgumentNullException(nameof(centralSystemResults));
    }

    /// <summary> The title. </summary>
    public override string Caption => Properties.Resources.LocalCaption;

    /// <summary> The total heat supply. </summary>
    public override double AggregatedHeatSupply => (double)_centralSystemResults.GetAggregatedHeatSupplyLocal();

    /// <summary> Maximum peak load. </summary>
    public override double? MaximumHeatSupply => (double?)_centralSystemResults.MaximumHeatSupplyLocal;

    /// <summary> Date and time when the maximum heat supply occurred. </summary>
    public override DateTime? TimeWithMaximumHeatSupply => _centralSystemResults.TimeWithMaximumHeatSupplyLocal;

    /// <summary> The total cold supply. </summary>
    public override double AggregatedColdSupply => (double)_centralSystemResults.GetAggregatedColdSupplyLocal();

    /// <summary> Maximum peak load. </summary>
    public override double? MaximumColdSupply => (double?)_centralSystemResults.MaximumColdSupplyLocal;

    /// <summary> Date and time when the maximum cold supply occurred. </summary>
    public override DateTime? TimeWithMaximumColdSupply => _centralSystemResults.TimeWithMaximumColdSupplyLocal;
  }
}
