/*
 * Base for presenters that show an output table built from a table definition item. Assigning
 * TableDefinitionItem creates a fresh TableConfiguration from the item's definition through the
 * configuration factory. Help values come from the definition's runtime type, and the
 * configuration counts as predefined. GetOriginalItem searches Items for an owning cluster: first
 * a cluster definition that contains this table definition, then a cluster configuration whose
 * content references the current configuration id. If neither is found, it falls back to the table
 * definition item itself.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public abstract class OutputTableDefinitionPresenterBase<TDefinition, TContainer> :
        OutputTablePresenterBase<TDefinition, TContainer>
        where TDefinition : DefinitionBase
        where TContainer : IFrameworkObject
    {
        private TableDefinitionItem _tableDefinitionItem;

        /// <summary>
        /// Used only by the TableDefinitionItem setter, to build the configuration for a newly
        /// assigned definition item.
        /// </summary>
        private readonly TableConfigurationFactory _tableConfigurationFactory;

        protected internal OutputTableDefinitionPresenterBase(IOutputTableView view,
                                                              IDataTypeFactory<TDefinition> outputTypeFactory,
                                                              DefinitionFilter<TDefinition, TContainer> definitionFilter,
                                                              ProjectVersion projectVersion,
                                                              ReadOnlyObservableCollection<GroupDefinitionBase>
                                                                  groupDefinitions,
                                                              OutputTableConfiguratorPresenterFactory
                                                                  configuratorPresenterFactory,
                                                              MemberDefinitionFilter memberDefinitionFilter,
                                                              UndoRedoArea undoRedoArea,
                                                              ReadOnlyObservableCollection<IFrameworkItem> items,
                                                              EventAggregator eventAggregator,
                                                              UserSettings userSettings,
                                                              TableConfigurationFactory tableConfigurationFactory)
            : base(view, outputTypeFactory, definitionFilter, projectVersion, groupDefinitions, configuratorPresenterFactory,
                   memberDefinitionFilter, undoRedoArea, items, eventAggregator, userSettings)
        {
            _tableConfigurationFactory = tableConfigurationFactory;
        }

        public TableDefinitionItem TableDefinitionItem
        {
            get {return _tableDefinitionItem;}
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // Reassigning the same instance does nothing, so the existing configuration and
                // any edits to it are kept. A different item instance always gets a new
                // configuration, even if it wraps the same definition.
                if (!ReferenceEquals(value, _tableDefinitionItem))
                {
                    _tableDefinitionItem = value;
                    // Replaces TableConfiguration with a new one from the factory each time a
                    // different item is assigned.
                    TableConfiguration =
                        _tableConfigurationFactory.CreateTableConfiguration(_tableDefinitionItem.Definition);
                }
            }
        }

        protected internal override void SetHelp()
        {
            // Reads TableDefinitionItem, so this throws NullReferenceException if no item has been
            // assigned yet.
            var helpNamespace = MemberInfoExtensions.GetHelpNamespace(TableDefinitionItem.Definition.GetType());
            var helpKeyword = MemberInfoExtensions.GetHelpKeyword(TableDefinitionItem.Definition.GetType());

            View.SetHelpNamespace(helpNamespace);
            View.SetHelpKeyword(helpKeyword);
        }

        protected internal override bool ConfigurationIsPredefined
        {
            get {return true;}
        }

        protected internal override IFrameworkItem GetOriginalItem()
        {
            IFrameworkItem item;
            if (!TryGetClusterItem(out item))
            {
                item = TableDefinitionItem;
            }

            return item;
        }

        private bool TryGetClusterItem(out IFrameworkItem item)
        {
            // The || short-circuits. A cluster definition match wins and the configuration search
            // is skipped. When that search fails, the second search reassigns item, so a false
            // result leaves item null.
            return TryGetClusterDefinitionItem(out item) || TryGetClusterConfigurationItem(out item);
        }

        private bool TryGetClusterDefinitionItem(out IFrameworkItem item)
        {
            // FirstOrDefault takes the first cluster definition, in Items order, whose definitions
            // contain this table's definition. A definition shared by two clusters resolves to the
            // earlier one.
            item =
                Items.OfType<ClusterDefinitionItem>().FirstOrDefault(
                    x => x.Definition.GetDefinitions().Contains(TableDefinitionItem.Definition));

            return item != null;
        }

        private bool TryGetClusterConfigurationItem(out IFrameworkItem item)
        {
            // Matches by id, not by reference. For example, if ConfigurationId is G, the first
            // cluster configuration that lists a content item with ContentId G is returned.
            item =
                Items.OfType<ClusterConfigurationItem>().FirstOrDefault(
                    x => x.Configuration.GetContentItems().Any(c => c.ContentId == TableConfiguration.ConfigurationId));

            return item != null;
        }
    }
}
