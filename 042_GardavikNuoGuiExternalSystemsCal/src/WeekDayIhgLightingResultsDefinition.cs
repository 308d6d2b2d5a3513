/*
 * Declares WeekDayIhgLightingData as a temporary result type with a fixed TypeId and a resource
 * caption, coupled to the room-level RoomWeekDayGroupDefinition obtained from the module.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class WeekDayIhgLightingResultsDefinition : TemporaryResultDefinition<WeekDayIhgLightingData>
	{
		public override Guid TypeId => new Guid("680122B1-2129-404F-9A20-06EFB02C1676");

		public WeekDayIhgLightingResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
			// Assigned only here, because the property is get-only.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}

		public override string Caption => Properties.Resources.WeekDayIhgLightingResultsCaption;

		public override CouplingSpecification CouplingSpecification { get; }
	}
}
