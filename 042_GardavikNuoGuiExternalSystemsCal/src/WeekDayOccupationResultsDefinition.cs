/*
 * Declares WeekDayOccupationData as a temporary result type with a fixed TypeId and a resource
 * caption, coupled to ProjectWeekDayGroupDefinition rather than the room-level group used by the
 * other week-day results.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class WeekDayOccupationResultsDefinition : TemporaryResultDefinition<WeekDayOccupationData>
	{
		public override Guid TypeId => new Guid("C2822945-85C0-43F2-84C6-FDF07364EC08");

		public WeekDayOccupationResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<ProjectWeekDayGroupDefinition>();
			// Assigned only here, because the property is get-only.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}

		public override string Caption => Properties.Resources.WeekDayOccupationResultsCaption;

		public override CouplingSpecification CouplingSpecification { get; }
	}
}
