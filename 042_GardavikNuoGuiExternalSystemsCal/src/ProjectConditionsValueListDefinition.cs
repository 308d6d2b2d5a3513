/*
 * Describes a hidden value list of nine project condition values, shown in this order: ground
 * reflection, five kinds of shading (own building, building parts, sunken windows, surrounding
 * buildings, overhangs), openable windows, and the day and night indoor temperatures for opening
 * windows. All columns are built in the constructor from the module's
 * ProjectConditionsResultsDefinition. The table's coupling specification is that result
 * definition's own.
 */
using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 10.5, TableHeaderWidthUnit = TypographyWidthUnit.Em)]
    public class ProjectConditionsValueListDefinition : TableDefinitionBase
    {
        public sealed override Guid TypeId { get; } = new Guid("D303CD23-E6D0-46C3-9470-99A54AC60796");

        /// <summary>
        /// No row-source function is passed to the base constructor, unlike the AHU and temperature
        /// tables that pass one.
        /// </summary>
        public ProjectConditionsValueListDefinition(ModuleBase module)
        {
            var definition = module.GetOrCreateResultDefinition<ProjectConditionsResultsDefinition>();
            // CouplingSpecification is get-only, so the constructor is its only place of
            // assignment.
            CouplingSpecification = AddProjectConditionsResultsColumns(definition);
        }

        public override string Caption => Properties.Resources.ProjectConditionsCaption;

        public sealed override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddProjectConditionsResultsColumns(ProjectConditionsResultsDefinition definition)
        {
            var dataType = definition.DataType;
            // The last argument is the column position, running 0 to 8 in the order the calls are
            // made.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.GroundReflection)), 0));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.ShadingByOwnBuilding)), 1));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.ShadingByBuildingParts)), 2));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.ShadingBySunkenWindows)), 3));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.ShadingBySurroundingBuildings)), 4));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.ShadingByOverhangs)), 5));
            // HasOpenableWindows sits at 6, directly before the day (7) and night (8) opening
            // temperatures, which apply to it.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.HasOpenableWindows)), 6));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.IndoorTemperatureForOpeningWindowsDay)), 7));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.IndoorTemperatureForOpeningWindowsNight)), 8));
            // Hands back the result definition's coupling specification, so the value list is
            // bound to the same source as its columns.
            return definition.CouplingSpecification;
        }
    }
}
