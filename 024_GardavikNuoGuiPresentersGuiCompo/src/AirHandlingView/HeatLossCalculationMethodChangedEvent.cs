/*
 * Aggregator event with a string payload, raised when the heat loss method changes.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView
{
    public class HeatLossCalculationMethodChangedEvent : CompositeEvent<string>
    {
    }
}
