/*
 * Registers PvPanelData as a result type with a fixed TypeId and a resource caption, and ties it
 * to the PvPanelGroupDefinition that the constructor obtains from the module.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class PvPanelResultsDefinition : ResultDefinition<PvPanelData>
	{
		public override Guid TypeId => new Guid("F33C126F-D232-418F-8517-CB2AB06545CD");
		public PvPanelResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<PvPanelGroupDefinition>();
			// Set once here, because the property has no setter.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}
		public override string Caption => Properties.Resources.PvPanelGroupCaption;

		public override CouplingSpecification CouplingSpecification { get; }
	}
}
