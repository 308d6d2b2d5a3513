/*
 * Describes hidden weekday groups that belong to the project as a whole. They are obtained through
 * a converter keyed only by weekday number, with no container passed. The occupation cluster finds
 * them by matching GroupDefinitionId against this TypeId.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(visibleInEditor: false, visibleOnScreen: false)]
	public class ProjectWeekDayGroupDefinition : GroupDefinitionBase
	{
		public override string Caption => Resources.WeekDayGroupsCaption;

		/// <summary>
		/// GroupDefinition is not coupled to any DataContainer
		/// </summary>
		public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);

		public override bool CalculatedIsRelevant => false;

		public override Guid TypeId { get; } = new Guid("6D77A2D3-223F-42C2-BA7C-B6C5AF55CDB4");

		public GroupBase GetOrCreateGroup(ModuleBase module, int weekDayNumber)
		{
			// No container array is passed, unlike the room and AHU variants, so groups are
			// distinguished only by weekday number.
			return CreateConverter().GetOrCreateGroup(module, weekDayNumber);
		}

		/// <summary>
		/// Internal and virtual so a derived type can supply a different converter; a new converter
		/// is built on each call.
		/// </summary>
		internal virtual UniqueDataToGroupConverter CreateConverter()
		{
			return new UniqueDataToGroupConverter(this);
		}
	}
}
