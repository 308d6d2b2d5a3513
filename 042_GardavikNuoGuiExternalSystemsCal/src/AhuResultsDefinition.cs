/*
 * Declares a hidden result definition for AhuData with a fixed type id and a caption taken from a
 * resource string. Its coupling specification is built once, in the constructor, from the
 * AhuGroupDefinition that the given module supplies.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class AhuResultsDefinition : ResultDefinition<AhuData>
	{
		public override Guid TypeId { get; } = new Guid("96C56041-9EF9-4E56-BF5D-25A81739B1EB");

		public override string Caption
		{
			get
			{
				return Resources.ProjectCentralSystemCaption;
			}
		}

		public override CouplingSpecification CouplingSpecification { get; }

		public AhuResultsDefinition(ModuleBase module)
		{
			// The property has no setter, so the coupling derived from this group definition stays
			// fixed for the life of the instance.
			AhuGroupDefinition groupDefinition = module.GetExternalDefinition<AhuGroupDefinition>();
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}
	}
}
