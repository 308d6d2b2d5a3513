/*
 * Edits on/off (bool) time schedules from the state schedule library that matches the view's input
 * mode. Reads turn the selected item's schedule into an int grid. Writes convert a grid back to
 * bool schedule data on the binding source's current item inside a committed undo transaction.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
  using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;
  using Gardavik.NuoGui.Views.Library;

  public class TimeScheduleStateViewPresenter : PresenterBase
  {
    public TimeScheduleStateViewPresenter( ITimeScheduleStateView view )
      : base( view )
    {
      view.SetSource( PresenterHelper.GetLibraryFromInputMode( view.ViewInputMode ).StateScheduleLibrary );
    }

    public int[,] GetScheduleDataArray()
    {
      return ControlsHelper.ScheduleDataToArray( GetLibraryItemData<DomainModel.GeneralModel.ScheduleData<bool>>() );
    }

    /// <summary>
    /// The grid replaces the whole schedule of the current bool library item.
    /// </summary>
    public void SetScheduleData( int[,] values )
    {
      var libraryItem = (DomainModel.Aspects.LibraryItem<DomainModel.GeneralModel.ScheduleData<bool>>)( (Views.Library.BaseClasses.ViewBindableBase)View ).ViewBindingSource.Current;

      using ( UndoRedoManager.Instance.Start( "Tijdschema wijzigen" ) )
      {
        libraryItem.Data = ControlsHelper.ArrayToScheduleDataBool( values );
        UndoRedoManager.Instance.Commit();
      }
    }
  }
}
