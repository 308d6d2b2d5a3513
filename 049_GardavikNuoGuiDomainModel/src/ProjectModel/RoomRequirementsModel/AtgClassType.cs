using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The building class for adaptive temperature limits.
    /// </summary>
    public enum AtgClassType
    {
        /// <summary>
        /// Display names come from PublicResources by key; values are explicit, so order does not
        /// set them.
        /// </summary>
        [Display(Name = "Alpha", ResourceType = typeof(PublicResources))]
        Alpha = 0,

        [Display(Name = "Beta", ResourceType = typeof(PublicResources))]
        Beta = 1,
    }
}
