/*
 * Typed event arguments for the KPI dashboard: one carries a layout, one a root result and one a
 * theme result. Each passes its value to the generic EventArgs base. The theme variant also keeps
 * a flag fixed at construction.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiDashboardLayoutEventArgs : EventArgs<KpiDashboardLayout>
    {
        public KpiDashboardLayoutEventArgs(KpiDashboardLayout value) : base(value)
        {
        }
    }

    public class KpiRootResultEventArgs : EventArgs<KpiRootResult>
    {
        public KpiRootResultEventArgs(KpiRootResult value) : base(value)
        {
        }
    }

    /// <summary>
    /// Records whether the theme was chosen from the central KPI control.
    /// </summary>
    public class KpiThemeResultEventArgs : EventArgs<KpiThemeResult>
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only through IsCentralKpiControl.
        /// </summary>
        private readonly bool _isCentralKpiControl;

        public KpiThemeResultEventArgs(KpiThemeResult value, bool isCentralKpiControl) : base(value)
        {
            _isCentralKpiControl = isCentralKpiControl;
        }

        public bool IsCentralKpiControl
        {
            get
            {
                return _isCentralKpiControl;
            }
        }
    }
}
