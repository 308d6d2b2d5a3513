/*
 * Adds no members: it only binds CompositeEvent's payload type to UserControlInformation.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Navigation;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView;

public class MdiTabActivatedEvent : CompositeEvent<UserControlInformation> {
}
