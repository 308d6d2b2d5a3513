/*
 * Sub-choices for a sports function, converted through LocalizedEnumConverter, with OtherSpace at
 * 0 as the default.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// Detailed usage of a sports function.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DetailedSportsFunction
    {
        OtherSpace,
        SportsPractice,
        /// <summary>
        /// Moderately heated variant of SportsPractice, with value 2 against its 1.
        /// </summary>
        SportsPracticeModeratelyHeated,
        PollutingActivities,
    }
}
