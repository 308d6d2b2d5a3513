/*
 * Carries a KPI's new visibility flag, raised after the presenter toggles it.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiVisibilityEventArgs : EventArgs
    {
        public bool Visible { get; private set; }

        public KpiVisibilityEventArgs(bool visible)
        {
            Visible = visible;
        }
    }
}
