/*
 * Empty contract adding nothing to the bindable view base interface.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomView
{
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;

    public interface IRoomView : IViewBindableBase
    {
    }
}
