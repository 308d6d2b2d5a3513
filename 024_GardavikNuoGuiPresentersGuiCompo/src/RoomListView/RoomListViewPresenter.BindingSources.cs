/*
 * Wires a room list view to the current project version. The constructor binds the project's rooms
 * as the view's source and gives each lookup column its own BindingSource over the project
 * templates, buildings or EpgSpaces. Two query methods report the modules the project uses and the
 * licensed modules.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomlistView
{
  using System.Windows.Forms;

  using Gardavik.NuoGui.Presenters.Library;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;

  public class RoomListViewPresenter : PresenterBase
  {
    public RoomListViewPresenter( IRoomListView view )
      : base( view )
    {
      // Project mode is fixed here, so the lookup lists always come from the project's templates.
      // A current project version must exist, because the constructor reads it without a null
      // check.
      var template = PresenterHelper.GetTemplateFromInputMode( ComponentInputModeType.Project );
      view.SetSource( ProjectManager.CurrentProjectVersion.Rooms );
      // An empty data member binds each BindingSource to the list itself. Separate instances keep
      // a separate current position per lookup column.
      view.BindingSourceRoomOrganisation = new BindingSource( template.OrganisationTemplates, "" );
      view.BindingSourceRoomVentilation = new BindingSource( template.VentilationTemplates, "" );
      view.BindingSourceRoomEmission = new BindingSource( template.EmissionTemplates, "" );
      view.BindingSourceRoomEmissionDhw = new BindingSource( template.EmissionDhwTemplates, "" );
      view.BindingSourceRoomArchitectural = new BindingSource( template.ArchitecturalTemplates, "" );
      view.BindingSourceRoomRoomRequirements = new BindingSource( template.RoomRequirementsTemplates, "" );
      view.BindingSourceBuilding = new BindingSource( ProjectManager.CurrentProjectVersion.Buildings, "" );
      view.BindingSourceEpgSpace = new BindingSource( ProjectManager.CurrentProjectVersion.EpgSpaces, "" );
    }

    /// <summary>
    /// Reads the current project's settings, so it needs an open project version.
    /// </summary>
    public DomainModel.Library.Attributes.CalculationModuleType UsedModules()
    {
      return ProjectManager.CurrentProjectVersion.Settings.UsedModules;
    }

    public DomainModel.Library.Attributes.CalculationModuleType LicensedModules()
    {
      return ProjectManager.LicensedModules;
    }
  }
}
