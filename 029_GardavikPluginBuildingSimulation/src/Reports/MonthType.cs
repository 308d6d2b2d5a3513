using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    /// <summary>
    /// Represents a month type.
    /// </summary>
    public enum MonthType
    {
        /// <summary>
        /// January.
        /// </summary>
        [Display(Name = "January", ResourceType = typeof(ReportResources))]
        January = 0x0,

        /// <summary>
        /// February.
        /// </summary>
        [Display(Name = "February", ResourceType = typeof(ReportResources))]
        February = 0x1,

        /// <summary>
        /// March.
        /// </summary>
        [Display(Name = "March", ResourceType = typeof(ReportResources))]
        March = 0x2,

        /// <summary>
        /// April.
        /// </summary>
        [Display(Name = "April", ResourceType = typeof(ReportResources))]
        April = 0x3,

        /// <summary>
        /// May.
        /// </summary>
        [Display(Name = "May", ResourceType = typeof(ReportResources))]
        May = 0x4,

        /// <summary>
        /// June.
        /// </summary>
        [Display(Name = "June", ResourceType = typeof(ReportResources))]
        June = 0x5,

        /// <summary>
        /// July.
        /// </summary>
        [Display(Name = "July", ResourceType = typeof(ReportResources))]
        July = 0x6,

        /// <summary>
        /// August.
        /// </summary>
        [Display(Name = "August", ResourceType = typeof(ReportResources))]
        August = 0x7,

        /// <summary>
        /// September.
        /// </summary>
        [Display(Name = "September", ResourceType = typeof(ReportResources))]
        September = 0x8,

        /// <summary>
        /// October.
        /// </summary>
        [Display(Name = "October", ResourceType = typeof(ReportResources))]
        October = 0x9,

        /// <summary>
        /// November.
        /// </summary>
        [Display(Name = "November", ResourceType = typeof(ReportResources))]
        November = 0xA,

        /// <summary>
        /// December.
        /// </summary>
        [Display(Name = "December", ResourceType = typeof(ReportResources))]
        December = 0xB
    }
}
