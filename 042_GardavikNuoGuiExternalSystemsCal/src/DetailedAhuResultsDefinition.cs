using System;

using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Definition for the detailed results per air handling unit
  /// </summary>
  public class DetailedAhuResultsDefinition : ResultDefinition<DetailedAhuResults>
  {
    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId { get; } = new Guid("1AB95B14-CC24-414B-92EA-1334F68B8A37");

    /// <summary>Initializes a new instance of the <see cref="DetailedAhuResultsDefinition" /> class.</summary>
    /// <param name="module">The module.</param>
    public DetailedAhuResultsDefinition(ModuleBase module)
    {
      // The air handling unit group is looked up as an external definition rather than created
      // here, so the module must already expose it when this definition is built.
      var groupDefinition = module.GetExternalDefinition<AhuGroupDefinition>();
      // Coupling to the air handling unit group attaches these results per unit instead of at
      // project or room level.
      CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
    }

    /// <summary>Gets the caption.</summary>
    public override string Caption => Properties.Resources.Caption_BuildingSimulationAhuLevel;

    /// <summary>
    /// Gets the coupling specification. The coupling specification specifies to the kernel on which system level these results
    /// should be coupled.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; }
  }
}
