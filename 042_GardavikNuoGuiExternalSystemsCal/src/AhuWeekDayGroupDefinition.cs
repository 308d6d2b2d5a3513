/*
 * Describes hidden weekday groups tied to one AHU group. Groups are obtained through a converter
 * keyed by weekday number plus the AHU container. ParseTag turns a group's tag back into the GUID
 * that the AHU operation cluster compares with the current group's ObjectId.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(visibleInEditor: false, visibleOnScreen: false)]
	public class AhuWeekDayGroupDefinition : GroupDefinitionBase
	{
		public override string Caption => Resources.WeekDayGroupsCaption;

		/// <summary>
		/// GroupDefinition is not coupled to any DataContainer
		/// </summary>
		public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);

		public override bool CalculatedIsRelevant => false;

		public override Guid TypeId { get; } = new Guid("D314B369-53C0-4FA9-984C-053730BE24DE");

		public GroupBase GetOrCreateGroup(ModuleBase module, int weekDayNumber, GroupBase ahu)
		{
			// The AHU is wrapped in a one-element array, and a fresh converter is built on every
			// call.
			return CreateConverter().GetOrCreateGroup(module, weekDayNumber, new DataContainerBase[] { ahu });
		}

		/// <summary>
		/// Internal and virtual so a derived type can substitute the converter used by
		/// GetOrCreateGroup.
		/// </summary>
		internal virtual UniqueDataToGroupConverter CreateConverter()
		{
			return new UniqueDataToGroupConverter(this);
		}

		public static Guid ParseTag(string tag)
		{
			// No fallback: a null tag throws ArgumentNullException and a non-GUID tag throws
			// FormatException.
			return Guid.Parse(tag);
		}
	}
}
