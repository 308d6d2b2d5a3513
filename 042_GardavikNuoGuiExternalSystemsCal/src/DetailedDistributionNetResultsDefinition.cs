using System;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Definition for the detailed distribution net results. This definition specifies the coupling level of the results.
  /// </summary>
  public class DetailedDistributionNetResultsDefinition : ResultDefinition<DetailedDistributionNetResults>
  {
    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId { get; } = new Guid("FF2030D8-4AC6-4B19-BC01-D918980168E8");

    /// <summary>Initializes a new instance of the <see cref="DetailedDistributionNetResultsDefinition" /> class.</summary>
    /// <param name="module">The module.</param>
    public DetailedDistributionNetResultsDefinition(ModuleBase module)
    {
      // The distribution net group definition is fetched or created through the module, so these
      // results always have a group to couple to, even when no other part has registered it yet.
      var groupDefinition = module.GetOrCreateGroupDefinition<DistributionNetGroupDefinition>();
      // Unlike the project- and room-level definitions, coupling here is tied to the distribution
      // net group, so results attach per distribution net.
      CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
    }

    /// <summary>Gets the caption.</summary>
    public override string Caption => Properties.Resources.Caption_BuildingSimulationDistributionNetLevel;

    /// <summary>
    /// Gets the coupling specification. The coupling specification specifies to the kernel on which system level these
    /// results should be coupled.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; }
  }
}
