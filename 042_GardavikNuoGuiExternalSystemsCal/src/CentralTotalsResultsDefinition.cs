using System;

using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Definition for the central totals results
  /// </summary>
  public class CentralTotalsResultsDefinition : ResultDefinition<CentralTotalsResults>
  {
    /// <summary>Gets the caption.</summary>
    public override string Caption => Properties.Resources.Caption_BuildingSimulationCentralTotals;

    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId { get; } = new Guid("434A75CF-C26D-4D7A-A721-D2EB392BB7CA");

    /// <summary>
    /// Gets the coupling specification. The coupling specification specifies to the kernel on which system level these results
    /// should be coupled.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
  }
}
