/*
 * Defines a one-row totals table for a building, shown without caption, column headers or
 * container columns. Its value columns come from the building results definition. A separate empty
 * aspect supplies blank columns with negative third arguments. The table is hidden when the
 * building's conditions data marks it as unheated outside the thermal envelope.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  [Icon(IconType = IconType.None)]
  [Visible(false, nameof(TableIsVisible))]
  [TableLayout(SuppressCaption = true, SuppressContainerColumns = true, SuppressColumnHeaders = true, RowStyle = "Table Totals")]
  public class RoomTotalsTableDefinition2023 : TableDefinitionBase
  {
    public override Guid TypeId { get; } = new Guid("93BDA2AB-FCF2-4880-9EAE-FD036604E282"); // Increment the number by one when copy/pasting for every new version! Do NOT move this line to the derived classes!
    private readonly HeatLossCalculationModule _module;

    public RoomTotalsTableDefinition2023(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingsFunc) : base(buildingsFunc)
    {
      this._module = module;
      // Both helpers read _module, so it is assigned first. Only the building results definition's
      // coupling is kept; the empty aspect's coupling is not used for the table.
      this.CouplingSpecification = AddBuildingResultsColumns();
      AddEmptyColumns();
    }

    public override string Caption => string.Empty;

    public override CouplingSpecification CouplingSpecification { get; }

    private CouplingSpecification AddBuildingResultsColumns()
    {
      // The result definition is created through a factory that needs the module, unlike the
      // parameterless generic form used by the room table.
      var definition = _module.GetOrCreateResultDefinition(() => new HeatLossBuildingResultsDefinition2023(_module));
      // Properties are read from the fixed results type rather than from definition.DataType.
      var type = typeof(HeatLossBuildingResults2023);
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossBuildingResults2023.HeatLossBasic)), 0));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossBuildingResults2023.HeatLossAdditional)), 1));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossBuildingResults2023.HeatLossTotal)), 3));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossBuildingResults2023.HeatLossPerSquareMeter)), 4));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(HeatLossBuildingResults2023.HeatLossPerCubicMeter)), 5));
      return definition.CouplingSpecification;
    }

    private void AddEmptyColumns()
    {
      // The building group definition comes from outside this module and is passed to the empty
      // aspect, which builds its coupling from it.
      var buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();
      var definition = _module.GetOrCreateAspectDefinition(() => new RoomTotalsEmptyAspectDefinition2023(buildingGroupDefinition));
      var type = definition.DataType;
      // Each placeholder column has a negative third argument (-4 up to -1), while every results
      // column above uses 0 or more.
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomTotalsEmptyData.EmptyRoomTagNumber)), -4));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomTotalsEmptyData.EmptyRoomName)), -3));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomTotalsEmptyData.EmptyIssoPublication)), -2));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomTotalsEmptyData.EmptyHasHeatingSystem)), -1.5));
      this.Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomTotalsEmptyData.EmptyDesignTemperature)), -1));
    }

    /// <summary>
    /// Named by the Visible attribute on the class, which makes it the visibility test for each
    /// building context.
    /// </summary>
    private static bool TableIsVisible(DataContainerContext dataContainerContext)
    {
      var building = dataContainerContext.GetLastDataContainer<GroupBase>();
      var data = building.GetResultData<BuildingConditionsData>(dataContainerContext.CalculationProcess);
      // The comparison with true treats null and false alike, so the table stays visible unless
      // the flag is explicitly true. The result data must exist here, since it is dereferenced
      // without a check.
      return data.IsUnheatedOutsideThermalEnvelope != true;
    }
  }
}
