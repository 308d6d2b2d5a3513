/*
 * Defines a per-room table with short column headers, whose rows come from roomsFunc. Its columns
 * are bound to properties of the room results data type, which is obtained from the module's
 * result definition. The totals table passed in is exposed as the aggregated table, and the
 * coupling is taken from the result definition.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  [Icon(IconType = IconType.None)]
  [Visible(false)]
  [TableLayout(SuppressCaption = true, UseShortColumnHeaders = true, ContainerTagNumberColumnWidth = 1.3, ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.MM)]
  public class RoomTableWithShortHeadersDefinition2023 : TableDefinitionBase, IAggregatedTableProvider
  {
    public override Guid TypeId { get; } = new Guid("FE176051-7A24-4771-ABB9-9A804C92410B"); // Increment the number by one when copy/pasting for every new version! Do NOT move this line to the derived classes!
    private readonly HeatLossCalculationModule _module;

    public RoomTableWithShortHeadersDefinition2023(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc, TableDefinitionBase roomTotalsTableDefinition) : base(roomsFunc)
    {
      // _module must be set before AddRoomResultsColumns runs, because that method reads it.
      this._module = module;
      this.AggregatedTableDefinition = roomTotalsTableDefinition;
      this.CouplingSpecification = AddRoomResultsColumns();
    }

    public override string Caption => Resources.PerRoomCaption;

    public override CouplingSpecification CouplingSpecification { get; }
    public virtual TableDefinitionBase AggregatedTableDefinition { get; }

    private CouplingSpecification AddRoomResultsColumns()
    {
      // Columns are bound to definition.DataType, so every nameof target below must exist on that
      // runtime type; Type.GetProperty returns null for a missing name.
      var definition = _module.GetOrCreateResultDefinition<HeatLossRoomResultsDefinition2023>();
      var type = definition.DataType;
      // The third arguments are not consecutive: 3 is skipped between HeatLossAdditional (2) and
      // HeatLossTotal (4).
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.IssoPublicationShortDescription)), -1));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.HasHeatingSystem)), -0.5));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.DesignTemperature)), 0));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.CorrectionFactor)), 0.5));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.HeatLossBasic)), 1));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.HeatLossAdditional)), 2));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.HeatLossTotal)), 4));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.HeatLossPerSquareMeter)), 5));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossRoomResults2023.HeatLossPerCubicMeter)), 6));
      // The table's coupling is the result definition's, so the table follows whatever that
      // definition couples to.
      return definition.CouplingSpecification;
    }
  }
}
