/*
 * Defines a totals table whose only row source is the current envelope building part group. It
 * shows four properties of the envelope building part results: a text column, building part area,
 * an Empty... column and transmission heat loss. Its layout suppresses caption, column headers and
 * container columns and applies the "Table Totals" row style, and it needs only the module to
 * build.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  /// <summary>
  /// Definition for envelope building part result total transmission loss table.
  /// </summary>
  [Visible(false)]
  [TableLayout(SuppressCaption           = true,
               SuppressPositionChange    = true,
               SuppressVisibilityChange  = true,
               SuppressColumnHeaders     = true,
               SuppressContainerColumns  = true,
               UseShortColumnHeaders     = true,
               RowStyle                  = "Table Totals")]
  public class EnvelopeBuildingPartTotalTransmissionLossTableDefinition : TableDefinitionBase
  {
    /// <summary>
    /// Constructor for envelope building part total transmission loss table definition.
    /// </summary>
    /// <param name="module">Heat loss calculation module</param>
    public EnvelopeBuildingPartTotalTransmissionLossTableDefinition(ModuleBase module)
      : base(GetEnvelopeBuildingPartsFunc(), false)
    {
      // Set before AddResultsColumns runs, since that method reads _module to fetch the result
      // definition.
      _module = module;
      CouplingSpecification = AddResultsColumns();
    }

    /// <inheritdoc />
    public override Guid TypeId { get; } = new Guid("2CEC2F03-AFD2-4168-9BF6-1B36B89B621E");
    
    private readonly ModuleBase _module;

    /// <summary>
    /// Static because it is called inside the base constructor argument, where the instance cannot
    /// be referenced yet.
    /// </summary>
    private static Func<DataContainerContext, IEnumerable<DataContainerBase>> GetEnvelopeBuildingPartsFunc()
    {
      // Each context yields a one-element array holding its last GroupBase, so this table's row
      // source is always a single container.
      return x => new[] { x.GetLastDataContainer<GroupBase>() };
    }

    /// <inheritdoc />
    public override string Caption => Resources.BuildingPartTotalsResults;

    /// <inheritdoc />
    public override CouplingSpecification CouplingSpecification { get; }

    private CouplingSpecification AddResultsColumns()
    {
      // Requests the same EnvelopeBuildingPartResultsDefinition type as the system-losses value
      // list, through the module's factory call.
      var definition = _module.GetOrCreateResultDefinition(() => new EnvelopeBuildingPartResultsDefinition(_module));
      var definitionType = definition.DataType;

      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.TextBeforeBuildingPartArea)), 0.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.BuildingPartArea)), 1.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.EmptyBeforeHeatLossTransmission)), 2.0));
      // Columns are numbered 0.0 to 3.0 in the order they are added.
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(EnvelopeBuildingPartData.HeatLossTransmission)), 3.0));

      // The constructor stores this as the table's coupling specification.
      return definition.CouplingSpecification;
    }
  }
}
