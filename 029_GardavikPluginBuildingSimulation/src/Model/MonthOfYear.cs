/*
 * Names the twelve months from January = 0 to December = 11, with each Display Name used as a key
 * into MonthOfYearResource for the localized month label.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Aspects.Model;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    public enum MonthOfYear
    {
        /// <summary>
        /// Values are zero-based like MonthType in Reports, so a DateTime.Month of 12 maps to
        /// December only after subtracting 1; casting the month number directly would turn 1 into
        /// February and 12 into an undefined value.
        /// </summary>
        [Display(Name = "January", ResourceType = typeof(MonthOfYearResource))]
        January,

        [Display(Name = "February", ResourceType = typeof(MonthOfYearResource))]
        February,

        [Display(Name = "March", ResourceType = typeof(MonthOfYearResource))]
        March,

        [Display(Name = "April", ResourceType = typeof(MonthOfYearResource))]
        April,

        [Display(Name = "May", ResourceType = typeof(MonthOfYearResource))]
        May,

        [Display(Name = "June", ResourceType = typeof(MonthOfYearResource))]
        June,

        [Display(Name = "July", ResourceType = typeof(MonthOfYearResource))]
        July,

        [Display(Name = "August", ResourceType = typeof(MonthOfYearResource))]
        August,

        [Display(Name = "September", ResourceType = typeof(MonthOfYearResource))]
        September,

        [Display(Name = "October", ResourceType = typeof(MonthOfYearResource))]
        October,

        [Display(Name = "November", ResourceType = typeof(MonthOfYearResource))]
        November,

        [Display(Name = "December", ResourceType = typeof(MonthOfYearResource))]
        December
    }
}
