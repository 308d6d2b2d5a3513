/*
 * Event type whose payload is a UserControlInformation; it adds no members.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.Library.Navigation {
    public class PerformItemEvent : CompositeEvent<UserControlInformation> {}
}
