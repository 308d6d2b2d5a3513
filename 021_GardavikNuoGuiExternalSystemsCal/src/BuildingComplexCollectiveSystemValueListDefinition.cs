/*
 * Defines a value list that shows one building complex's required-power results as columns, with
 * visibility delegated to the static check named in the Visible attribute, which reads the
 * project's collective-system flag. The constructor stores the module and then binds twenty-four
 * properties of the module's building-complex required-power result definition to columns. It
 * keeps that same definition's coupling specification as the table's own. Rows come from the
 * function the caller passes to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  /// <summary>
  /// Definition for building complex design power results value list (collective system).
  /// </summary>
  [Icon(IconType = IconType.None)]
  [Visible(false, nameof(ValueListIsVisible))]
  [TableLayout(SuppressContainerColumns = true,
               ShowAsValueList          = true,
               TableHeaderWidth         = 12,
               TableHeaderWidthUnit     = TypographyWidthUnit.Percent)]
  public class BuildingComplexCollectiveSystemValueListDefinition : TableDefinitionBase
  {
    /// <summary>
    /// Read only by AddBuildingRequiredPowerResultsColumns to fetch the result definition, so it
    /// has to be set before that method runs.
    /// </summary>
    private readonly HeatLossCalculationModule _module;

    /// <summary>
    /// Constructor for building complex collective system value list definition.
    /// </summary>
    /// <param name="module">Heat loss calculation module</param>
    /// <param name="buildingComplexesFunc">A function that returns building complexes in the current data container context</param>
    public BuildingComplexCollectiveSystemValueListDefinition(HeatLossCalculationModule module,
                                                              Func<DataContainerContext, IEnumerable<GroupBase>> buildingComplexesFunc)
      : base(buildingComplexesFunc, false, Resources.BuildingsWithCollectiveSystemNotPresent)
    {
      // Assigned first because the helper on the next line reads _module; swapping the two lines
      // would dereference a null field.
      _module = module;
      // CouplingSpecification has no setter, so the helper's return value can only be stored here,
      // and calling the helper also fills Columns.
      CouplingSpecification = AddBuildingRequiredPowerResultsColumns();
    }

    /// <inheritdoc />
    public override Guid TypeId => new Guid("C1014D5A-EB06-4EB0-A8AF-6FFF7B029018");

    /// <inheritdoc />
    public override string Caption => Resources.BuildingComplexDesignPowerResultsCaption;

    /// <inheritdoc />
    public override CouplingSpecification CouplingSpecification { get; }

    /// <summary>
    /// Adds one column per result property and returns the coupling specification of the same
    /// definition object, so the columns and the coupling cannot come from different definitions.
    /// </summary>
    private CouplingSpecification AddBuildingRequiredPowerResultsColumns()
    {
      // The factory lambda is handed to the module rather than invoked here, so a
      // BuildingComplexRequiredPowerResultsDefinition is constructed only if the module calls it.
      var definition = _module.GetOrCreateResultDefinition(() => new BuildingComplexRequiredPowerResultsDefinition(_module));
      // nameof checks each name against BuildingComplexRequiredPowerData at compile time, but the
      // lookup runs on this runtime type; if DataType lacks a name, Type.GetProperty returns null
      // and that null goes into the column.
      var definitionType = definition.DataType;

      // Make columns for all results in the definition
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToOutside)), 0.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToUnheatedSpaces)), 1.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToGround)), 2.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.InfiltrationLoss)), 3.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatGain)), 4.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatLossBasic)), 5.0));
      // Empty... properties are bound like any other result; their third argument, here 6.0, keeps
      // the sequence ascending between HeatLossBasic at 5.0 and TransmissionLossToAdjacentBuilding
      // at 7.0.
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.EmptyAfterHeatLossBasic)), 6.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToAdjacentBuilding)), 7.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.VentilationLoss)), 8.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.ReheatFactor)), 9.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatLossAdditional)), 10.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.EmptyAfterHeatLossAdditional)), 11.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.DesignPower)), 12.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.EmptyAfterDesignPower)), 13.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.AdditionalFloorHeating)), 14.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.AdditionalWallHeating)), 15.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.AdditionalCeilingHeating)), 16.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.AdditionalVentilationAirPreHeating)), 17.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransportHeatLoss)), 18.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.SystemHeatLoss)), 19.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.EmptyAfterSystemHeatLoss)), 20.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatGainVentilation)), 21.0));
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.EmptyAfterHeatGainVentilation)), 22.0));
      // Last of twenty-four columns numbered 0.0 to 23.0 without gaps, so a column inserted
      // mid-list needs a value between its neighbours or a renumbering of those after it.
      Columns.Add(new TableColumn(definition, definitionType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatLossTotal)), 23.0));

      return definition.CouplingSpecification;
    }
    
    private static bool ValueListIsVisible(DataContainerContext dataContainerContext)
    {
      // Takes the last ProjectBase container in the context.
      var moduleHostModel       = dataContainerContext.GetLastDataContainer<ProjectBase>();
      // It reads that container's ProjectConditionsData2023 result for the context's calculation
      // process, so the answer can differ between calculation processes.
      var projectConditionsData = moduleHostModel.GetResultData<ProjectConditionsData2023>(dataContainerContext.CalculationProcess);
      // Visibility follows this single flag; no other project condition is consulted.
      return projectConditionsData.HasCollectiveSystem;
    }
  }
}
