/*
 * Abstract base for data containers that are also aspect containers; GetModuleAspects throws
 * NotSupportedException unless a subclass overrides it, and the nested PropertyNames adds no names
 * of its own.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    public abstract class DataAspectContainerBase : DataContainerBase, IAspectContainer
    {
        public virtual IList<AppliedAspectBase> GetModuleAspects()
        {
            throw new NotSupportedException();
        }

        public class PropertyNames : DomainObject.PropertyNames
        {
        }
    }
}
