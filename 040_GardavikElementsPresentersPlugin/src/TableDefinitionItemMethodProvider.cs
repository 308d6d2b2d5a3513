/*
 * Answers the framework item operations for table definition items. Most answers are fixed: the
 * workflow step is Results, there is no activation or settings action, removal returns false, and
 * every item is output related. Module, icon and visibility are read from the item's definition.
 * Cloning builds a new TableConfiguration from the definition inside an undo/redo transaction and
 * attaches it to the given cluster configuration. It then adds the clone to the current project
 * version and returns the matching table configuration item from the shared item collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class TableDefinitionItemMethodProvider : FrameworkItemMethodProviderBase<TableDefinitionItem>
    {
        private readonly TableDefinitionFilter _tableDefinitionFilter;
        private readonly UndoRedoArea _undoRedoArea;
        private readonly IProjectManager _projectManager;
        private readonly ReadOnlyObservableCollection<IFrameworkItem> _items;
        private readonly TableConfigurationFactory _tableConfigurationFactory;

        /// <summary>
        /// Passes null for every dependency. TryGetModule and cloning dereference the filter,
        /// undo/redo area, factory and items, so on an instance built this way they throw.
        /// </summary>
        internal TableDefinitionItemMethodProvider() : this(null, null, null, null, null)
        {
        }

        public TableDefinitionItemMethodProvider(TableDefinitionFilter tableDefinitionFilter,
                                                 UndoRedoArea undoRedoArea, IProjectManager projectManager,
                                                 ReadOnlyObservableCollection<IFrameworkItem> items,
                                                 TableConfigurationFactory tableConfigurationFactory) : base()
        {
            _tableDefinitionFilter = tableDefinitionFilter;
            _undoRedoArea = undoRedoArea;
            _projectManager = projectManager;
            _items = items;
            _tableConfigurationFactory = tableConfigurationFactory;
        }

        /// <summary>
        /// Returns Results for any item, including null.
        /// </summary>
        public override bool TryGetWorkflowStep(TableDefinitionItem item, out WorkflowStep workflowStep)
        {
            workflowStep = WorkflowStep.Results;

            return true;
        }

        public override bool TryGetModule(TableDefinitionItem item, out ModuleBase module)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Single throws if the filter reports no container, or more than one, for this
            // definition. Each table definition must therefore resolve to exactly one module.
            module = _tableDefinitionFilter.GetContainers(item.Definition).Single();

            return true;
        }

        public override bool TryGetActivationAction(TableDefinitionItem item, out Action action)
        {
            action = null;

            return false;
        }

        public override bool TryGetSettingsActivationAction(TableDefinitionItem item, out Action action)
        {
            action = null;

            return false;
        }

        public override bool TryGetIconType(TableDefinitionItem item, out Gardavik.ComponentModel.DataAnnotations.IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // The icon is looked up on the definition's runtime type, not on the item. The return
            // value says whether that type supplied one.
            return item.Definition.GetType().TryGetIconType(out iconType);
        }

        public override bool IsVisible(TableDefinitionItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            return item.Definition.GetType().GetIsVisible();
        }

        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, TableDefinitionItem item,
                                                   out IFrameworkItem clone)
        {
            // Always returns true. Failures surface as exceptions from CloneFrameworkItem rather
            // than as a false result.
            clone = CloneFrameworkItem(clusterConfiguration, item);

            return true;
        }

        /// <summary>
        /// Returns false for every type id, so this provider never carries out a removal.
        /// </summary>
        public override bool RemoveFrameworkItem(Guid typeId)
        {
            return false;
        }

        public override bool IsOutputRelated(TableDefinitionItem item)
        {
            return true;
        }

        #region Private Methods

        private IFrameworkItem CloneFrameworkItem(ClusterConfiguration clusterConfiguration, TableDefinitionItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            TableDefinitionBase tableDefinition = item.Definition;

            // The steps between Start and Commit form one undo/redo unit, labelled with the clone
            // resource text.
            using (_undoRedoArea.Start(Resources.CloneTableDefinition))
            {
                TableConfiguration clone =
                    _tableConfigurationFactory.CreateTableConfiguration(tableDefinition);
                // A fresh Guid separates the clone from any other configuration built from the
                // same definition. It is also the key that Matches uses to find the new item.
                clone.ConfigurationId = Guid.NewGuid();
                clone.IsPartOfCluster = true;
                clone.ClusterConfiguration = clusterConfiguration;
                // The add is skipped when there is no project manager.
                _projectManager?.CurrentProjectVersion.TableConfigurations.Add(clone);
                _undoRedoArea.Commit();

                // Single expects _items, after Commit, to contain exactly one table configuration
                // item with the new ConfigurationId. If there are none or several, it throws.
                return _items.Single(x => Matches(x, clone));
            }
        }

        private static bool Matches(IFrameworkItem item, TableConfiguration clone)
        {
            // Both the activation type and the id must match, so an item of another type that
            // shares the Guid is not picked.
            return item.ActivationType == ActivationType.TableConfiguration && item.TypeId == clone.ConfigurationId;
        }

        #endregion
    }
}
