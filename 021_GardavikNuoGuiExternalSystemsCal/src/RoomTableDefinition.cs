/*
 * Extends the shared room table base with two room result columns, Area and Volume, taken from the
 * room heat loss results definition that the module supplies.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[IconAttribute(IconType = IconType.None)]
	[VisibleAttribute(false)]
	public class RoomTableDefinition : RoomTableDefinitionBase
	{
		private readonly HeatLossCalculationModule _module;

		public override Guid TypeId { get; } = new Guid("881F7533-F148-47E7-8CB5-BACFCAB839D0");

		public RoomTableDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(module, roomsFunc)
		{
			_module = module;
			AddRoomResultsColumns();
		}

		private void AddRoomResultsColumns()
		{
			var roomResultsDefinition = _module.GetOrCreateResultDefinition<HeatLossRoomResultsDefinition>();
			var resultType = roomResultsDefinition.DataType;
			// Positions -2 and -1 put these columns ahead of any column at position zero or above
			// that the base adds.
			Columns.Add(new TableColumn(roomResultsDefinition, resultType.GetProperty("Area"), -2));
			Columns.Add(new TableColumn(roomResultsDefinition, resultType.GetProperty("Volume"), -1));
		}
	}
}
