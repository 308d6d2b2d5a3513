/*
 * BuildingPartAspect and ConstructionAspect are two aspect types that add nothing to
 * AppliedAspectBase except constructors. Each is built either from custom ModuleAspect data or
 * from an AspectTemplate, and that source is passed unchanged to the base.
 */
using System;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    [Serializable]
    public class BuildingPartAspect : AppliedAspectBase
    {
        /// <summary>
        /// Protected, so code outside the class hierarchy must supply one of the two sources.
        /// ConstructionAspect below follows the same rule.
        /// </summary>
        protected BuildingPartAspect()
        {
        }

        public BuildingPartAspect(ModuleAspect custom)
            : base(custom)
        {
        }

        public BuildingPartAspect(AspectTemplate template)
            : base(template)
        {
        }
    }
    [Serializable]
    public class ConstructionAspect : AppliedAspectBase
    {
        protected ConstructionAspect()
        {
        }

        public ConstructionAspect(ModuleAspect custom)
            : base(custom)
        {
        }

        public ConstructionAspect(AspectTemplate template)
            : base(template)
        {
        }
    }
}
