/*
 * Shows a room's infiltration figures as a value list. Five columns come from the heat-loss room
 * results: built-in room flag, infiltration rate, net volume, ventilation correction factor and
 * infiltration flow rate. A sixth, the infiltration loss, comes from the required-power results.
 * Both result definitions are fetched from the module with factory lambdas, and the coupling
 * specification comes from the room results definition only. ValueListIsVisible is named in the
 * Visible attribute and returns true only when the room's IsUnheatedOutsideThermalEnvelope result
 * is null.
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
public class RoomInfiltrationValueListDefinition : TableDefinitionBase
{
    public override Guid TypeId { get; } = new("9EA4B7B8-F2B9-4313-8F73-80442FC6A69D");

    public override CouplingSpecification CouplingSpecification { get; }

    public override string Caption => Resources.InfiltrationLossCaption;

    public RoomInfiltrationValueListDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc)
        : base(roomsFunc, false)
    {
        var roomResultsDefinition = module.GetOrCreateResultDefinition(() => new HeatLossRoomResultsDefinition2023());
        // The room results columns go first and supply the coupling; the required-power column is
        // added afterwards without changing it.
        CouplingSpecification = AddRoomInfiltrationResultsColumns(roomResultsDefinition);

        var roomRequiredPowerResultsDefinition = module.GetOrCreateResultDefinition(() => new RoomRequiredPowerResultsDefinition());
        AddRoomRequiredPowerResultsColumns(roomRequiredPowerResultsDefinition);
    }

    /// <summary>
    /// Adds the columns for the container name container and the result input container.
    /// </summary>
    private CouplingSpecification AddRoomInfiltrationResultsColumns(HeatLossRoomResultsDefinition2023 definition)
    {
        var resultType = definition.DataType;
        var isBuildInRoomColumn = new TableColumn(definition, resultType.GetProperty("IsBuiltInRoom"), 0.0);
        // Values 0.0, 0.3, 0.6, 1.0 and 3.0 keep these five in ascending order ahead of the loss
        // column at 5.0.
        var infiltrationRate = new TableColumn(definition, resultType.GetProperty("InfiltrationRate"), 0.3);
        var netVolumeForInfiltration = new TableColumn(definition, resultType.GetProperty("NetVolumeForInfiltration"), 0.6);
        var ventilationCorrectionFactor = new TableColumn(definition, resultType.GetProperty("VentilationCorrectionFactor"), 1.0);
        var infiltrationFlowRateColumn = new TableColumn(definition, resultType.GetProperty("InfiltrationFlowRate"), 3.0);

        Columns.Add(isBuildInRoomColumn);
        Columns.Add(infiltrationRate);
        Columns.Add(netVolumeForInfiltration);
        Columns.Add(ventilationCorrectionFactor);
        Columns.Add(infiltrationFlowRateColumn);

        return definition.CouplingSpecification;
    }

    private void AddRoomRequiredPowerResultsColumns(RoomRequiredPowerResultsDefinition definition)
    {
        var requiredPowerResultsType = definition.DataType;
        // 5.0 puts this column after all room-result columns, whose largest value is 3.0.
        var infiltrationLossColumn = new TableColumn(definition, requiredPowerResultsType.GetProperty("InfiltrationLoss"), 5.0);

        Columns.Add(infiltrationLossColumn);
    }

    /// <summary>
    /// Reads the last RoomBase in the context and its HeatLossRoomResults2023 for the context's
    /// calculation process, with no null checks, so it expects both to exist. Any non-null flag,
    /// true or false, returns false.
    /// </summary>
    private static bool ValueListIsVisible(DataContainerContext dataContainerContext)
    {
        return dataContainerContext.GetLastDataContainer<RoomBase>()
                                   .GetResultData<HeatLossRoomResults2023>(dataContainerContext.CalculationProcess).IsUnheatedOutsideThermalEnvelope is null;
    }
}
