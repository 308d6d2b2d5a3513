/*
 * Builds a TableConfiguration from a plugin table definition, copying its id, caption, coupling
 * level, group coupling, display flags, column widths and columns. When the active component
 * setting is responsive, the building runs inside an invisible undo/redo step that is committed
 * afterwards; otherwise it runs directly.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.Elements.PluginHost.Properties;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;
    using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
    using Gardavik.NuoGui.DomainModel.Library.UndoRedo;

    public class TableConfigurationFactory
    {
        private readonly UndoRedoArea _undoRedoArea;

        public TableConfigurationFactory(UndoRedoArea undoRedoArea)
        {
            this._undoRedoArea = undoRedoArea;
        }

        public virtual TableConfiguration CreateTableConfiguration(TableDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            // In non-responsive mode the undo/redo area is not used at all, so no step is
            // recorded.
            if (!ActiveComponentSetting.Instance.Responsive)
            {
                return CreateTableConfigurationCore(definition);
            }

            // Commit is reached only when the core builder returns; if it throws, the scope is
            // disposed without a commit.
            using (_undoRedoArea.StartInvisible(Resources.CreateTableConfiguration))
            {
                var result = CreateTableConfigurationCore(definition);

                _undoRedoArea.Commit();

                return result;
            }
        }

        private static TableConfiguration CreateTableConfigurationCore(TableDefinitionBase definition)
        {
            var groupCoupling = definition.CouplingSpecification as GroupCouplingSpecification;

            // Definitions that expose a data-containers function get the
            // TableConfigurationWithDataContainers subclass, built with that function and the
            // restrict-to-selection flag; all others get a plain TableConfiguration.
            var tableConfiguration = definition.TryGetDataContainersFunc(out var dataContainersFunc, out var restrictToSelection)
                ? new TableConfigurationWithDataContainers(dataContainersFunc, restrictToSelection)
                : new TableConfiguration();

            tableConfiguration.ConfigurationId = definition.TypeId;
            tableConfiguration.Name = definition.Caption;
            tableConfiguration.ContainerLevel = definition.CouplingSpecification.CouplingLevel.ToContainerLevel();
            // Only a GroupCouplingSpecification yields a group id; any other coupling
            // specification leaves Guid.Empty here.
            tableConfiguration.GroupDefinitionId = groupCoupling?.GroupDefinition.TypeId ?? Guid.Empty;
            tableConfiguration.AllowEdit = definition.GetAllowEdit();
            tableConfiguration.Suppress3DVisualization = definition.GetSuppress3DVisualization();
            tableConfiguration.SuppressContainerColumns = definition.GetSuppressContainerColumns();
            tableConfiguration.ContainerTagNumberColumnWidth = definition.GetContainerTagNumberColumnWidth();
            tableConfiguration.ContainerNameColumnWidth = definition.GetContainerNameColumnWidth();
            tableConfiguration.UseShortColumnHeaders = definition.GetUseShortColumnHeaders();

            // One TableProperty per column, in the order Columns yields them, so three columns
            // give three properties; a column whose MemberInfo is null gets the default
            // ColorScheme.
            foreach (var column in definition.Columns)
            {
                var tableProperty = new TableProperty
                {
                    DataDefinitionId = column.DataDefinition.TypeId,
                    PropertyName = column.MemberName,
                    SortNumber = column.SortNumber,
                    ColorScheme = column.MemberInfo?.GetColorScheme() ?? default(ColorScheme)
                };

                tableConfiguration.Properties.Add(tableProperty);
            }

            return tableConfiguration;
        }
    }
}
