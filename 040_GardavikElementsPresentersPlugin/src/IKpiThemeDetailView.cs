/*
 * Declares a disposable theme detail panel that owns a theme performance view and creates, removes
 * and sorts child KPI performance views, with dashboard state, visibility and click.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{   
    public interface IKpiThemeDetailView : IView, IDisposable
    {
        IKpiThemePerformanceView KpiThemePerformanceView { get; }
        void SetName(string themeName);
        IKpiPerformanceView CreateNewKpiPerformanceView();
        void Remove(IKpiPerformanceView kpiPerformanceView);
        void SortKpiPerformanceViews();
        void SetKpiDashboardState(KpiDashboardState kpiDashboardState);
        void SetVisible(bool visible);
        event EventHandler Clicked;
    }
}
