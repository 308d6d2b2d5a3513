/*
 * Clones and removes cluster configurations in the project version, each as one undo/redo step,
 * and reports whether a configuration is output related. Each content entry in a configuration is
 * matched to a framework item in the shared items collection by activation type plus type id. The
 * method provider then decides per item whether it can be cloned or removed, or whether it counts
 * as output related. When cloning, content whose item cannot be cloned is dropped from the copy.
 * When removing, every content entry is offered to the provider for deletion.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.Presenters.Plugin.Properties;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ClusterConfigurationFacade
    {
        private readonly ProjectVersion _projectVersion;
        private readonly UndoRedoArea _undoRedoArea;
        private readonly ReadOnlyObservableCollection<IFrameworkItem> _items;
        private readonly FrameworkItemMethodProvider _frameworkItemMethodProvider;

        public ClusterConfigurationFacade(ProjectVersion projectVersion, UndoRedoArea undoRedoArea, ReadOnlyObservableCollection<IFrameworkItem> items, FrameworkItemMethodProvider frameworkItemMethodProvider)
        {
            _projectVersion = projectVersion;
            _undoRedoArea = undoRedoArea;
            _items = items;
            _frameworkItemMethodProvider = frameworkItemMethodProvider;
        }

        /// <summary>
        /// Every dependency is null on such an instance, so any non-overridden member that reaches
        /// a field will throw.
        /// </summary>
        internal ClusterConfigurationFacade() : this(null, null, null, null) { }

        public virtual void Init()
        {
            _frameworkItemMethodProvider.Init();
        }

        public virtual ClusterConfiguration GetClusterClone(ClusterConfiguration clusterConfiguration)
        {
            if (clusterConfiguration == null)
            {
                throw new ArgumentNullException("clusterConfiguration");
            }

            // Copying, adding and fixing up content all happen inside this area. Commit follows
            // the last change, so all of it forms one clone step.
            using (_undoRedoArea.Start(Resources.CloneClusterConfiguration))
            {
                var clone = (ClusterConfiguration)clusterConfiguration.DomainCopy();
                _projectVersion.ClusterConfigurations.Add(clone);
                CloneOrRemoveContentItems(clone);
                _undoRedoArea.Commit();
                return clone;
            }
        }

        private void CloneOrRemoveContentItems(ClusterConfiguration clusterConfiguration)
        {
            // ToArray takes a snapshot because RemoveContent can delete entries from this same
            // configuration while the loop runs.
            foreach (var clusterContent in clusterConfiguration.GetContentItems().ToArray())
            {
                CloneOrRemoveContentItem(clusterConfiguration, clusterContent);
            }
        }

        private void CloneOrRemoveContentItem(ClusterConfiguration clusterConfiguration, ClusterContent content)
        {
            if (TryCloneContent(clusterConfiguration, content))
            {
                return;
            }

            RemoveContent(clusterConfiguration, content);
        }

        private bool TryCloneContent(ClusterConfiguration clusterConfiguration, ClusterContent content)
        {
            // SingleOrDefault throws if two items share both keys. Content with no matching item
            // returns false and is then removed from the clone.
            var item = _items.SingleOrDefault(x => x.ActivationType == content.ActivationType && x.TypeId == content.ContentId);

            if (item == null)
            {
                return false;
            }
            IFrameworkItem clone;

            bool success = _frameworkItemMethodProvider.TryCloneFrameworkItem(clusterConfiguration, item, out clone);
            if (success)
            {
                // On success the entry is repointed at the cloned item's activation type, id and
                // caption, so the copy no longer refers to the source's item.
                content.ActivationType = clone.ActivationType;
                content.ContentId = clone.TypeId;
                content.Caption = clone.Caption;
            }
            return success;
        }

        private static void RemoveContent(ClusterConfiguration clusterConfiguration, ClusterContent clusterContent)
        {
            clusterConfiguration.RemoveContentItem(clusterContent.ActivationType, clusterContent.ContentId);
        }

        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "removed", Justification = "Is used in debug mode in assert statement")]
        public virtual void RemoveCluster(ClusterConfiguration clusterConfiguration)
        {
            if (clusterConfiguration == null)
            {
                throw new ArgumentNullException("clusterConfiguration");
            }

            using (_undoRedoArea.Start(Resources.RemoveClusterConfiguration))
            {
                bool removed = _projectVersion.ClusterConfigurations.Remove(clusterConfiguration);
                // Content is read after the configuration has left the project. Each entry is
                // offered to the provider to delete the item it points to, whatever the provider
                // returns.
                RemoveContentItems(clusterConfiguration);
                _undoRedoArea.Commit();
            }
        }

        private void RemoveContentItems(ClusterConfiguration clusterConfiguration)
        {
            foreach (var clusterContent in clusterConfiguration.GetContentItems().ToArray())
            {
                RemoveContentItem(clusterContent);
            }
        }

        private void RemoveContentItem(ClusterContent content)
        {
            _frameworkItemMethodProvider.RemoveFrameworkItem(content.ActivationType, content.ContentId);
        }

        public virtual bool IsOutputRelated(ClusterConfiguration clusterConfiguration)
        {
            if (clusterConfiguration == null)
            {
                throw new ArgumentNullException("clusterConfiguration");
            }

            // Any stops at the first output-related entry, so a configuration with no content is
            // not output related.
            return clusterConfiguration.GetContentItems().Any(IsOutputRelated);
        }

        private bool IsOutputRelated(ClusterContent content)
        {
            var item = _items.SingleOrDefault(x => x.ActivationType == content.ActivationType && x.TypeId == content.ContentId);

            // Content without a matching item counts as not output related.
            return item != null && _frameworkItemMethodProvider.IsOutputRelated(item);
        }
    }
}
