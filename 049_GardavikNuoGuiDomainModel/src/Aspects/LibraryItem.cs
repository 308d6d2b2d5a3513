using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.NuoGui.DomainModel.Aspects
{
    using Gardavik.NuoGui.DomainModel.Library.ModelChange;

    /// <summary>
    /// Represents an abstract class for library items.
    /// </summary>
    /// <typeparam name="TLibrary">The type of the data of the library item.</typeparam>
    [Serializable]
    public abstract class LibraryItem<TLibrary> : NamedItem<TLibrary>, ILibraryItem, IDataContainer
        where TLibrary : DataContainerBase
    {
        /// <summary>
        /// The object ID.
        /// </summary>
        private readonly DomainProperty<Guid> _objectId;

        /// <summary>
        /// Initializes a new instance of the <see cref="LibraryItem{TLibrary}"/> class.
        /// </summary>
        protected LibraryItem()
        {
            // Each instance gets a new GUID; any persisted identity must be restored through the
            // ObjectId setter.
            _objectId = new DomainProperty<Guid>("ObjectId", false, Guid.NewGuid());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LibraryItem{TLibrary}"/> class.
        /// </summary>
        /// <param name="name">The name of the library item.</param>
        /// <param name="data">The data of the library item.</param>
        protected LibraryItem(string name, TLibrary data)
            : base(name, data)
        {
            _objectId = new DomainProperty<Guid>("ObjectId", false, Guid.NewGuid());
        }

        /// <summary>
        /// Gets the object id of the library item.
        /// </summary>
        public virtual Guid ObjectId
        {
            get { return _objectId.Value; }
            set { _objectId.Value = value; }
        }

        /// <summary>
        /// Gets the TagNumber of this object If the object is wrapped by a module container otherwise string.empty is returned.
        /// </summary>
        [Persistence(false)]
        public virtual string TagNumber 
        {
            // Library items are never wrapped by a module container, so this is always empty.
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets HostingLevel of this object 
        /// </summary>
        public virtual ContainerLevel ContainerLevel
        {
            // This delegates to Data and throws if Data is null; the same holds for the forwarding
            // methods below.
            get { return Data.ContainerLevel; }
        }

        /// <summary>
        /// Gets the info object list.
        /// </summary>
        /// <returns>list with IAppliedData Objects.</returns>
        public virtual IList<IAppliedData> GetAppliedDataList()
        {
            return Data.GetAppliedDataList();
        }

        /// <summary>
        /// Gets the default aspect template extracted from this instance or NULL
        /// if no matching aspect template could be found. A default aspect will always be found
        /// as long as the data container contains a module container with Id field equals to 'moduleId'
        /// parameter supplied
        /// </summary>
        /// <param name="aspectDefinitionId">The template id that should be found</param>
        /// <returns>The requested aspect template.</returns>
        public virtual AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId)
        {
            return Data.GetDefaultAspectTemplate(aspectDefinitionId);
        }

        /// <summary>
        /// Create a new applied aspect based on the given aspect template
        /// </summary>
        /// <param name="aspectTemplate">The AspectTemplate that the new aspect is based on.</param>
        /// <returns>A new applied aspect based on the given aspect template.</returns>
        public virtual AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate)
        {
            return Data.AddNewAspect(aspectTemplate);
        }

        /// <summary>
        /// Create a new applied custom aspect based on the given custom module aspect
        /// </summary>
        /// <param name="customAspectData">The ModuleAspect that the new aspect is based on.</param>
        /// <returns>A new applied aspect based on the given aspect module aspect.</returns>
        public virtual AppliedAspectBase AddNewAspect(ModuleAspect customAspectData)
        {
            return Data.AddNewAspect(customAspectData);
        }

        /// <summary>
        /// Gets a value indicating whether is the given template currently used by the data.
        /// </summary>
        /// <param name="aspectTemplate">The aspect template to check for.</param>
        /// <returns>True, if the given template is used, otherwise false.</returns>
        public virtual bool IsUsed(AspectTemplate aspectTemplate)
        {
            return Data.IsUsed(aspectTemplate);
        }

        /// <summary>
        /// Adds a new result containing the definition with <paramref name="definitionId"/>.
        /// </summary>
        /// <param name="definitionId">The definition id.</param>
        /// <returns>A new result.</returns>
        public virtual ResultBase AddNewResult(Guid definitionId)
        {
            return Data.AddNewResult(definitionId);
        }

        /// <summary>
        /// Adds settings to the calculation result.
        /// </summary>
        /// <param name="settingsData">
        /// The settings data to add.
        /// </param>
        public virtual void AddNewSettings(SettingsData settingsData)
        {
            // Library items do not accept settings; callers going through IDataContainer must
            // expect this exception.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets or sets the ModuleDataContainer
        /// </summary>
        [Persistence(false)]
        public virtual IModuleDataContainer ModuleDataContainer
        {
            // Library items are never wrapped, so both accessors throw instead of returning null
            // as IDataContainer describes.
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }
    }

    /// <summary>
    /// Base for shared templates that variant aspects can point to; the data type only needs to be
    /// a DomainObject.
    /// </summary>
    [Serializable]
    public abstract class TemplateItem<TData> : NamedItem<TData>, ITemplateItem
        where TData : DomainObject
    {
        /// <summary>
        /// Represents whether the data is the default template or not.
        /// </summary>
        private readonly DomainProperty<bool> _isDefaultTemplate = new DomainProperty<bool>("IsDefaultTemplate", false);

        /// <summary>
        /// Gets or sets a value indicating whether the data is the default template or not.
        /// </summary>
        public virtual bool IsDefaultTemplate
        {
            get { return _isDefaultTemplate.Value; }
            set { _isDefaultTemplate.Value = value; }
        }

        /// <summary>
        /// Gets the name (with the fact that it is the default template or not).
        /// </summary>
        public virtual string NameWithDefault
        {
            // The suffix is fixed English text and is not localized.
            get { return Name + (IsDefaultTemplate ? " (Default)" : ""); }
        }

        /// <summary>
        /// Execute a DomainCopy of the current instance but overrides and create an equals instance
        /// to the <paramref name="container"/>.
        /// </summary>
        /// <param name="container">the <see cref="DomainObject.ContainerList"/> container</param>
        /// <param name="deepCopy">if set to <c>true</c> [deep copy].</param>
        /// <returns>the DomainCopy instance</returns>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            // The default flag is cleared on the source during the copy so the clone never comes
            // out as a second default template. The flag is then restored on the source.
            var oldValue = IsDefaultTemplate;
            if (oldValue)
            {
                IsDefaultTemplate = false;
            }

            // If the base copy throws, the source stays non-default because the restore below is
            // skipped.
            var newinstance = base.DoDomainCopy(container, deepCopy) as TemplateItem<TData>;

            if (oldValue)
            {
                IsDefaultTemplate = true;
            }

            return newinstance;
        }
    }

    /// <summary>
    /// Represents an interface for implementing a library item.
    /// </summary>
    public interface ILibraryItem
    {
        /// <summary>
        /// Gets the name of the library item.
        /// </summary>
        string Name
        {
            get;
        }
    }

    /// <summary>
    /// Shared by aspects whose IsOverriden meaning differs by implementation, as described on the
    /// member.
    /// </summary>
    public interface IAspect
    {
        /// <summary>
        /// This bool has different behavior in attributesAspect and AspectWithData
        /// In AspectWithData it indicates if the the actual data is a template or a 
        /// custom data item, in attributeAspect it indicate if the settings should
        /// merge the custom data with the template data or replace the data with
        /// custom data;
        /// </summary>
        bool IsOverriden { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the settings should use a template.
        /// </summary>
        bool UsesTemplate { get; set; }
    }

    /// <summary>
    /// Represents an interface for implementing a library item user.
    /// </summary>
    public interface ILibraryItemUser
    {
        /// <summary>
        /// Gets a value indicating whether the specified resource is used.
        /// </summary>
        /// <typeparam name="TDataContainer">The generic type where the resource should be of.</typeparam>
        /// <param name="resource">The resource on whether it is used or not.</param>
        /// <returns>True, if the resource is used, otherwise false. </returns>
        bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) 
            where TDataContainer : DataContainerBase;
    }

    /// <summary>
    /// Represents an interface for implementing a template item.
    /// </summary>
    public interface ITemplateItem
    {
        /// <summary>
        /// Gets or sets a value indicating whether the data is the default template or not.
        /// </summary>
        bool IsDefaultTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the name (with the fact that it is the default template or not).
        /// </summary>
        string NameWithDefault
        {
            get;
        }

        /// <summary>
        /// Gets the name of the template item.
        /// </summary>
        string Name
        {
            get;
        }
    }
}
