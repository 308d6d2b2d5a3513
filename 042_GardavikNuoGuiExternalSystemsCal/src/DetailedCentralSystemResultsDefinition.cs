using System;

using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Definition for the detailed central system results
  /// </summary>
  public class DetailedCentralSystemResultsDefinition : ResultDefinition<DetailedCentralSystemResults>
  {
    /// <summary>Gets the caption.</summary>
    public override string Caption => Properties.Resources.Caption_BuildingSimulationCentralSystemLevel;

    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId { get; } = new Guid("515E67C5-101C-40BB-9754-952834369B5D");

    /// <summary>
    /// Gets the coupling specification. The coupling specification specifies to the kernel on which system level these results
    /// should be coupled.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
  }
}
