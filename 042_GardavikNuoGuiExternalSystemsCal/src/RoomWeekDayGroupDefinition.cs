/*
 * Describes hidden weekday groups tied to one room. Groups are obtained through a converter keyed
 * by weekday number plus the RoomBase. ParseTag turns a group's tag back into the GUID that the
 * counting-hours cluster compares with the current room's ObjectId.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(visibleInEditor: false, visibleOnScreen: false)]
	public class RoomWeekDayGroupDefinition : GroupDefinitionBase
	{
		public override string Caption => Resources.WeekDayGroupsCaption;

		/// <summary>
		/// GroupDefinition is not coupled to any DataContainer
		/// </summary>
		public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);

		public override bool CalculatedIsRelevant => false;

		public override Guid TypeId { get; } = new Guid("25458528-0E00-435C-9300-A0E37DBB1F69");

		public GroupBase GetOrCreateGroup(ModuleBase module, int weekDayNumber, RoomBase room)
		{
			// The room is wrapped in a one-element DataContainerBase array, and a new converter is
			// created on each call.
			return CreateConverter().GetOrCreateGroup(module, weekDayNumber, new DataContainerBase[] { room });
		}

		/// <summary>
		/// Internal and virtual so a derived type can replace the converter used by
		/// GetOrCreateGroup.
		/// </summary>
		internal virtual UniqueDataToGroupConverter CreateConverter()
		{
			return new UniqueDataToGroupConverter(this);
		}

		public static Guid ParseTag(string tag)
		{
			// Throws ArgumentNullException for a null tag and FormatException for a non-GUID tag.
			return Guid.Parse(tag);
		}
	}
}
