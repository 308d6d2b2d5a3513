namespace Gardavik.Elements.PluginHost
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;
    using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

    /// <summary>
    /// Defines a project item container based container of the <see cref="TableConfiguration"/> project items of the currently stored project version with filtering based on
    /// the available data definitions, whose members the tables show.
    /// </summary>
    public class TableConfigurationContainer : ProjectItemContainer<DataDefinitionBase, TableConfiguration>
    {
        /// <summary>
        /// Represents the available data definitions used to filter the <see cref="TableConfiguration"/> project items of the currently stored project version.
        /// </summary>
        private readonly ReadOnlyObservableCollection<DataDefinitionBase> _dataDefinitions;

        /// <summary>
        /// Represents all the data definitions that are defined in the current plugin library.
        /// </summary>
        private readonly ObservableCollectionObserver<DataDefinitionBase> _dataDefinitionsObserver = new ObservableCollectionObserver<DataDefinitionBase>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TableConfigurationContainer"/> class.
        /// </summary>
        /// <param name="dataDefinitions">The available data definitions used to filter the <see cref="TableConfiguration"/> project items of the currently stored project version.</param>
        /// <param name="projectChangedEvent">The project changed event that corresponds to the plugin host environment in which the project version is handled.</param>
        public TableConfigurationContainer(ReadOnlyObservableCollection<DataDefinitionBase> dataDefinitions, ProjectChangedEvent projectChangedEvent)
            : base(projectChangedEvent)
        {
            _dataDefinitions = dataDefinitions;
        }

        /// <inheritdoc />
        public override void InitWithProjectVersion(ProjectVersion projectVersion)
        {
            // The definitions are observed before the base class loads the project items, so they
            // are known when the items are first filtered.
            _dataDefinitionsObserver.Init(_dataDefinitions, this);
            base.InitWithProjectVersion(projectVersion);
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _dataDefinitionsObserver.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <inheritdoc />
        protected internal override IAssociationCollection<TableConfiguration> GetAllProjectItems(ProjectVersion projectVersion)
        {
            return projectVersion.TableConfigurations;
        }

        /// <inheritdoc />
        protected internal override bool IsValidProjectItem(TableConfiguration projectItem, IEnumerable<DataDefinitionBase> activeDefinitions)
        {
            // A configuration without columns is always valid; otherwise one of its columns must
            // show a member of an available data definition.
            var dataDefinitionIds = projectItem.Properties.Select(x => x.DataDefinitionId).ToArray();
            return !dataDefinitionIds.Any() || dataDefinitionIds.Intersect(activeDefinitions.Select(d => d.TypeId)).Any();
        }
    }
}
