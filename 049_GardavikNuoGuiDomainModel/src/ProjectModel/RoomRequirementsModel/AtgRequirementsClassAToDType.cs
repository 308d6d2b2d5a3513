/*
 * Requirement classes A to D with explicit values 0 to 3; the first three match
 * AtgRequirementsClassAToCType in both name and value.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The requirement class A to D for adaptive temperature limits.
    /// </summary>
    public enum AtgRequirementsClassAToDType
    {
        [Display(Name = "ClassA", ResourceType = typeof(PublicResources))]
        ClassA = 0,

        [Display(Name = "ClassB", ResourceType = typeof(PublicResources))]
        ClassB = 1,

        [Display(Name = "ClassC", ResourceType = typeof(PublicResources))]
        ClassC = 2,

        /// <summary>
        /// ClassD is the only member missing from the A-to-C enum, at value 3.
        /// </summary>
        [Display(Name = "ClassD", ResourceType = typeof(PublicResources))]
        ClassD = 3,
    }
}
