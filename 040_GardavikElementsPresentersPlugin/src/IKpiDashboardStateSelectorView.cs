/*
 * Declares a disposable dashboard state selector that raises state changes and accepts a state to
 * show.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiDashboardStateSelectorView : IView, IDisposable
    {
        event EventHandler<KpiDashboardStateEventArgs> KpiDashboardStateChanged;
        void SetKpiDashboardState(KpiDashboardState kpiDashboardState);
        
    }
}
