/*
 * Event type carrying CalculationProgressChange payloads through the event aggregator during
 * calculation runs.
 */
using Gardavik.Elements.Common;

namespace Gardavik.Elements.PluginHost
{
    public class CalculationProgressChangedEvent : CompositeEvent<CalculationProgressChange>
    { }
}
