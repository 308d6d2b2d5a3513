using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Definition for the detailed results per room
  /// </summary>
  public class DetailedRoomResultsDefinition : ResultDefinition<DetailedRoomResults>
  {
    /// <summary>Gets the caption.</summary>
    public override string Caption => Properties.Resources.Caption_BuildingSimulationRoomLevel;

    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId { get; } = new Guid("77E560B8-6CD1-4039-AAD5-51C6CAD3CEB9");

    /// <summary>
    /// Gets the coupling specification. The coupling specification specifies to the kernel on which system level these results
    /// should be coupled.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
  }
}
