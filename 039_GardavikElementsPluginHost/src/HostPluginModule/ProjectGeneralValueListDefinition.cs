/*
 * Defines the value list presenting ProjectGeneralData. The constructor copies the aspect's
 * coupling and adds one row column per property, and the caption comes from resources. Row order
 * is fixed, and position changes are suppressed by the table layout.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Visible(false)]
    [TableLayout(SuppressPositionChange = true, ShowAsValueList = true, TableHeaderWidth = 4, TableHeaderWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
    public class ProjectGeneralValueListDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("6BBE2CE4-3A8C-4F15-936B-1B07327AC1C1");

        public ProjectGeneralValueListDefinition(ProjectGeneralAspectDefinition projectGeneralAspectDefinition)
        {
            // Rejects a missing aspect before its coupling or data type is read.
            if (projectGeneralAspectDefinition == null)
            {
                throw new ArgumentNullException(nameof(projectGeneralAspectDefinition));
            }

            // Copied so the list binds at the same project level as the aspect whose data it
            // shows.
            CouplingSpecification = projectGeneralAspectDefinition.CouplingSpecification;
            AddProjectGeneralAspectColumns(projectGeneralAspectDefinition);

        }

        public override string Caption => Properties.Resources.ProjectGeneralData;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Columns are found by property name through reflection, and the index fixes the row order
        /// 0 to 8. GetProperty also finds the static ProjectFileName, since by default it searches
        /// public static and instance members. IsResidential and IsNonResidential get no column
        /// here.
        /// </summary>
        private void AddProjectGeneralAspectColumns(ProjectGeneralAspectDefinition definition)
        {
            var dataType = definition.DataType;

            Columns.Add(new TableColumn(definition, dataType.GetProperty("ProjectNumber"), 0));
            Columns.Add(new TableColumn(definition, dataType.GetProperty("ProjectFileName"), 1));
            Columns.Add(new TableColumn(definition, dataType.GetProperty("ProjectDescription"), 2));
            Columns.Add(new TableColumn(definition, dataType.GetProperty("VariantName"), 3));
            Columns.Add(new TableColumn(definition, dataType.GetProperty("VariantDescription"), 4));
            Columns.Add(new TableColumn(definition, dataType.GetProperty("Address"), 5));
            Columns.Add(new TableColumn(definition, dataType.GetProperty("EmptyBeforePrincipal"), 6));
            Columns.Add(new TableColumn(definition, dataType.GetProperty("Principal"), 7));
            Columns.Add(new TableColumn(definition, dataType.GetProperty("Consultant"), 8));
        }
    }
}
