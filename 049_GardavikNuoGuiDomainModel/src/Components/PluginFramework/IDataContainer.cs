using System;
using System.Collections.Generic;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    /// <summary>
    /// The localized converter provides display text; persisted values depend on these numeric
    /// values, so the order should be kept.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ContainerLevel
    {
        /// <summary>
        /// None is zero, so it is the default for an uninitialized level. The rest count up from 1,
        /// from Project to ConstructionLayer.
        /// </summary>
        None = 0,
        Project,
        Group,
        Room,
        BuildingPart,
        Construction,
        ConstructionLayer
    }

    /// <summary>
    /// Represents a container of data to which calculation modules can apply aspects, results and settings.
    /// </summary>
    public interface IDataContainer : IUniqueObject
    {
        /// <summary>
        /// Gets the TagNumber of this object If the object is wrapped by a module container otherwise string.empty is returned
        /// </summary>
        string TagNumber { get; }

        /// <summary>
        /// Gets the name of this object regularly unique in this context.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets HostingLevel of this object 
        /// </summary>
        ContainerLevel ContainerLevel { get; }

        /// <summary>
        /// Calculates all applicable applications this data has.
        /// </summary>
        /// <remarks>Used as list like Sensing, File export, etc.</remarks>
        /// <returns>list with IAppliedData Objects.</returns>
        IList<IAppliedData> GetAppliedDataList();

        /// <summary>
        /// Gets the default aspect template extracted from this instance or NULL
        /// if no matching aspect template could be found. A default aspect will always be found
        /// as long as the data container contains a module container with Id field equals to 'moduleId'
        /// parameter supplied
        /// </summary>
        /// <param name="aspectDefinitionId">The template id that should be found</param>
        /// <returns>The requested aspect template</returns>
        AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId);

        /// <summary>
        /// Create a new applied aspect based on the given aspect template
        /// </summary>
        /// <param name="aspectTemplate">The AspectTemplate that the new aspect is based on.</param>
        /// <returns>A new applied aspect based on the given aspect template.</returns>
        AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate);

        /// <summary>
        /// Create a new applied custom aspect based on the given custom module aspect
        /// </summary>
        /// <param name="customAspectData">The ModuleAspect that the new aspect is based on.</param>
        /// <returns>A new applied aspect based on the given aspect module aspect.</returns>
        AppliedAspectBase AddNewAspect(ModuleAspect customAspectData);

        /// <summary>
        /// Return whether is the given template currently used by the data.
        /// </summary>
        /// <param name="aspectTemplate">The aspect template to check for.</param>
        /// <returns>True, if the given template is used, otherwise false.</returns>
        bool IsUsed(AspectTemplate aspectTemplate);

        /// <summary>
        /// Adds a new result containing the definition with <paramref name="definitionId"/>
        /// </summary>
        /// <param name="definitionId">The definition id</param>
        /// <returns>A new result.</returns>
        ResultBase AddNewResult(Guid definitionId);

        /// <summary>
        /// Add setting to the calc result
        /// </summary>
        /// <param name="settingsData">The settings data to add.</param>
        void AddNewSettings(SettingsData settingsData);
        
        /// <summary>
        /// Gets or sets the module data container. If this
        /// data container is not wrapped by a module container
        /// null is returned.
        /// </summary>
        IModuleDataContainer ModuleDataContainer { get; set; }
    }

    /// <summary>
    /// Wrapper around a data container; this is the counterpart of
    /// IDataContainer.ModuleDataContainer.
    /// </summary>
    public interface IModuleDataContainer
    {
        /// <summary>
        /// The data container this module container wraps.
        /// </summary>
        IDataContainer WrappedDataContainer { get; }
    }

    /// <summary>
    /// An object that holds data containers of the given type and can be associated with more of
    /// them.
    /// </summary>
    public interface IObjectWithContainers<TContainer>
    {
        /// <summary>
        /// Gets the name of this object regularly unique in this context
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the data containers.
        /// </summary>
        /// <returns>List with <see cref="IDataContainer">IDataContainer</see></returns>
        IEnumerable<TContainer> GetDataContainers();

        /// <summary>
        /// Associate this component with a container
        /// </summary>
        /// <param name="dataContainer">the data container (i.e. slab or external connection)</param>
        void Associate(TContainer dataContainer);
    }

    /// <summary>
    /// Represents an interface for part of <see cref="Group"/>s.
    /// </summary>
    public interface IPartOfGroups
    {
        /// <summary>
        /// Gets the name of the part. This will be used to display its parents.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Tries to get the parent group with the specified id.
        /// </summary>
        /// <param name="groupDefinitionId">The ID of the parent group.</param>
        /// <param name="group">When this method returns, the parent group with the specified ID or null if the part has no such parent group.</param>
        /// <returns>True if the part has a parent group with the specified id; otherwise false.</returns>
        bool TryGetParentGroup(Guid groupDefinitionId, out Group group);

        /// <summary>
        /// Adds the specified group to the list of parents of the part.
        /// </summary>
        /// <param name="group">The group this instance should be added to.</param>
        void AddParentGroup(Group group);
        
        /// <summary>
        /// Removes the specified group from the list of parents of the part.
        /// </summary>
        /// <param name="group">The group this instance should be removed from.</param>
        void RemoveParentGroup(Group group);

        /// <summary>
        /// Gets all parents of the part.
        /// </summary>
        /// <returns>An enumerator containing all parents.</returns>
        IEnumerable<Group> GetParentGroups();
    }
}
