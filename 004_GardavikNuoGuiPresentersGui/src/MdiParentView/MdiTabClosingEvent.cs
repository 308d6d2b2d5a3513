/*
 * A member-less CompositeEvent over UserControlInformation, which subscribers tell apart from
 * other events only by its type.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Navigation;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView;

public class MdiTabClosingEvent : CompositeEvent<UserControlInformation> {
}
