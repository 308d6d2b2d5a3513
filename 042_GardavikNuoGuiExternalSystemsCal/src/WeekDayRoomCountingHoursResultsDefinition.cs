/*
 * Declares WeekDayRoomCountingHoursData as a temporary result type with a fixed TypeId and a
 * resource caption, coupled to the room-level RoomWeekDayGroupDefinition that the constructor
 * obtains from the module.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class WeekDayRoomCountingHoursResultsDefinition : TemporaryResultDefinition<WeekDayRoomCountingHoursData>
	{
		public override Guid TypeId => new Guid("040E70A8-A048-4BDD-AE50-A4EA4437BC2D");

		public WeekDayRoomCountingHoursResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
			// Assigned only here, because the property is get-only.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}
	
		public override string Caption => Properties.Resources.WeekDayRoomCountingHoursResultsCaption;

		public override CouplingSpecification CouplingSpecification { get; }
	}
}
