/*
 * Room list view contract with eight BindingSource slots, one for each lookup list a room can pick
 * from. Six are template kinds, and the other two are the project's buildings and its EpgSpaces;
 * the room list presenter fills all eight in its constructor.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomlistView
{
  using System.Windows.Forms;

  using Gardavik.NuoGui.Presenters.Library.BaseClasses;

  public interface IRoomListView : IViewComponentBase
  {
    BindingSource BindingSourceRoomOrganisation { get; set; }

    BindingSource BindingSourceRoomVentilation { get; set; }

    BindingSource BindingSourceRoomEmission { get; set; }

    BindingSource BindingSourceRoomEmissionDhw { get; set; }

    BindingSource BindingSourceRoomArchitectural { get; set; }

    BindingSource BindingSourceRoomRoomRequirements { get; set; }

    BindingSource BindingSourceBuilding { get; set; }

    BindingSource BindingSourceEpgSpace { get; set; }
  }
}
