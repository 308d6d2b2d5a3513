/*
 * Declares WeekDayIhgPersonsData as a temporary result type with a fixed TypeId and a resource
 * caption, coupled to the room-level RoomWeekDayGroupDefinition obtained from the module.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class WeekDayIhgPersonsResultsDefinition : TemporaryResultDefinition<WeekDayIhgPersonsData>
	{
		public override Guid TypeId => new Guid("71AD5766-A343-42E0-B049-B196BE114B70");

		public WeekDayIhgPersonsResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
			// Assigned only here, because the property is get-only.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}

		public override string Caption => Properties.Resources.WeekDayIhgPersonsResultsCaption;

		public override CouplingSpecification CouplingSpecification { get; }
	}
}
