/*
 * Defines a totals table with one row per context for the room, holding four columns from the
 * heat-loss room results: building-part area and transmission heat loss, each preceded by a column
 * whose property name marks it as text or empty. The layout attribute suppresses caption, column
 * headers and container columns and applies the "Table Totals" row style. Its coupling
 * specification comes from the room results definition, which it fetches from the module.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
/// Definition of the HeatLossCalculation total building part results table.
/// </summary>
[Visible(false)]
[TableLayout(SuppressCaption = true,
    SuppressPositionChange = true,
    SuppressVisibilityChange = true,
    SuppressColumnHeaders = true,
    SuppressContainerColumns = true,
    UseShortColumnHeaders = true,
    RowStyle = "Table Totals"
)]
public class BuildingPartTotalsTableDefinition2023 : TableDefinitionBase
{
    private readonly HeatLossCalculationModule _module;
    public override Guid TypeId { get; } = new("F0FBF622-6090-48B5-991C-0048DF9B00A4");

    public override string Caption => Resources.BuildingPartTotalsResults;

    public override CouplingSpecification CouplingSpecification { get; }

    public BuildingPartTotalsTableDefinition2023(HeatLossCalculationModule module)
        : base(GetRoomsFunc(), false)
    {
        // Has to be set before AddRoomResultsColumns, which reads it.
        _module = module;

        CouplingSpecification = AddRoomResultsColumns();
    }

    /// <summary>
    /// Wraps the context's last RoomBase container in a one-element array, so the table always has
    /// exactly one row. There is no null check here, so with no room in the context that single
    /// element is null.
    /// </summary>
    private static Func<DataContainerContext, IEnumerable<DataContainerBase>> GetRoomsFunc()
    {
        return x => new RoomBase[] { x.GetLastDataContainer<RoomBase>() };
    }

    /// <summary>
    /// Adds the columns for structural room results.
    /// </summary>
    private CouplingSpecification AddRoomResultsColumns()
    {
        // Uses the generic overload, not the factory-lambda form used by the other tables.
        var roomResultsDefinition = _module.GetOrCreateResultDefinition<HeatLossRoomResultsDefinition2023>();
        var roomResultsType = roomResultsDefinition.DataType;
        // Values 0.0 to 3.0 order the cells as text, area, empty, transmission.
        var textBeforeBuildingPartAreaColumn = new TableColumn(roomResultsDefinition, roomResultsType.GetProperty("TextBeforeBuildingPartArea"), 0.0);
        var buildingPartAreaColumn = new TableColumn(roomResultsDefinition, roomResultsType.GetProperty("BuildingPartArea"), 1.0);
        var emptyBeforeHeatLossTransmissionColumn = new TableColumn(roomResultsDefinition, roomResultsType.GetProperty("EmptyBeforeHeatLossTransmission"), 2.0);
        var heatLossTransmissionColumn = new TableColumn(roomResultsDefinition, roomResultsType.GetProperty("HeatLossTransmission"), 3.0);

        Columns.Add(textBeforeBuildingPartAreaColumn);
        Columns.Add(buildingPartAreaColumn);
        Columns.Add(emptyBeforeHeatLossTransmissionColumn);
        Columns.Add(heatLossTransmissionColumn);

        return roomResultsDefinition.CouplingSpecification;
    }
}
