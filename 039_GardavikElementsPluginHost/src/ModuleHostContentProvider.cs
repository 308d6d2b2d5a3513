/*
 * Keeps five module-facing providers (groups, rooms, building parts, constructions and
 * construction layers) pointed at the collections of the current project's current version. Init
 * subscribes to the project-changed event. After that, each change to a different project builds a
 * new ModuleProject, stores it on the project version and raises PropertyChanged, then hands every
 * provider the new version's collections or null. CreateGroup adds a group to that version and
 * returns the module wrapper the groups provider exposes for it. Dispose unsubscribes first and
 * then disposes the providers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.Elements.Operations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using DataContainerBase = Gardavik.Plugin.Framework.DataContainerBase;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

namespace Gardavik.Elements.PluginHost
{
    public class ModuleHostContentProvider : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Set once by Dispose; Init throws ObjectDisposedException after that.
        /// </summary>
        private bool _disposed;

        private readonly ProjectChangedEvent _projectChangedEvent;

        private readonly DataDefinitionFilter _dataDefinitionFilter;

        private Project _currentProject;

        private ProjectBase _moduleProject;

        private readonly ModuleGroupsProvider _groupsProvider;

        private readonly ModuleRoomsProvider _roomsProvider;

        private readonly ModuleBuildingPartsProvider _buildingPartsProvider;

        private readonly ModuleConstructionsProvider _constructionsProvider;

        private readonly ModuleConstructionLayersProvider _constructionLayersProvider;

        private readonly GroupFactoryExtended _groupFactory;

        /// <summary>
        /// The groups provider receives this instance, and the group factory is built from the
        /// rooms and groups providers, so both must exist before the factory line.
        /// </summary>
        public ModuleHostContentProvider(ProjectChangedEvent projectChangedEvent, DataDefinitionFilter dataDefinitionFilter)
        {
            _groupsProvider = new ModuleGroupsProvider(this, dataDefinitionFilter);
            _roomsProvider = new ModuleRoomsProvider(dataDefinitionFilter);
            _buildingPartsProvider = new ModuleBuildingPartsProvider(dataDefinitionFilter);
            _constructionsProvider = new ModuleConstructionsProvider(dataDefinitionFilter);
            _constructionLayersProvider = new ModuleConstructionLayersProvider(dataDefinitionFilter);
            _projectChangedEvent = projectChangedEvent;
            _dataDefinitionFilter = dataDefinitionFilter;
            _groupFactory = new GroupFactoryExtended(_roomsProvider, _groupsProvider);
        }

        /// <summary>
        /// Same wiring as the public constructor, except the group factory is passed in instead of
        /// built from the providers.
        /// </summary>
        internal ModuleHostContentProvider(ProjectChangedEvent projectChangedEvent, DataDefinitionFilter dataDefinitionFilter, GroupFactoryExtended groupFactory)
        {
            _groupsProvider = new ModuleGroupsProvider(this, dataDefinitionFilter);
            _roomsProvider = new ModuleRoomsProvider(dataDefinitionFilter);
            _buildingPartsProvider = new ModuleBuildingPartsProvider(dataDefinitionFilter);
            _constructionsProvider = new ModuleConstructionsProvider(dataDefinitionFilter);
            _constructionLayersProvider = new ModuleConstructionLayersProvider(dataDefinitionFilter);
            _projectChangedEvent = projectChangedEvent;
            _dataDefinitionFilter = dataDefinitionFilter;
            _groupFactory = groupFactory;
        }

        protected ModuleHostContentProvider()
        {
        }

        /// <summary>
        /// Nothing reaches the providers until this subscription, so before Init they hold no
        /// project collections from this class.
        /// </summary>
        public void Init()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            SubscribeToExternalEvents();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unsubscribing comes first so a project change cannot reach providers that are already
        /// disposed; with disposing false only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    _constructionLayersProvider.Dispose();
                    _constructionsProvider.Dispose();
                    _buildingPartsProvider.Dispose();
                    _roomsProvider.Dispose();
                    _groupsProvider.Dispose();
                }

                _disposed = true;
            }
        }

        private void SetCurrentProject(Project currentProject)
        {
            // Reference comparison: raising the event again with the same project does nothing. A
            // null project clears ModuleProject and passes null to every provider, because the
            // null-conditional chain yields null for the whole path.
            if (_currentProject != currentProject)
            {
                _currentProject = currentProject;

                // ModuleProject is assigned, and PropertyChanged raised, before the providers
                // switch, so handlers of that event still see providers holding the previous
                // project's collections.
                ModuleProject = _currentProject != null ?
                    CreateModuleProject() : null;

                _groupsProvider.SetCurrentDataContainers(_currentProject?.CurrentProjectVersion.Groups);
                _roomsProvider.SetCurrentDataContainers(_currentProject?.CurrentProjectVersion.Rooms);
                _buildingPartsProvider.SetCurrentDataContainers(_currentProject?.CurrentProjectVersion.BuildingParts);
                // Constructions and construction layers both read the same construction library.
                _constructionsProvider.SetCurrentDataContainers(_currentProject?.CurrentProjectVersion.Libraries.ConstructionLibrary);
                _constructionLayersProvider.SetCurrentConstructionLayers(_currentProject?.CurrentProjectVersion.Libraries.ConstructionLibrary);
            }
        }

        /// <summary>
        /// The facade pairs the version with the data definition filter; storing the result in
        /// ModuleDataContainer links the version back to its wrapper. Called only with a non-null
        /// current project.
        /// </summary>
        private ModuleProject CreateModuleProject()
        {
            var projectVersion = _currentProject.CurrentProjectVersion;
            var dataContainerFacade = new DataContainerFacade(projectVersion, _dataDefinitionFilter);
            var moduleProject = new ModuleProject(projectVersion, dataContainerFacade);
            projectVersion.ModuleDataContainer = moduleProject;
            return moduleProject;
        }

        private void SubscribeToExternalEvents()
        {
            // The null-conditional call skips subscription when no event was supplied.
            _projectChangedEvent?.Subscribe(ProjectChangedEventHandler);
        }

        private void UnsubscribeFromExternalEvents()
        {
            _projectChangedEvent?.Unsubscribe(ProjectChangedEventHandler);
        }

        private void ProjectChangedEventHandler(ProjectChange projectChange)
        {
            // Only NewProject is read from the change.
            SetCurrentProject(projectChange.NewProject);
        }

        public virtual ProjectBase ModuleProject
        {
            get => _moduleProject;
            // The setter raises PropertyChanged on each assignment, including a repeat of the same
            // value.
            internal set
            {
                _moduleProject = value;
                OnPropertyChanged(nameof(ModuleProject));
            }
        }

        internal virtual ModuleRoomsProvider RoomsProvider => _roomsProvider;

        internal virtual ModuleGroupsProvider GroupsProvider => _groupsProvider;

        internal virtual ModuleBuildingPartsProvider BuildingPartsProvider => _buildingPartsProvider;

        internal virtual ModuleConstructionsProvider ConstructionsProvider => _constructionsProvider;

        internal virtual ModuleConstructionLayersProvider ConstructionLayersProvider => _constructionLayersProvider;

        public virtual GroupFactoryExtended GroupFactory => _groupFactory;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer", Justification = "More readable as separated.")]
        public virtual GroupBase CreateGroup(GroupDefinitionBase groupDefinition, string name, string description, string tag, System.Collections.Generic.IEnumerable<DataContainerBase> dataContainers)
        {
            if (groupDefinition == null)
            {
                throw new ArgumentNullException(nameof(groupDefinition));
            }

            // Stays null when no project is current, so callers get null rather than an exception
            // in that case.
            GroupBase result = null;
            if (_currentProject != null)
            {
                NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.Group projectGroup = CreateGroup(_currentProject.CurrentProjectVersion, groupDefinition, name, description, tag, dataContainers);
                // Single throws unless exactly one exposed ModuleGroup wraps the new project
                // group, so the groups provider must already expose a wrapper for it once
                // Groups.Add has run. Cast throws if any exposed container is not a ModuleGroup.
                result = _groupsProvider.ExposedDataContainers.Cast<ModuleGroup>().Single(x => x.WrappedDataContainer == projectGroup);
            }

            return result;
        }

        [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer", Justification = "More readable as separated.")]
        private NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.Group CreateGroup(ProjectVersion projectVersion, GroupDefinitionBase groupDefinition, string name, string description, string tag, System.Collections.Generic.IEnumerable<DataContainerBase> dataContainers)
        {
            NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.Group result = _groupFactory.CreateGroup(groupDefinition);
            // The group is added to Groups before Name, Description and Tag are assigned, so
            // anything reacting to the addition runs before these values are set.
            projectVersion.Groups.Add(result);
            result.Name = name;
            result.Description = description;
            result.Tag = tag;

            // The factory maps the module-level containers to project objects that can join
            // groups; each is then associated with the new group.
            System.Collections.Generic.IEnumerable<IPartOfGroups> wrappedDataContainers = _groupFactory.GetWrappedDataContainers(groupDefinition, dataContainers);
            foreach (IPartOfGroups wrappedDataContainer in wrappedDataContainers)
            {
                result.Associate(wrappedDataContainer);
            }

            return result;
        }
    }
}
