/*
 * Composite event type whose payload is a VariantChange.
 */
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Operations
{
    public class CurrentVariantChangedEvent : CompositeEvent<VariantChange>
    {
        public CurrentVariantChangedEvent() { }
    }
}
