/*
 * Edits fraction time schedules from the library that matches the view's input mode. Reads turn
 * the selected item's schedule into an int grid for the view. Writes convert a grid back to
 * fraction schedule data and assign it to the binding source's current item inside a committed
 * undo transaction.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
  using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
  using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;
  using Gardavik.NuoGui.Views.Library;

  public class TimeSchedulePercentageViewPresenter : PresenterBase
  {
    public TimeSchedulePercentageViewPresenter( ITimeSchedulePercentageView view )
      : base( view )
    {
      view.SetSource( PresenterHelper.GetLibraryFromInputMode( view.ViewInputMode ).FractionScheduleLibrary );
    }

    public int[,] GetScheduleDataArray()
    {
      return ControlsHelper.ScheduleDataToArray( GetLibraryItemData<DomainModel.GeneralModel.ScheduleData<Fraction>>() );
    }

    /// <summary>
    /// The current item must be a fraction schedule library item on a ViewBindableBase view;
    /// otherwise the casts throw.
    /// </summary>
    public void SetScheduleData( int[,] values )
    {
      var libraryItem = (DomainModel.Aspects.LibraryItem<DomainModel.GeneralModel.ScheduleData<Fraction>>)( (Views.Library.BaseClasses.ViewBindableBase)View ).ViewBindingSource.Current;

      using ( UndoRedoManager.Instance.Start( "Tijdschema wijzigen" ) )
      {
        libraryItem.Data = ControlsHelper.ArrayToScheduleDataFraction( values );
        UndoRedoManager.Instance.Commit();
      }
    }
  }
}
