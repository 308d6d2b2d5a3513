/*
 * A view contract whose only members come from IViewBindableBase.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ZoneView
{
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;

    public interface IZoneView : IViewBindableBase
    {
    }
}
