using System;

using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Definition for the aggregated results per room
  /// </summary>
  public class AggregatedResultsPerRoomDefinition : ResultDefinition<AggregatedResultsPerRoom>
  {
    /// <summary>Gets the caption.</summary>
    public override string Caption => Properties.Resources.Caption_BuildingSimulationRoomLevel;

    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId { get; } = new Guid("8BEF217B-D40E-463B-B55E-F01A1A136636");

    /// <summary>
    /// Gets the coupling specification. The coupling specification specifies to the kernel on which system level these results
    /// should be coupled.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
  }
}
