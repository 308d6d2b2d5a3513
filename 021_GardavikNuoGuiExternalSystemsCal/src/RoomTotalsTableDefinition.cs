/*
 * Extends the zone table into a hidden totals row with no caption, container columns or column
 * headers. It adds four placeholder columns for room tag number, room name, publication and design
 * temperature. The placeholders come from an aspect definition built on the external EPG space
 * group definition and obtained through the module.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible(false)]
	[TableLayout(SuppressCaption = true,
		SuppressContainerColumns = true,
		SuppressColumnHeaders = true,
		RowStyle = "Table Totals")]
	public class RoomTotalsTableDefinition : ZoneTableDefinition
	{
		public sealed override Guid TypeId { get; } = new Guid("DBBAD232-F6CB-4889-A91E-D42EC07CDA1D");

		private readonly HeatLossCalculationModule _module;

		public RoomTotalsTableDefinition(
			HeatLossCalculationModule module,
			Func<DataContainerContext, IEnumerable<GroupBase>> zonesFunc) :
			base(module, zonesFunc)
		{
			// The module is stored before AddEmptyColumns runs, because that method reads _module.
			_module = module;
			AddEmptyColumns();
		}

		public override string Caption => string.Empty;

		private void AddEmptyColumns()
		{
			var zoneGroupDefinition = _module.GetExternalDefinition<EpgSpaceGroupDefinition>();
			var definition = _module.GetOrCreateAspectDefinition(
				() => new RoomTotalsEmptyAspectDefinition(zoneGroupDefinition));

			Type type = definition.DataType;

			// These columns get positions -4 through -1, in order, which sit below the zero-based
			// positions used by the other tables here.
			Columns.Add(new TableColumn(definition,
				type.GetProperty(nameof(RoomTotalsEmptyData.EmptyRoomTagNumber)), -4));

			Columns.Add(new TableColumn(definition,
				type.GetProperty(nameof(RoomTotalsEmptyData.EmptyRoomName)), -3));

			Columns.Add(new TableColumn(definition,
				type.GetProperty(nameof(RoomTotalsEmptyData.EmptyIssoPublication)), -2));

			Columns.Add(new TableColumn(definition,
				type.GetProperty(nameof(RoomTotalsEmptyData.EmptyDesignTemperature)), -1));
		}
	}
}
