using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    /// <summary>
    /// Result for Plugin Framework data.
    /// </summary>
    /// <remarks>
    /// Encapsulates result from an extensible plugin for a given project definition.
    /// Typically associated with project element types (<see cref="Project"/>, <see cref="Group"/>, <see cref="Room"/>, etc ...).
    /// </remarks>
    [Serializable]
    public class RoomResult : ResultBase
    {
        /// <summary>
        /// Parameterless constructor for serialization and object creation; it leaves the
        /// definition id to the base default.
        /// </summary>
        public RoomResult()
        {
        }

        /// <summary>
        /// Ties this room-level result to the plugin definition identified by definitionId.
        /// </summary>
        public RoomResult(Guid definitionId) 
            : base(definitionId)
        {
        }
    }
}
