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
    public class RoomAspect : AppliedAspectBase
    {
        /// <summary>
        /// Protected so that only serialization or derived types can create a room aspect without a
        /// source aspect or template.
        /// </summary>
        protected RoomAspect()
        {
        }

        /// <summary>
        /// Builds the room aspect from a custom module aspect.
        /// </summary>
        public RoomAspect(ModuleAspect custom) 
            : base(custom)
        {
        }

        /// <summary>
        /// Builds the room aspect from a shared aspect template.
        /// </summary>
        public RoomAspect(AspectTemplate template) 
            : base(template)
        {
        }
    }
}
