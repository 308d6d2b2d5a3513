/*
 * Describes a hidden value list with a single column, the HasLocalSystem flag from the project
 * condition results. Its table width of 13 em and header width of 7 em match
 * ProjectAhuValueListDefinition, which appears next to it in the project system cluster.
 */
using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(ShowAsValueList = true, SuppressContainerColumns = true, TableWidth = 13, TableWidthUnit = TypographyWidthUnit.Em, TableHeaderWidth = 7, TableHeaderWidthUnit = TypographyWidthUnit.Em)]
    public class ProjectSystemValueListDefinition : TableDefinitionBase
    {
        public sealed override Guid TypeId { get; } = new Guid("C3D66A1C-2646-40AC-9685-3BB8FDF0BADB");

        public ProjectSystemValueListDefinition(ModuleBase module)
        {
            // Uses the same ProjectConditionsResultsDefinition type as
            // ProjectConditionsValueListDefinition, so both lists are coupled to the same kind of
            // result data.
            var definition = module.GetOrCreateResultDefinition<ProjectConditionsResultsDefinition>();
            CouplingSpecification = AddProjectConditionsResultsColumns(definition);
        }

        public override string Caption => Properties.Resources.ProjectLocalSystemCaption;

        public sealed override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Adds one column, HasLocalSystem at position 0, and returns the result definition's
        /// coupling specification.
        /// </summary>
        private CouplingSpecification AddProjectConditionsResultsColumns(ProjectConditionsResultsDefinition definition)
        {
            var dataType = definition.DataType;
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(ProjectConditionsData.HasLocalSystem)), 0));
            return definition.CouplingSpecification;
        }
    }
}
