using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Definition for the building simulation report results
  /// </summary>
  public class BuildingSimulationReportResultsDefinition : ResultDefinition<BuildingSimulationReportResults>
  {
    /// <summary>Gets the caption.</summary>
    public override string Caption => Properties.Resources.Caption_BuildingSimulationReports;

    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId { get; } = new Guid("7E4E2118-8689-4B95-89EE-498B521C334A");

    /// <summary>
    /// Gets the coupling specification. The coupling specification specifies to the kernel on which system level these results
    /// should be coupled.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
  }
}
