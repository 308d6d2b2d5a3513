namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using Properties;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Operations;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.NuoGui.DomainModel.Properties;
    using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

    /// <summary>
    /// Defines a project item container based container of the <see cref="ClusterConfiguration"/> project items of the currently stored project version version with filtering based on
    /// the available framework definitions. The framework definitions represent framework functionality that is also available on cluster level.
    /// </summary>
    public class ClusterConfigurationContainer : ProjectItemContainer<IFrameworkItem, ClusterConfiguration>
    {
        /// <summary>
        /// Represents the available framework items that provide cluster functionality used to filter the <see cref="ClusterConfiguration"/> project items of the currently stored project version version.
        /// </summary>
        private readonly ReadOnlyObservableCollection<IFrameworkItem> _frameworkItems;

        /// <summary>
        /// Represents all the framework items that provide cluster functionality that are defined in the current plugin library.
        /// </summary>
        private readonly ObservableCollectionObserver<IFrameworkItem> _frameworkItemsObserver;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClusterConfigurationContainer"/> class.
        /// </summary>
        /// <param name="frameworkItems">The available framework items that provide cluster functionality used to filter the <see cref="ClusterConfiguration"/> project items of the currently stored project version version.</param>
        /// <param name="projectChangedEvent">The project changed event that corresponds to the plugin host environment in which the project version is handled.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "STL: The new observable collection observer is referenced through _propertyDefinitionsObserver and is disposed through the Dispose method")]
        public ClusterConfigurationContainer(ReadOnlyObservableCollection<IFrameworkItem> frameworkItems, ProjectChangedEvent projectChangedEvent)
            : this(new ObservableCollectionObserver<IFrameworkItem>(), frameworkItems, projectChangedEvent)
        {
        }

        /// <summary>
        /// The observer is injected so that it can be replaced; the container owns it and disposes
        /// it in Dispose.
        /// </summary>
        internal ClusterConfigurationContainer(ObservableCollectionObserver<IFrameworkItem> frameworkItemsObserver, ReadOnlyObservableCollection<IFrameworkItem> frameworkItems, ProjectChangedEvent projectChangedEvent) : base(projectChangedEvent)
        {
            _frameworkItemsObserver = frameworkItemsObserver;
            _frameworkItems = frameworkItems;
        }

        /// <inheritdoc />
        public override void InitWithProjectVersion(ProjectVersion projectVersion)
        {
            // The observer is initialised before the base class loads the project items, so the
            // framework items are already being observed when the items are first filtered.
            _frameworkItemsObserver.Init(_frameworkItems, this);
            base.InitWithProjectVersion(projectVersion);
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The observer is disposed only when disposing is true, and it is never disposed
                // from the finalizer path.
                _frameworkItemsObserver.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <inheritdoc />
        protected internal override IAssociationCollection<ClusterConfiguration> GetAllProjectItems(ProjectVersion projectVersion)
        {
            if (projectVersion == null)
            {
                throw new ArgumentNullException(nameof(projectVersion));
            }

            return projectVersion.ClusterConfigurations;
        }

        /// <inheritdoc />
        protected internal override bool IsValidProjectItem(ClusterConfiguration projectItem, IEnumerable<IFrameworkItem> activeDefinitions)
        {
            if (projectItem == null)
            {
                throw new ArgumentNullException(nameof(projectItem));
            }

            if (activeDefinitions == null)
            {
                throw new ArgumentNullException(nameof(activeDefinitions));
            }

            // The array is materialised once, because it is used both for the emptiness check and
            // for the intersection.
            var contentIds = projectItem.GetContentItems().Select(x => x.ContentId).ToArray();

            var relevantDefinitions = activeDefinitions.Where(IsAllowedInCluster);
            // A configuration with no content is always valid. Otherwise at least one content ID
            // must match the TypeId of an active definition that is allowed in a cluster. For
            // example, with content IDs {A, B} and allowed definitions {B}, the configuration is
            // valid.
            return !contentIds.Any() || contentIds.Intersect(relevantDefinitions.Select(d => d.TypeId)).Any();
        }

        private static bool IsAllowedInCluster(IFrameworkItem item)
        {
            // Every activation type has to be listed explicitly, because any value not listed here
            // throws an exception instead of being quietly allowed or rejected.
            switch (item.ActivationType)
            {
                // Cluster definitions are themselves excluded here, so they never make a
                // configuration valid.
                case ActivationType.ClusterDefinition:
                case ActivationType.ClusterConfiguration:
                case ActivationType.AspectTemplates:
                case ActivationType.Groups:
                case ActivationType.Action:
                    return false;
                case ActivationType.AppliedAspect:
                case ActivationType.ControlReport:
                case ActivationType.FormattedReport:
                case ActivationType.TableDefinition:
                case ActivationType.EditableTableDefinition:
                case ActivationType.TableConfiguration:
                case ActivationType.Column3DVisualization:
                case ActivationType.FlowVisualization:
                    return true;
                default:
                    throw new InvalidOperationException(string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.Exception_ValueNotHandled,
                        item.ActivationType));
            }
        }
    }
}
