/*
 * Defines how table configuration items behave in the plugin framework. They belong to the Results
 * workflow step, show a table icon, have no module or activation actions, and count as output.
 * Items whose configuration is part of a cluster are hidden. Cloning copies a configuration into a
 * cluster, and removing deletes one from the current project version, each as a single undo step.
 * After cloning, the new item is looked up in the shared item collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class TableConfigurationItemMethodProvider : FrameworkItemMethodProviderBase<TableConfigurationItem>
    {
        private readonly UndoRedoArea _undoRedoArea;
        private readonly IProjectManager _projectManager;
        private readonly ReadOnlyObservableCollection<IFrameworkItem> _items;

        public TableConfigurationItemMethodProvider(UndoRedoArea undoRedoArea, IProjectManager projectManager, ReadOnlyObservableCollection<IFrameworkItem> items)
        {
            _undoRedoArea = undoRedoArea;
            _projectManager = projectManager;
            _items = items;
        }

        /// <summary>
        /// Leaves the undo area, project manager and item collection null, so only members that
        /// don't use them work on such an instance.
        /// </summary>
        internal TableConfigurationItemMethodProvider()
            : this(null, null, null)
        { }

        /// <summary>
        /// Succeeds for every item, including null.
        /// </summary>
        public override bool TryGetWorkflowStep(TableConfigurationItem item, out WorkflowStep workflowStep)
        {
            // Table configurations must be defined in result step
            workflowStep = WorkflowStep.Results;
            return true;
        }

        public override bool TryGetModule(TableConfigurationItem item, out ModuleBase module)
        {
            module = null;
            return false;
        }

        public override bool TryGetActivationAction(TableConfigurationItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetSettingsActivationAction(TableConfigurationItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetIconType(TableConfigurationItem item, out IconType iconType)
        {
            iconType = IconType.Table;
            return true;
        }

        public override bool IsVisible(TableConfigurationItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            // CloneFrameworkItem sets IsPartOfCluster on its copies, so those stay hidden and only
            // unclustered configurations are listed.
            return !item.Configuration.IsPartOfCluster;
        }

        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, TableConfigurationItem item, out IFrameworkItem clone)
        {
            clone = CloneFrameworkItem(clusterConfiguration, item);
            // Success is reported when the clone is not null.
            return clone != null;
        }

        public override bool RemoveFrameworkItem(Guid typeId)
        {
            ProjectVersion version = _projectManager?.CurrentProjectVersion;
            // SingleOrDefault throws if two configurations share the id; an unknown id changes
            // nothing.
            TableConfiguration tableConfiguration = version.TableConfigurations.SingleOrDefault(x => x.ConfigurationId == typeId);
            if (tableConfiguration != null)
            {
                // Removal runs inside an undo scope and is committed, so it can be undone as one
                // step.
                using (_undoRedoArea.Start(Properties.Resources.RemoveTableConfiguration))
                {
                    version.TableConfigurations.Remove(tableConfiguration);
                    _undoRedoArea.Commit();
                }
            }
            // Returns true whether or not a configuration was found.
            return true;
        }

        /// <summary>
        /// Determines whether the specified domain object is relevant to the Output Explorer.
        /// </summary>
        /// <param name="item">The domain object to test.</param>
        /// <returns>Always <c>true</c>.</returns>
        public override bool IsOutputRelated(TableConfigurationItem item)
        {
            return true;
        }

        private IFrameworkItem CloneFrameworkItem(ClusterConfiguration clusterConfiguration, TableConfigurationItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            IFrameworkItem clone;
            TableConfiguration configuration = item.Configuration;
            using (_undoRedoArea.Start(Properties.Resources.CloneTableConfiguration))
            {
                // Marking the copy and adding it to the project happen in the same undo scope and
                // are committed together.
                TableConfiguration copy = (TableConfiguration)configuration.DomainCopy();

                copy.IsPartOfCluster = true;
                copy.ClusterConfiguration = clusterConfiguration;
                _projectManager?.CurrentProjectVersion.TableConfigurations.Add(copy);
                _undoRedoArea.Commit();
                // After the add, the item collection must hold exactly one table-configuration
                // item with the copy's ConfigurationId; Single throws otherwise.
                clone = _items.Single(x => Matches(x, copy));
            }
            return clone;
        }

        private static bool Matches(IFrameworkItem item, TableConfiguration clone)
        {
            // Checking the activation type stops items of other kinds that have an equal TypeId
            // from matching.
            return item.ActivationType == ActivationType.TableConfiguration && item.TypeId == clone.ConfigurationId;
        }
    }
}
