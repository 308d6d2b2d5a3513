/*
 * Builds a hidden totals table with one row: the nearest room in the current data-container
 * context. It shows four room-result properties, building part area and transmission heat loss,
 * each preceded by its "empty before" column. The constructor stores the module, then builds the
 * columns from the module's room-results definition. The coupling specification comes from that
 * same definition.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible(false)]
	[TableLayout(SuppressPositionChange = true,
		SuppressContainerColumns = true,
		UseShortColumnHeaders = true,
		RowStyle = "Table Totals")]
	public class BuildingPartTotalsTableDefinition : TableDefinitionBase
	{
		public sealed override Guid TypeId { get; } = new Guid("FFEA87C3-0F44-4AF2-9F03-F99BB639A09F");

		private readonly HeatLossCalculationModule _module;

		public BuildingPartTotalsTableDefinition(HeatLossCalculationModule module)
			: base(GetRoomsFunc(), false)
		{
			// The module has to be assigned before AddRoomResultsColumns runs, because that method
			// reads _module to fetch the results definition.
			_module = module;
			CouplingSpecification = AddRoomResultsColumns();
		}

		private static Func<DataContainerContext, System.Collections.Generic.IEnumerable<DataContainerBase>>
			GetRoomsFunc()
		{
			// The row source wraps the last RoomBase in the context in a one-element array.
			return x => new RoomBase[] { x.GetLastDataContainer<RoomBase>() };
		}

		public override string Caption => Properties.Resources.BuildingPartTotalsResults;

		public override CouplingSpecification CouplingSpecification { get; }

		private CouplingSpecification AddRoomResultsColumns()
		{
			var results = _module.GetOrCreateResultDefinition<HeatLossRoomResultsDefinition>();
			Type type = results.DataType;

			Columns.Add(new TableColumn(results,
				type.GetProperty(nameof(HeatLossRoomResults.EmptyBeforeBuildingPartArea)), 0));

			Columns.Add(new TableColumn(results, type.GetProperty(nameof(HeatLossRoomResults.BuildingPartArea)), 1));

			Columns.Add(new TableColumn(results,
				type.GetProperty(nameof(HeatLossRoomResults.EmptyBeforeHeatLossTransmission)), 2));

			Columns.Add(
				new TableColumn(results, type.GetProperty(nameof(HeatLossRoomResults.HeatLossTransmission)), 3));

			return results.CouplingSpecification;
		}
	}
}
