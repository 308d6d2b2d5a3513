/*
 * Declares a layout selector that reports layout changes by event and can have its layout set from
 * code.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiDashboardLayoutSelectorView : IView
    {
        event EventHandler<KpiDashboardLayoutEventArgs> KpiDashboardLayoutChanged;
        void SetSelectedLayout(KpiDashboardLayout layout);
    }
}
