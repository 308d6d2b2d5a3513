using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView;

/// <summary>
/// Event to request the opening of the geometry support view
/// </summary>
public class ShowGeometrySupportViewRequestEvent : CompositeEvent<object> {
}
