/*
 * Sub-choices for a detention function, with OtherSpace at 0 as the default.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// Detailed usage of a detention function.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DetailedDetentionFunction
    {
        OtherSpace,
        /// <summary>
        /// Accommodation members come in with- and without-toilet pairs: non-day-night at 1 and 2,
        /// day-night at 3 and 4.
        /// </summary>
        NonDayNightAccommodationWithToilet,
        NonDayNightAccommodationWithoutToilet,
        DayNightAccommodationWithToilet,
        DayNightAccommodationWithoutToilet,
        Visit,
        PollutingActivities,
    }
}
