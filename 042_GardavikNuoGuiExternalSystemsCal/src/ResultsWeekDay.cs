/*
 * Day kinds with localized labels drawn from PublicResources keys. Seven weekdays are followed by
 * two holiday kinds, numbered 0 to 8.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Monday is 0 and Sunday is 6, unlike System.DayOfWeek, where Sunday is 0. Casting
    /// (ResultsWeekDay)DayOfWeek.Sunday therefore yields Monday, and DayOfWeek values must be
    /// mapped by name or shifted instead of cast.
    /// </summary>
    public enum ResultsWeekDay
    {
        [Display(Name = "Monday", ResourceType = typeof(PublicResources))]
        Monday,
        [Display(Name = "Tuesday", ResourceType = typeof(PublicResources))]
        Tuesday,
        [Display(Name = "Wednesday", ResourceType = typeof(PublicResources))]
        Wednesday,
        [Display(Name = "Thursday", ResourceType = typeof(PublicResources))]
        Thursday,
        [Display(Name = "Friday", ResourceType = typeof(PublicResources))]
        Friday,
        [Display(Name = "Saturday", ResourceType = typeof(PublicResources))]
        Saturday,
        [Display(Name = "Sunday", ResourceType = typeof(PublicResources))]
        Sunday,
        /// <summary>
        /// The holidays follow the weekdays as values 7 and 8, so any range check for a weekday
        /// must stop at 6.
        /// </summary>
        [Display(Name = "PrivateHoliday", ResourceType = typeof(PublicResources))]
        PrivateHoliday,
        [Display(Name = "PublicHoliday", ResourceType = typeof(PublicResources))]
        PublicHoliday
    }
}
