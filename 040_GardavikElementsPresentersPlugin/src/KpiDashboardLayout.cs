/*
 * Dashboard layouts. None, the zero value, has no Display attribute. The other three members take
 * their display names from KpiDashboardLayoutResources through the resource key given in Name.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Presenters.Plugin.Presenter;

namespace Gardavik.Elements.Presenters.Plugin
{
    public enum KpiDashboardLayout
    {
        None,
        [Display(Name = "Performance", ResourceType = typeof(KpiDashboardLayoutResources))]
        Performance,
        [Display(Name = "Radar", ResourceType = typeof(KpiDashboardLayoutResources))]
        Radar,
        [Display(Name = "Table", ResourceType = typeof(KpiDashboardLayoutResources))]
        Table,
    }
}
