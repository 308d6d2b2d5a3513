/*
 * Event type that carries CalculationChange payloads through the event aggregator.
 */
using Gardavik.Elements.Common;

namespace Gardavik.Elements.PluginHost
{
    public class CalculationChangedEvent : CompositeEvent<CalculationChange>
    { }
}
