namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    /// <summary>
    /// Provides access to arbitrary model content associated with a project version.
    /// </summary>
    public class ProjectVersionDataFacade
    {
        /// <summary>
        /// Represents the project version that is currently loaded in the plugin host.
        /// </summary>
        private readonly ProjectVersion _projectVersion;

        /// <summary>
        /// Represents the data definition filter used to evaluate the project version data of the data containers of the current project version and to provide the according
        /// definition instances.
        /// </summary>
        private readonly DataDefinitionFilter _dataDefinitionFilter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectVersionDataFacade"/> class.
        /// </summary>
        /// <param name="projectVersion">The project version that is active in the plugin host.</param>
        /// <param name="dataDefinitionFilter">The data definition filter that has been used to obtain the project version level data objects in the plugin host.</param>
        public ProjectVersionDataFacade(ProjectVersion projectVersion, DataDefinitionFilter dataDefinitionFilter)
        {
            // Neither argument is checked here; a null project version only surfaces later, when
            // CurrentVariant returns null or the room and group queries throw on it.
            _projectVersion = projectVersion;
            _dataDefinitionFilter = dataDefinitionFilter;
        }

        /// <summary>
        /// Gets the current project variant of the underlying project version.
        /// </summary>
        public Variant CurrentVariant => _projectVersion?.CurrentVariant;

        /// <summary>
        /// Returns the project version level data object that is associated with the currently loaded variant.
        /// </summary>
        /// <typeparam name="TData">The type of the data object that should be obtained.</typeparam>
        /// <param name="variant">The variant according to which data should be returned.</param>
        /// <returns>The data object of the specified type or <c>null</c> if no such object exists.</returns>
        public virtual TData GetPluginProjectData<TData>(Variant variant)
        {
            // The project version itself is passed as the data container, so project level data is
            // resolved through the same facade path as room and group data. A null project version
            // reaches GetPluginData and raises ArgumentNullException.
            return GetPluginData<TData>(_projectVersion, variant);
        }

        /// <summary>
        /// Returns all room level data objects of the specified data type with the according rooms.
        /// </summary>
        /// <typeparam name="TData">The type of the data objects that should be obtained.</typeparam>
        /// <param name="variant">The variant according to which data should be returned.</param>
        /// <returns>All room level data objects of the specified type with the according rooms.</returns>
        public virtual Tuple<Room, TData>[] GetPluginRoomData<TData>(Variant variant)
        {
            // Every room container is returned, including rooms with no data of this type; for
            // those, Item2 holds the default of TData. Each call builds a new facade per
            // container.
            return _projectVersion.GetDataContainers(ContainerLevel.Room)
                .Select(c => Tuple.Create((Room)c, GetPluginData<TData>(c, variant)))
                .ToArray();
        }

        /// <summary>
        /// Returns all rooms associated with room level data objects of the specified data type.
        /// </summary>
        /// <typeparam name="TData">The type of the data objects that should be obtained.</typeparam>
        /// <param name="variant">The variant according to which rooms are obtained, i.e. only rooms that are activated in the provided variant are returned.</param>
        /// <returns>All rooms associated with room level data objects of the specified data type.</returns>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Method is defined for conveniently obtaining the rooms associated with a data type without the need of a definition type.")]
        public virtual IEnumerable<Room> GetRooms<TData>(Variant variant)
        {
            // Rooms are kept only when their data is non-null. If TData is a non-nullable value
            // type, the default is never null, so every room is returned.
            return GetPluginRoomData<TData>(variant).Where(x => x.Item2 != null).Select(x => x.Item1);
        }

        /// <summary>
        /// Returns all group level data objects of the specified data type with the according groups.
        /// </summary>
        /// <typeparam name="TData">The type of the data objects that should be obtained.</typeparam>
        /// <param name="variant">The variant according to which data should be returned.</param>
        /// <returns>All group level data objects of the specified type with the according groups.</returns>
        public virtual Tuple<Group, TData>[] GetPluginGroupData<TData>(Variant variant)
        {
            // Every group container is returned, including groups with no data of this type; for
            // those, Item2 holds the default of TData.
            return _projectVersion.GetDataContainers(ContainerLevel.Group)
                .Select(c => Tuple.Create((Group)c, GetPluginData<TData>(c, variant)))
                .ToArray();
        }

        /// <summary>
        /// Returns all groups associated with group level data objects of the specified data type.
        /// </summary>
        /// <typeparam name="TData">The type of the data objects that should be obtained.</typeparam>
        /// <param name="variant">The variant according to which groups are obtained, i.e. only groups that are activated in the provided variant are returned.</param>
        /// <returns>All groups associated with group level data objects of the specified data type.</returns>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Method is defined for conveniently obtaining the groups associated with a data type without the need of a definition type.")]
        public virtual IEnumerable<Group> GetGroups<TData>(Variant variant)
        {
            // The same null filter as for rooms applies, so with a value type TData no group is
            // ever dropped.
            return GetPluginGroupData<TData>(variant).Where(x => x.Item2 != null).Select(x => x.Item1);
        }

        /// <summary>
        /// Creates a new data container facade instance according to the specified data container using the data definition filter instance,
        /// this project version data facade has been constructed with.
        /// </summary>
        /// <param name="dataContainer">The data container for which a facade should be created.</param>
        /// <returns>The data container facade instance that has been created.</returns>
        protected internal virtual DataContainerFacade CreateDataContainerFacade(IDataContainer dataContainer)
        {
            // This is a virtual factory so that derived classes can supply their own container
            // facade, while every lookup shares the filter given at construction.
            return new DataContainerFacade(dataContainer, _dataDefinitionFilter);
        }

        /// <summary>
        /// Returns the data object of the specified data container that has been obtained from the current project version according to the specified data type using the active version of the plugin host.
        /// The returned data object might for example correspond to the projected version of the original version associated with the data object in the current project version.
        /// </summary>
        /// <typeparam name="TData">The type of the data object that should be obtained.</typeparam>
        /// <param name="dataContainer">The data container containing the data object that should be obtained.</param>
        /// <param name="variant">The variant according to which data should be returned.</param>
        /// <returns>The data object of the specified type or <c>null</c> if the data container does not contain an object with the requested data type.</returns>
        public virtual TData GetPluginData<TData>(IDataContainer dataContainer, Variant variant)
        {
            if (dataContainer == null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            // The variant is passed through unchecked, so how a null variant is treated depends on
            // the container facade.
            return CreateDataContainerFacade(dataContainer).GetData<TData>(variant);
        }
    }
}
