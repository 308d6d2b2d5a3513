/*
 * Defines a value list of system-loss results for envelope building parts, covering floor, wall
 * and ceiling heating data, ventilation pre-heating data and transport heat loss. The constructor
 * fetches the module's envelope building part result definition and passes it to
 * AddResultsColumns. That method binds twenty properties of the definition's data type to columns
 * and returns the definition's coupling specification, which the constructor stores. Rows come
 * from the function the caller supplies.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  /// <summary>
  /// Definition for envelope building part heat loss results value list (only system remaining).
  /// </summary>
  [Visible(false)]
  [TableLayout(SuppressContainerColumns = true,
               ShowAsValueList          = true,
               TableWidth               = 16,
               TableWidthUnit           = TypographyWidthUnit.Percent,
               TableHeaderWidth         = 10,
               TableHeaderWidthUnit     = TypographyWidthUnit.Percent)]
  public class EnvelopeBuildingPartSystemLossesValueListDefinition : TableDefinitionBase
  {
    /// <inheritdoc />
    public override Guid TypeId { get; } = new Guid("9C1869DA-23AD-4807-BAB7-55C4B1928B27");

    /// <summary>
    /// Constructor for envelope building part system losses value list definition.
    /// </summary>
    /// <param name="module">Heat loss calculation module</param>
    /// <param name="envelopeBuildingPartsFunc">A function that returns envelope building parts in the current data container context</param>
    public EnvelopeBuildingPartSystemLossesValueListDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> envelopeBuildingPartsFunc)
      : base(envelopeBuildingPartsFunc, false)
    {
      // Uses the module argument directly instead of a stored field; the lambda defers building
      // EnvelopeBuildingPartResultsDefinition to the module's call.
      var definition = module.GetOrCreateResultDefinition(() => new EnvelopeBuildingPartResultsDefinition(module));
      // One call both fills Columns and yields the value for the get-only CouplingSpecification,
      // which can only be assigned here in the constructor.
      CouplingSpecification = AddResultsColumns(definition);
    }

    /// <inheritdoc />
    public override string Caption => Resources.SystemLossesCaption;

    /// <inheritdoc />
    public override CouplingSpecification CouplingSpecification { get; }
    
    /// <summary>
    /// Receives the definition as a parameter, so it needs no instance field, and the columns and
    /// the returned coupling specification always come from the same definition.
    /// </summary>
    private CouplingSpecification AddResultsColumns(EnvelopeBuildingPartResultsDefinition definition)
    {
      // Names are checked against EnvelopeBuildingPartData by nameof but looked up on DataType at
      // run time; an absent property makes GetProperty return a null PropertyInfo instead of
      // throwing.
      var definitionType = definition.DataType;
      
      // Make columns for all results in the definition
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.FloorType)), 1));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.RcValueFloor)), 2));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.PowerFractionFloor)), 3));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.AdditionalFloorHeating)), 4));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.RcValueWall)), 5));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.PowerFractionWall)), 6));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.AdditionalWallHeating)), 7));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.HasLoweredCeiling)), 8));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.RcValueCeiling)), 9));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.PowerFractionCeiling)), 10));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.AdditionalCeilingHeating)), 11));
      // The third arguments run 1 to 11, then 11.5, then 13 to 19 with 18.5 added; no column uses
      // 12, and the fractional values keep the sequence ascending where the Empty... columns sit.
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.EmptyBeforeVentilationSystemPreheating)), 11.5));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.VentilationSystemTypePreheating)), 13));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.HasHeatingCoilPreheating)), 14));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.SupplyAirTemperaturePreheating)), 15));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.HasHeatRecoveryPreheating)), 16));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.AirTemperatureAfterHeatRecoveryPreheating)), 17));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.AdditionalVentilationAirPreHeating)), 18));
      // 18.5 puts this entry between AdditionalVentilationAirPreHeating at 18 and
      // TransportHeatLoss at 19 in the ascending sequence.
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.EmptyBeforeTransportHeatLoss)), 18.5));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.TransportHeatLoss)), 19));

      // Goes back to the constructor, which stores it as this table's coupling specification.
      return definition.CouplingSpecification;
    }
  }
}
