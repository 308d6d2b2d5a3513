/*
 * Shared base for building-part tables: the derived table passes in a function that yields the
 * parts for a context, and the base adds the column set common to such tables. Three columns come
 * from the module's external building-part aspect definition. Seven come from the building-part
 * results definition, obtained from the module through a factory lambda. The table's coupling
 * specification is taken from the aspect definition alone.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
/// Base definition for building parts tables.
/// </summary>
[Visible(false)]
[Icon(IconType = IconType.None)]
public abstract class BuildingPartTableDefinitionBase2023 : TableDefinitionBase
{
    /// <summary>
    /// Read by both column helpers, so it has to be set before they run.
    /// </summary>
    private readonly HeatLossCalculationModule _module;

    public override CouplingSpecification CouplingSpecification { get; }

    protected BuildingPartTableDefinitionBase2023(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc)
        : base(buildingPartsFunc, false)
    {
        _module = module;
        // Order matters: _module is assigned first because both helpers read it, and the aspect
        // columns are added before the result columns, so they come first in Columns.
        CouplingSpecification = AddBuildingPartAspectColumns();
        AddBuildingPartResultsColumns();
    }

    /// <summary>
    /// Adds the construction aspect columns.
    /// </summary>
    private CouplingSpecification AddBuildingPartAspectColumns()
    {
        // Properties are looked up by name on the definition's data type; GetProperty returns null
        // for a name the type does not have.
        var aspectDefinition = _module.GetExternalDefinition<BuildingPartAspectDefinition>();
        var aspectType = aspectDefinition.DataType;
        // The third argument runs 0.0 to 2.0 here and 5.0 to 11.0 for the result columns, so 3.0
        // and 4.0 stay free.
        var constructionNameColumn = new TableColumn(aspectDefinition, aspectType.GetProperty("ConstructionName"), 0.0);
        var buildingPartTypeColumn = new TableColumn(aspectDefinition, aspectType.GetProperty("BuildingPartType"), 1.0);
        var orientationColumn = new TableColumn(aspectDefinition, aspectType.GetProperty("Orientation"), 2.0);

        Columns.Add(constructionNameColumn);
        Columns.Add(buildingPartTypeColumn);
        Columns.Add(orientationColumn);

        // Only the aspect definition's coupling specification is returned and stored on the table.
        return aspectDefinition.CouplingSpecification;
    }

    /// <summary>
    /// Adds the building part results columns.
    /// </summary>
    private void AddBuildingPartResultsColumns()
    {
        // The definition is requested from the module with a factory lambda rather than being
        // built here unconditionally.
        var buildingPartResultsDefinition = _module.GetOrCreateResultDefinition(() => new BuildingPartResultsDefinition2023());

        var buildingPartResultsType = buildingPartResultsDefinition.DataType;
        var areaColumn = new TableColumn(buildingPartResultsDefinition, buildingPartResultsType.GetProperty("Area"), 5.0);
        var uEquivalentValueColumn = new TableColumn(buildingPartResultsDefinition, buildingPartResultsType.GetProperty("UEquivalentValue"), 6.0);
        var thermalBridgeHeatConductionColumn = new TableColumn(buildingPartResultsDefinition, buildingPartResultsType.GetProperty("ThermalBridgeHeatConduction"), 7.0);
        var adjacentTemperatureColumn = new TableColumn(buildingPartResultsDefinition, buildingPartResultsType.GetProperty("AdjacentTemperature"), 8.0);
        var temperatureGradientColumn = new TableColumn(buildingPartResultsDefinition, buildingPartResultsType.GetProperty("TemperatureGradient"), 9.0);
        var correctionFactorColumn = new TableColumn(buildingPartResultsDefinition, buildingPartResultsType.GetProperty("CorrectionFactor"), 10.0);
        var transmissionColumn = new TableColumn(buildingPartResultsDefinition, buildingPartResultsType.GetProperty("Transmission"), 11.0);

        // Added in the same ascending order as their values 5.0 to 11.0.
        Columns.Add(areaColumn);
        Columns.Add(uEquivalentValueColumn);
        Columns.Add(thermalBridgeHeatConductionColumn);
        Columns.Add(adjacentTemperatureColumn);
        Columns.Add(temperatureGradientColumn);
        Columns.Add(correctionFactorColumn);
        Columns.Add(transmissionColumn);
    }

}
