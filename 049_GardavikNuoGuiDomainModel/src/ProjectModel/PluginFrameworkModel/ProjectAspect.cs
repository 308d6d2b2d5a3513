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
    public class ProjectAspect : AppliedAspectBase
    {
        /// <summary>
        /// Protected so that only serialization or derived types can create a project aspect
        /// without a source aspect or template.
        /// </summary>
        protected ProjectAspect()
        {
        }

        /// <summary>
        /// Builds the project aspect from a custom module aspect.
        /// </summary>
        public ProjectAspect(ModuleAspect custom) 
            : base(custom)
        {
        }

        /// <summary>
        /// Builds the project aspect from a shared aspect template.
        /// </summary>
        public ProjectAspect(AspectTemplate template) 
            : base(template)
        {
        }
    }
}
