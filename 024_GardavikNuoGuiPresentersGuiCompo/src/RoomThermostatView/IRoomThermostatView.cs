/*
 * Empty view contract that adds no members to IViewBase.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomThermostatView
{
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;

    public interface IRoomThermostatView : IViewBase
    {
    }
}
