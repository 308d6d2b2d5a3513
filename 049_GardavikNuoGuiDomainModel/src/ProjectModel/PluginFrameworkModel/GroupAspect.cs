using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    /// <summary>
    /// Applied aspect for Plugin Framework data.
    /// </summary>
    /// <remarks>
    /// Encapsulates custom aspect for a given project element type (<see cref="Project"/>, <see cref="Group"/>, <see cref="Room"/>, etc ...).
    /// </remarks>
    [Serializable]
    public class GroupAspect : AppliedAspectBase
    {
        /// <summary>
        /// Protected so that only serialization or derived types can create an aspect without a
        /// source aspect or template.
        /// </summary>
        protected GroupAspect()
        {
        }

        /// <summary>
        /// Builds the group aspect from a custom module aspect.
        /// </summary>
        public GroupAspect(ModuleAspect custom) 
            : base(custom)
        {
        }

        /// <summary>
        /// Builds the group aspect from a shared aspect template.
        /// </summary>
        public GroupAspect(AspectTemplate template) 
            : base(template)
        {
        }
    }
}
