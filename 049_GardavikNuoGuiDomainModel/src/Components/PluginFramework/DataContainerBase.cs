/*
 * Gives domain objects a base IDataContainer and IUniqueObject in which every member throws
 * NotSupportedException, including both accessors of ModuleDataContainer. A subclass overrides
 * only the members it supports, and a call to any other member fails at once instead of returning
 * an empty value.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    [Serializable]
    public abstract class DataContainerBase : Library.DomainObject.DomainObject, IDataContainer, IUniqueObject
    {
        /// <summary>
        /// Identity members have no default, so a subclass used as a unique object must override
        /// all of them.
        /// </summary>
        public virtual Guid ObjectId => throw new NotSupportedException();

        public virtual string TagNumber => throw new NotSupportedException();

        public virtual string Name => throw new NotSupportedException();

        public virtual ContainerLevel ContainerLevel => throw new NotSupportedException();

        public virtual IList<IAppliedData> GetAppliedDataList()
        {
            throw new NotSupportedException();
        }

        public virtual AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The two overloads take the same AspectTemplate and ModuleAspect inputs that the
        /// AppliedAspectBase constructors accept.
        /// </summary>
        public virtual AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate)
        {
            throw new NotSupportedException();
        }

        public virtual AppliedAspectBase AddNewAspect(ModuleAspect customAspectData)
        {
            throw new NotSupportedException();
        }

        public virtual bool IsUsed(AspectTemplate aspectTemplate)
        {
            throw new NotSupportedException();
        }

        public virtual ResultBase AddNewResult(Guid definitionId)
        {
            throw new NotSupportedException();
        }

        public virtual void AddNewSettings(SettingsData settingsData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both accessors throw, so even reading this property fails unless it is overridden.
        /// </summary>
        [Persistence(false)]
        public virtual IModuleDataContainer ModuleDataContainer
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }
    }
}
