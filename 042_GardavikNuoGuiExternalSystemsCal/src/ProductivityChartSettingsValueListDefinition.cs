/*
 * Abstract base for value-list tables built from a ProductivityChartSettingsDefinition. It copies
 * that definition's caption and coupling and adds two columns looked up by reflection on its data
 * type.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [TableLayout(SuppressCaption = true, SuppressContainerColumns = true, ShowAsValueList = true)]
    public abstract class ProductivityChartSettingsValueListDefinition : TableDefinitionBase
    {
        protected ProductivityChartSettingsValueListDefinition(ProductivityChartSettingsDefinition productivityChartSettingsDefinition)
        {
            // The settings definition is required, because the caption, the coupling and the
            // column properties all come from it.
            if (productivityChartSettingsDefinition == null)
            {
                throw new System.ArgumentNullException(nameof(productivityChartSettingsDefinition));
            }

            Caption = productivityChartSettingsDefinition.Caption;
            CouplingSpecification = productivityChartSettingsDefinition.CouplingSpecification;

            var type = productivityChartSettingsDefinition.DataType;

            // Columns are found by property name. GetProperty returns null if the data type has no
            // public property with that name.
            Columns.Add(new TableColumn(productivityChartSettingsDefinition, type.GetProperty("CalendarDate"), 0));
            Columns.Add(new TableColumn(productivityChartSettingsDefinition, type.GetProperty("Period"), 1));
        }

        public override string Caption { get; }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
