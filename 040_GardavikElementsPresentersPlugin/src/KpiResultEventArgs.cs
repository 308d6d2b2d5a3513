/*
 * Wraps one KpiResult as event data for table and theme-details selection events.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiResultEventArgs : EventArgs<KpiResult>
    {
        public KpiResultEventArgs(KpiResult value) : base(value)
        {
        }
    }
}
