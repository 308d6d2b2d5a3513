/*
 * Period lengths a results chart can span, from Day (0) to Year (3), each captioned from
 * ResultsPeriodTypeResources; ProductivityDisplaySettings stores one as its PeriodType.
 */
using System.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl
{
    public enum ResultsPeriodType
    {
        [Display(Name = "Day", ResourceType = typeof(ResultsPeriodTypeResources))]
        Day = 0,

        [Display(Name = "Week", ResourceType = typeof(ResultsPeriodTypeResources))]
        Week = 1,

        [Display(Name = "Month", ResourceType = typeof(ResultsPeriodTypeResources))]
        Month = 2,

        [Display(Name = "Year", ResourceType = typeof(ResultsPeriodTypeResources))]
        Year = 3
    }
}
