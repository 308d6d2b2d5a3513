/*
 * Dashboard modes for viewing or filtering, with None as the zero value.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
    public enum KpiDashboardState
    {
        None,
        View,
        Filter
    }
}
