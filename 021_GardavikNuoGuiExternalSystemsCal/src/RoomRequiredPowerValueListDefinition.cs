/*
 * Shows a room's design heat load as a value list that merges two result definitions into one
 * ordered column set. Twelve columns come from the required-power results: transmission losses to
 * outside, heated spaces, unheated spaces and ground, then infiltration loss, heat gain, an empty
 * column, loss to an adjacent building, ventilation loss, reheat factor, another empty column and
 * the total. Two more columns, basic and additional heat loss, come from the room results and fill
 * the gaps the others leave at 6.0 and 11.0. Visibility uses the same null check as the
 * infiltration value list.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
/// Method required for the correct binding of the table cells to the row container and the calc model.
/// </summary>
[Visible(false, nameof(ValueListIsVisible))]
[TableLayout(SuppressContainerColumns = true, ShowAsValueList = true,
    TableHeaderWidthUnit = TypographyWidthUnit.Centimeter,
    TableHeaderWidth = 12.5)]
public class RoomRequiredPowerValueListDefinition : TableDefinitionBase
{
    public override Guid TypeId { get; } = new("95E6103A-3F02-4169-A3AF-18BA33B404E3");

    public override CouplingSpecification CouplingSpecification { get; }

    public override string Caption => Resources.DesignPowerCaption;

    public RoomRequiredPowerValueListDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc)
        : base(roomsFunc, false)
    {
        // Required-power columns are added first, and their definition's coupling becomes the
        // table's; the room-result columns only add cells.
        var requiredPowerResultsDefinition = module.GetOrCreateResultDefinition(() => new RoomRequiredPowerResultsDefinition());
        CouplingSpecification = AddRoomRequiredPowerResultsColumns(requiredPowerResultsDefinition);
        var roomResultsDefinition = module.GetOrCreateResultDefinition(() => new HeatLossRoomResultsDefinition2023());
        AddRoomResultsColumns(roomResultsDefinition);
    }

    /// <summary>
    /// Adds the last columns of the results.
    /// </summary>
    private CouplingSpecification AddRoomRequiredPowerResultsColumns(RoomRequiredPowerResultsDefinition definition)
    {
        var requiredPowerResultsType = definition.DataType;
        // The values skip 6.0 and 11.0, which AddRoomResultsColumns fills. Basic heat loss then
        // follows heat gain, and additional heat loss follows the reheat factor.
        var transmissionLossToOutsideColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("TransmissionLossToOutside"), 0.0);
        var transmissionLossToHeatedSpacesColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("TransmissionLossToHeatedSpaces"), 1.0);
        var transmissionLossToUnheatedSpacesColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("TransmissionLossToUnheatedSpaces"), 2.0);
        var transmissionLossToGroundColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("TransmissionLossToGround"), 3.0);
        var infiltrationLossColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("InfiltrationLoss"), 4.0);
        var heatGainColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("HeatGain"), 5.0);
        // Ordering example: heat gain 5.0, basic loss 6.0, this empty column 7.0, adjacent
        // building 8.0.
        var emptyAfterBasicHeatLossColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("EmptyAfterBasicHeatLoss"), 7.0);
        var transmissionLossToAdjacentBuilding = new TableColumn(definition, requiredPowerResultsType.GetProperty("TransmissionLossToAdjacentBuilding"), 8.0);
        var ventilationLossColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("VentilationLoss"), 9.0);
        var reheatFactorColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("ReheatFactor"), 10.0);
        var emptyAfterAdditionalHeatLossColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("EmptyAfterAdditionalHeatLoss"), 12.0);
        // 13.0 is the largest value in the table, so the total is the last column.
        var heatLossTotalColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("HeatLossTotal"), 13.0);

        Columns.Add(transmissionLossToOutsideColumn);
        Columns.Add(transmissionLossToHeatedSpacesColumn);
        Columns.Add(transmissionLossToUnheatedSpacesColumn);
        Columns.Add(transmissionLossToGroundColumn);
        Columns.Add(infiltrationLossColumn);
        Columns.Add(heatGainColumn);
        Columns.Add(emptyAfterBasicHeatLossColumn);
        Columns.Add(transmissionLossToAdjacentBuilding);
        Columns.Add(ventilationLossColumn);
        Columns.Add(reheatFactorColumn);
        Columns.Add(emptyAfterAdditionalHeatLossColumn);
        Columns.Add(heatLossTotalColumn);

        return definition.CouplingSpecification;
    }

    /// <summary>
    /// Adds the other columns of the results.
    /// </summary>
    private void AddRoomResultsColumns(HeatLossRoomResultsDefinition2023 definition)
    {
        // Properties are read from typeof(HeatLossRoomResults2023) instead of definition.DataType
        // as in the other helpers; the columns are still bound to the passed definition.
        var resultType = typeof(HeatLossRoomResults2023);
        // 6.0 sits between heat gain at 5.0 and the empty column at 7.0.
        var heatLossBasicColumn = new TableColumn(definition, resultType.GetProperty("HeatLossBasic"), 6.0);
        // 11.0 sits between reheat factor at 10.0 and the empty column at 12.0.
        var heatLossAdditionalColumn = new TableColumn(definition, resultType.GetProperty("HeatLossAdditional"), 11.0);

        Columns.Add(heatLossBasicColumn);
        Columns.Add(heatLossAdditionalColumn);
    }

    /// <summary>
    /// Same check as in the infiltration value list: true only when
    /// IsUnheatedOutsideThermalEnvelope is null for the context's last room. It expects that room
    /// and its results to exist.
    /// </summary>
    private static bool ValueListIsVisible(DataContainerContext dataContainerContext)
    {
        return dataContainerContext.GetLastDataContainer<RoomBase>()
                                   .GetResultData<HeatLossRoomResults2023>(dataContainerContext.CalculationProcess).IsUnheatedOutsideThermalEnvelope is null;
    }

}
