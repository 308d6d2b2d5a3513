/*
 * Presenter for the room-thermostat view; it only passes the view on to PresenterBase and adds no
 * behaviour of its own.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomThermostatView
{
    public class RoomThermostatPresenter : PresenterBase
    {
        public RoomThermostatPresenter(IRoomThermostatView view) : base(view) {}
    }
}
