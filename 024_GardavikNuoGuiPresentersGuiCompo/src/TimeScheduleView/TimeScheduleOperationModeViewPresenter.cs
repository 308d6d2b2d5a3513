/*
 * Edits operation-mode time schedules from the library that matches the view's input mode. The
 * view binds to that library's OperationModeScheduleLibrary. Reads convert the selected item's
 * schedule into an int grid, and writes convert a grid back and store it on the binding source's
 * current item inside an undo transaction.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
  using Gardavik.NuoGui.DomainModel.GeneralModel;
  using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
  using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;
  using Gardavik.NuoGui.Views.Library;

  public class TimeScheduleOperationModeViewPresenter : PresenterBase
  {
    public TimeScheduleOperationModeViewPresenter( ITimeScheduleOperationModeView view )
      : base( view )
    {
      view.SetSource( PresenterHelper.GetLibraryFromInputMode( view.ViewInputMode ).OperationModeScheduleLibrary );
    }

    /// <summary>
    /// Converts the selected library item's schedule data into the grid form the view edits.
    /// </summary>
    public int[,] GetScheduleDataArray()
    {
      return ControlsHelper.ScheduleDataToArray( GetLibraryItemData<DomainModel.GeneralModel.ScheduleData<OperationMode>>() );
    }

    /// <summary>
    /// The item written is whatever the view's binding source has as current, so the grid must come
    /// from that same item. The cast requires the view to derive from ViewBindableBase.
    /// </summary>
    public void SetScheduleData( int[,] values )
    {
      var libraryItem = (DomainModel.Aspects.LibraryItem<DomainModel.GeneralModel.ScheduleData<OperationMode>>)( (Views.Library.BaseClasses.ViewBindableBase)View ).ViewBindingSource.Current;

      using ( UndoRedoManager.Instance.Start( "Tijdschema wijzigen" ) )
      {
        libraryItem.Data = ControlsHelper.ArrayToScheduleDataOperationMode( values );
        UndoRedoManager.Instance.Commit();
      }
    }
  }
}
