using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The requirement class A to C for adaptive temperature limits.
    /// </summary>
    public enum AtgRequirementsClassAToCType
    {
        /// <summary>
        /// Display names come from PublicResources by key. Values are explicit from 0 and match
        /// AtgRequirementsClassAToDType for A to C.
        /// </summary>
        [Display(Name = "ClassA", ResourceType = typeof(PublicResources))]
        ClassA = 0,

        [Display(Name = "ClassB", ResourceType = typeof(PublicResources))]
        ClassB = 1,

        [Display(Name = "ClassC", ResourceType = typeof(PublicResources))]
        ClassC = 2,
    }
}
