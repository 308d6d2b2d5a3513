/*
 * Presents an output table for a table configuration item, using member definitions as the table's
 * definition type. Setting TableConfigurationItem hands that item's configuration to the base
 * class's TableConfiguration. The overrides mark the configuration as not predefined, clear the
 * help lookup, and take each member's category from the member itself. GetOriginalItem resolves
 * which entry in Items owns the table: the cluster configuration item when the configuration is
 * part of a cluster, otherwise the table configuration item.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class
        OutputTableConfigurationPresenter : OutputTablePresenterBase<MemberDefinition, DataDefinitionBase>
    {
        /// <summary>
        /// The member definition filter is passed to the base twice, once as the definition filter
        /// and once as the member definition filter.
        /// </summary>
        public OutputTableConfigurationPresenter(IOutputTableView view, DataTypeFactory outputTypeFactory,
                                                 MemberDefinitionFilter memberDefinitionFilter,
                                                 ProjectVersion projectVersion,
                                                 ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions,
                                                 OutputTableConfiguratorPresenterFactory configuratorPresenterFactory,
                                                 UndoRedoArea undoRedoArea,
                                                 ReadOnlyObservableCollection<IFrameworkItem> items,
                                                 EventAggregator eventAggregator, UserSettings userSettings)
            : base(
                   view, outputTypeFactory, memberDefinitionFilter, projectVersion, groupDefinitions,
                   configuratorPresenterFactory, memberDefinitionFilter, undoRedoArea, items, eventAggregator, userSettings)
        {
        }

        private TableConfigurationItem _tableConfigurationItem;

        public TableConfigurationItem TableConfigurationItem
        {
            get {return _tableConfigurationItem;}
            set
            {
                // A null value throws before any field changes. Every assignment, even of the same
                // item, sets TableConfiguration again.
                _tableConfigurationItem = value ?? throw new ArgumentNullException("value");
                TableConfiguration = _tableConfigurationItem.Configuration;
            }
        }

        protected internal override string GetCategory([NotNull] MemberDefinition memberDefinition)
        {
            if (memberDefinition == null)
            {
                throw new ArgumentNullException("memberDefinition");
            }

            return memberDefinition.Category;
        }

        protected internal override void SetHelp()
        {
            // Both help values are cleared to null. The definition presenters instead read them
            // from the definition's type.
            View.SetHelpNamespace(null);
            View.SetHelpKeyword(null);
        }

        protected internal override bool ConfigurationIsPredefined
        {
            get {return false;}
        }

        protected internal override IFrameworkItem GetOriginalItem()
        {
            IFrameworkItem item;
            // Falls back to the table configuration item when the configuration is not part of a
            // cluster.
            if (!TryGetClusterConfigurationItem(out item))
            {
                item = TableConfigurationItem;
            }

            return item;
        }

        private bool TryGetClusterConfigurationItem(out IFrameworkItem item)
        {
            // Reads TableConfiguration, so TableConfigurationItem must have been set first.
            if (TableConfiguration.IsPartOfCluster)
            {
                ClusterConfiguration cluster = TableConfiguration.ClusterConfiguration;
                // Single throws if Items holds no cluster configuration item for this cluster, or
                // more than one. OfType skips null entries, so a cluster member always yields its
                // cluster item or an exception, never null.
                item = Items.OfType<ClusterConfigurationItem>().Single(x => x.Configuration == cluster);
            }
            else
            {
                item = null;
            }

            return item != null;
        }
    }
}
