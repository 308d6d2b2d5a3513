using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.Library.Navigation;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView;

/// <summary>
/// Published with the screen that the main window must show.
/// </summary>
public class LaunchNativeItemEvent : CompositeEvent<UserControlInformation> {
}
