/*
 * Presents room requirements either for one room or for a template library, chosen by the view's
 * input mode. In Room mode the view binds first to the aspect type and later, through SetObject,
 * to the room's own requirements; any other mode binds to that mode's template list. The schedule
 * methods read the requirements schedule from the current object, whether aspect or template item,
 * and write it back inside an undo transaction. Module queries return fixed values in Laboratory
 * mode or when no project is open.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomRequirementsView
{
  using System;
  using System.Windows.Forms;

  using Gardavik.NuoGui.DomainModel.Aspects;
  using Gardavik.NuoGui.DomainModel.Library.Attributes;
  using Gardavik.NuoGui.DomainModel.Library.DomainObject;
  using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
  using Gardavik.NuoGui.DomainModel.ProjectModel;
  using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
  using Gardavik.NuoGui.Presenters.Library;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;
  using Gardavik.NuoGui.Views.Library;

  public class RoomRequirementsViewPresenter : PresenterTemplateBase
  {
    public RoomRequirementsViewPresenter( IRoomRequirementsView view )
      : base( view )
    {
      // Room mode binds only the aspect type here; the room's data arrives later through
      // SetObject.
      if ( view.ViewInputMode == ComponentInputModeType.Room )
      {
        view.SetSource( typeof( Aspect<RoomRequirementsData> ) );
      }
      else
      {
        view.SetSource( GetTemplateList( false ) );
      }
      
      // Room mode maps to the project library for schedules, and every other mode uses its own
      // library. For example, Laboratory mode reads the Laboratory library's state schedules.
      var libraryToUse = view.ViewInputMode == ComponentInputModeType.Room ? ComponentInputModeType.Project : view.ViewInputMode;
      var library = PresenterHelper.GetLibraryFromInputMode( libraryToUse );
      view.BindingSourcesScheduleData = new BindingSource( library.StateScheduleLibrary, "" );
    }

    /// <summary>
    /// Returns the project's room requirements templates when forceProjectLibrary is true,
    /// otherwise those of the view's own input mode.
    /// </summary>
    private object GetTemplateList( bool forceProjectLibrary )
    {
      return PresenterHelper.GetTemplateFromInputMode( forceProjectLibrary ? ComponentInputModeType.Project : ( (IViewComponentBase)View ).ViewInputMode ).RoomRequirementsTemplates;
    }

    /// <summary>
    /// Laboratory mode counts every module as used. Otherwise the project settings decide, and with
    /// no project open the result is None.
    /// </summary>
    public CalculationModuleType UsedModules( ComponentInputModeType inputMode )
    {
      if ( inputMode == ComponentInputModeType.Laboratory )
      {
        return CalculationModuleType.All;
      }

      return ProjectManager.CurrentProjectVersion == null ? CalculationModuleType.None : ProjectManager.CurrentProjectVersion.Settings.UsedModules;
    }

    /// <summary>
    /// Works like UsedModules but for highlighting, except that Laboratory mode highlights nothing.
    /// </summary>
    public CalculationModuleType HighLightedModules( ComponentInputModeType inputMode )
    {
      if ( inputMode == ComponentInputModeType.Laboratory )
      {
        return CalculationModuleType.None;
      }

      return ProjectManager.CurrentProjectVersion == null ? CalculationModuleType.None : ProjectManager.CurrentProjectVersion.Settings.HighLightedModules;
    }

    public CalculationModuleType LicensedModules()
    {
      return ProjectManager.LicensedModules;
    }

    /// <summary>
    /// Only a Room is accepted; any other object, or null, throws after the base call. On success
    /// the view rebinds to that room's requirements.
    /// </summary>
    public override void SetObject( DomainObject domainObject )
    {
      base.SetObject( domainObject );

      var room = domainObject as Room;
      if ( room == null )
      {
        throw new Exception( "domainObject should be of type 'Room'!" );
      }

      ( (IViewBindableBase)View ).SetSource( room.RoomRequirements );
    }

    /// <summary>
    /// The public override always returns the project's templates, whatever mode the view is in.
    /// </summary>
    public override sealed object GetTemplateList()
    {
      return GetTemplateList( true );
    }

    /// <summary>
    /// An IAspect current object is read through ActualData, and anything else is cast to a
    /// template item. The result is true only when both the requirements and their schedule are
    /// set.
    /// </summary>
    public bool ScheduleIsValid()
    {
      var data = CurrentObject is IAspect ? ( (Aspect<RoomRequirementsData>)CurrentObject ).ActualData : ( (TemplateItem<RoomRequirementsData>)CurrentObject ).Data;
      return data.Requirements != null && data.Requirements.RequirementsSchedule != null;
    }

    /// <summary>
    /// Uses the same aspect-or-template lookup, but reads the schedule without a null check, so
    /// callers should confirm ScheduleIsValid first.
    /// </summary>
    public int[,] GetScheduleDataArray()
    {
      var data = CurrentObject is IAspect ? ( (Aspect<RoomRequirementsData>)CurrentObject ).ActualData : ( (TemplateItem<RoomRequirementsData>)CurrentObject ).Data;
      return ControlsHelper.ScheduleDataToArray( data.Requirements.RequirementsSchedule.Data );
    }

    /// <summary>
    /// Does nothing when there is no current object. Otherwise it casts the current object to a
    /// template item and writes the converted grid inside an undo transaction that is committed
    /// before disposal.
    /// </summary>
    public void SetScheduleData( int[,] values )
    {
      if ( CurrentObject == null )
      {
        return;
      }

      using ( UndoRedoManager.Instance.Start( "Tijdschema wijzigen" ) )
      {
        ( (TemplateItem<RoomRequirementsData>)CurrentObject ).Data.Requirements.RequirementsSchedule.Data = ControlsHelper.ArrayToScheduleDataBool( values );
        UndoRedoManager.Instance.Commit();
      }
    }

    /// <summary>
    /// Delegates to the current room and casts its result to double, so CurrentRoom must be set.
    /// </summary>
    public double GetDesignTemperature( CalculationModuleType moduleType, SeasonType seasonType, TimeOfDayType timeOfDayType )
    {
      return (double)CurrentRoom.GetDesignTemperature( moduleType, seasonType, timeOfDayType );
    }

    /// <summary>
    /// True only when the reheat operation mode is ProportionalWithLimiter and the reheat type is
    /// not Unspecified; ProportionalWithLimiter with an Unspecified type gives false.
    /// </summary>
    public bool HasWizard
    {
      get
      {
        var data = GetAspectData<RoomRequirementsData>();
        return data.Conditions.Reheat.OperationMode == ReheatOperationMode.ProportionalWithLimiter && data.Conditions.Reheat.Type != ReheatType.Unspecified;
      }
    }
  }
}
