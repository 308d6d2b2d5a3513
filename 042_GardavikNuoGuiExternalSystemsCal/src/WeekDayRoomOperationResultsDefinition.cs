/*
 * Declares WeekDayRoomOperationData as a temporary result type with a fixed TypeId and a resource
 * caption, coupled to the room-level RoomWeekDayGroupDefinition obtained from the module.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class WeekDayRoomOperationResultsDefinition : TemporaryResultDefinition<WeekDayRoomOperationData>
	{
		public override Guid TypeId => new Guid("8955F4B8-82FB-49FF-B9B6-492409A49849");

		public WeekDayRoomOperationResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
			// Assigned only here, because the property is get-only.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}

		public override string Caption => Properties.Resources.WeekDayRoomOperationResultsCaption;

		public override CouplingSpecification CouplingSpecification { get; }
	}
}
