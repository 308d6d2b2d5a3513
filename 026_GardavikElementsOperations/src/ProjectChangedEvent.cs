/*
 * Composite event type whose payload is a ProjectChange.
 */
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Operations
{
    public class ProjectChangedEvent : CompositeEvent<ProjectChange>
    {
        public ProjectChangedEvent() { }
    }
}
