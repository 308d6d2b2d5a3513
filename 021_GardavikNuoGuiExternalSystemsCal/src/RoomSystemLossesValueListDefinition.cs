/*
 * Defines a value list of system-loss results for a single room, covering floor, wall and ceiling
 * heating data, ventilation pre-heating, transport heat loss and system heat loss. The constructor
 * gets the module's 2023 room result definition, binds twenty-two of its properties to columns
 * numbered 1 to 22, and keeps the definition's coupling specification. Rows come from the caller's
 * room function. TableIsVisible, named in the Visible attribute, ties visibility to the room's own
 * result data.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  /// <summary>
  /// Definition for room heat loss results value list (only system remaining).
  /// </summary>
  [Visible(false, nameof(TableIsVisible))]
  [TableLayout(SuppressContainerColumns = true,
               ShowAsValueList          = true,
               TableHeaderWidth         = 12.5,
               TableHeaderWidthUnit     = TypographyWidthUnit.Percent)]
  public class RoomSystemLossesValueListDefinition : TableDefinitionBase
  {
    /// <inheritdoc />
    public override Guid TypeId { get; } = new Guid("19A3C793-0B6D-432D-A88F-1CD0919E039E");

    /// <summary>
    /// Constructor for room system losses value list definition.
    /// </summary>
    /// <param name="module">Heat loss calculation module</param>
    /// <param name="roomsFunc">A function that returns rooms in the current data container context</param>
    public RoomSystemLossesValueListDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc)
      : base(roomsFunc, false)
    {
      // Unlike the envelope and building complex definitions, HeatLossRoomResultsDefinition2023 is
      // constructed without the module; the lambda runs only if the module calls it.
      var resultsDefinition = module.GetOrCreateResultDefinition(() => new HeatLossRoomResultsDefinition2023());
      // Filling Columns and obtaining the coupling specification happen in one call, and the
      // get-only property can only be assigned here.
      CouplingSpecification = AddResultsColumns(resultsDefinition);
    }

    /// <inheritdoc />
    public override string Caption => Resources.SystemLossesCaption;

    /// <inheritdoc />
    public override CouplingSpecification CouplingSpecification { get; }
    
    /// <summary>
    /// Binds HeatLossRoomResults2023 property names on the definition's runtime DataType; a name
    /// missing there makes GetProperty return null rather than throw.
    /// </summary>
    private CouplingSpecification AddResultsColumns(HeatLossRoomResultsDefinition2023 definition)
    {
      // nameof guards the names at compile time only against HeatLossRoomResults2023, not against
      // whatever DataType returns.
      var definitionType = definition.DataType;
      
      // Make columns for all results in the definition
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.FloorType)), 1));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.RcValueFloor)), 2));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.PowerFractionFloor)), 3));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.AdditionalFloorHeating)), 4));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.RcValueWall)), 5));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.PowerFractionWall)), 6));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.AdditionalWallHeating)), 7));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.HasLoweredCeiling)), 8));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.RcValueCeiling)), 9));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.PowerFractionCeiling)), 10));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.AdditionalCeilingHeating)), 11));
      // Empty... properties are bound as ordinary columns; here the numbering is whole numbers
      // without gaps, so inserting a column means renumbering those after it or using a fractional
      // value.
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.EmptyBeforeVentilationSystemPreheating)), 12));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.VentilationSystemTypePreheating)), 13));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.HasHeatingCoilPreheating)), 14));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.SupplyAirTemperaturePreheating)), 15));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.HasHeatRecoveryPreheating)), 16));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.AirTemperatureAfterHeatRecoveryPreheating)), 17));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.AdditionalVentilationAirPreHeating)), 18));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.EmptyBeforeTransportHeatLoss)), 19));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.TransportHeatLoss)), 20));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.EmptyAfterTransportHeatLoss)), 21));
      // SystemHeatLoss closes the list at 22.
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(HeatLossRoomResults2023.SystemHeatLoss)), 22));

      // Returned to the constructor and stored as the table's coupling specification.
      return definition.CouplingSpecification;
    }
    
    /// <summary>
    /// Static and referenced through nameof in the Visible attribute.
    /// </summary>
    private static bool TableIsVisible(DataContainerContext dataContainerContext)
    {
      // It reads the result data of the last RoomBase in the context.
      var roomModel   = dataContainerContext.GetLastDataContainer<RoomBase>();
      // The result data is read for the current calculation process.
      var roomResults = roomModel.GetResultData<HeatLossRoomResults2023>(dataContainerContext.CalculationProcess);
      // Only whether the nullable flag has a value matters: null gives true, while both true and
      // false give false.
      return !roomResults.IsUnheatedOutsideThermalEnvelope.HasValue;
    }
  }
}
