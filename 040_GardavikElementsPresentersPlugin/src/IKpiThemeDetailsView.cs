/*
 * Declares a disposable container that creates and removes theme detail views, sorts them and adds
 * empty ones in one call, and renders a snapshot image.
 */
using System;
using System.Drawing;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiThemeDetailsView : IView, IDisposable
    {
        IKpiThemeDetailView CreateNewKpiThemeDetailView();            
        void Remove(IKpiThemeDetailView kpiThemeDetailView);
        void SortAndAddEmptyKpiThemeDetailViews();
        void SetKpiDashboardState(KpiDashboardState kpiDashboardState);
        Image CreateSnapshot();
    }
}
