/*
 * Wraps a KpiDashboardState value in event arguments so that handlers receive the dashboard state.
 */
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiDashboardStateEventArgs : EventArgs<KpiDashboardState>
    {
        public KpiDashboardStateEventArgs(KpiDashboardState value)
            : base(value)
        {
        }
    }
}
