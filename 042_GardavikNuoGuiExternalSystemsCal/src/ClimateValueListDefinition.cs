/*
 * Builds a hidden value-list table of climate and holiday values taken from the module's project
 * conditions result definition. The constructor gets that result definition from the module and
 * hands it to AddClimateResultsColumns. That method adds seven columns, looked up by property name
 * on the result's data type, and returns the result definition's coupling specification. The table
 * is then stored with that same coupling.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
    using Gardavik.NuoGui.Presenters.Library.Annotations;
    using Gardavik.Plugin.Framework;

    [Visible(false)]
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 6.0, TableHeaderWidthUnit = TypographyWidthUnit.rem)]
    public class ClimateValueListDefinition : TableDefinitionBase
    {
        /// <summary>
        /// Fixed identifier for this definition type; each read builds a new Guid with the same
        /// value.
        /// </summary>
        public override Guid TypeId => new Guid("C7161469-2532-4168-95AA-06AAC8451012");

        public override string Caption => Resources.ClimateCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        public ClimateValueListDefinition([NotNull] ModuleBase module)
        {
            // The module is dereferenced without a null check, despite the NotNull annotation.
            var climateDefinition = module.GetOrCreateResultDefinition<ProjectConditionsResultsDefinition>();
            CouplingSpecification = AddClimateResultsColumns(climateDefinition);
        }

        /// <summary>
        /// Adds columns in display order 0 to 6 and returns the result definition's coupling
        /// specification. It is called only from the constructor, before CouplingSpecification is
        /// assigned.
        /// </summary>
        private CouplingSpecification AddClimateResultsColumns(ProjectConditionsResultsDefinition definition)
        {
            Type type = definition.DataType;
            // Type.GetProperty returns null for a name that is not a public property of the data
            // type, so these strings must follow any rename on that type.
            Columns.Add(new TableColumn(definition, type.GetProperty("ClimateFileDescription"), 0));
            Columns.Add(new TableColumn(definition, type.GetProperty("ClimateStartDate"), 1));
            Columns.Add(new TableColumn(definition, type.GetProperty("ClimateEndDate"), 2));
            Columns.Add(new TableColumn(definition, type.GetProperty("ClimateDuration"), 3));
            Columns.Add(new TableColumn(definition, type.GetProperty("IncludeHolidays"), 4));
            Columns.Add(new TableColumn(definition, type.GetProperty("NumberOfHolidays"), 5));
            Columns.Add(new TableColumn(definition, type.GetProperty("NumberOfNationalHolidays"), 6));

            return definition.CouplingSpecification;
        }
    }
}
