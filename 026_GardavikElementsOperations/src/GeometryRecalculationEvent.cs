/*
 * Composite event type whose payload is a GeometryRecalculationEventArgs.
 */
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Operations
{
    public class GeometryRecalculationEvent : CompositeEvent<GeometryRecalculationEventArgs>
    {
        public GeometryRecalculationEvent() { }
    }
}
