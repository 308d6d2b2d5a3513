using System;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Shows the navigation path from the root KPI result to the current theme or KPI.
    /// </summary>
    public interface IKpiNavigationPathView : IView
    {
        event EventHandler<KpiRootResultEventArgs> KpiRootResultSelected;
        event EventHandler<KpiThemeResultEventArgs> KpiThemeResultSelected;
        void SetKpiRootResult(KpiRootResult kpiRootResult);

        /// <summary>
        /// Sets and displays the current theme. If this IKpiNavigationPathView instance is a Central KpiControl, then
        /// also display the path to the root theme.
        /// </summary>
        /// <param name="kpiThemeResult"></param>
        /// <param name="isCentralKpiControl"></param>
        void SetKpiThemeResult(KpiThemeResult kpiThemeResult, bool isCentralKpiControl);
        /// <summary>
        /// Sets the KPI result shown at the end of the path.
        /// </summary>
        void SetKpiResult(KpiResult kpiResult);
    }

}
