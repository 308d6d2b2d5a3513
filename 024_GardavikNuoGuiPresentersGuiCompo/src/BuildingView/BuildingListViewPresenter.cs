/*
 * Presents the current project version's building list. It adds, copies and deletes buildings as
 * single undoable steps and decides which columns and template choices are shown. The constructor
 * binds the view to the Buildings collection and to the building control and requirements
 * templates for project-simulation input. Init hooks the view's update request and the
 * aggregator's geometry-support request, then fills the template combo box; DeInit removes both
 * hooks before the base DeInit. Column and template visibility come from which calculation modules
 * are licensed and active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library;
using NDomainObject = Gardavik.NuoGui.DomainModel.Components.NamedDomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingView
{
  public class BuildingListViewPresenter
    : PresenterBase
  {

    private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(BuildingListViewPresenter));

    private readonly IBuildingListView _view;
    private readonly EventAggregator _eventAggregator;
    private readonly UndoRedoArea _undoRedoArea;

    public BuildingListViewPresenter(
      IBuildingListView view,
      IProjectManager projectManager,
      EventAggregator eventAggregator,
      PluginModuleInfoContainer moduleInfoContainer,
      LicenseProvider licenseProvider,
      ModuleHostProvider moduleHostProvider,
      UndoRedoArea undoRedoArea)
      : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
    {
      _view = view;
      _eventAggregator = eventAggregator;
      _undoRedoArea = undoRedoArea;

      // The collection is captured once, at construction. Later adds and deletes go to this same
      // collection.
      Buildings = ProjectManager.CurrentProjectVersion.Buildings;

      var buildingTemplates = PresenterHelper.GetTemplateFromInputMode(ComponentInputModeType.ProjectSimulation);

      _view.SetSource(Buildings);
      // An empty data member binds the BindingSource to the template list itself rather than to
      // one of its properties.
      _view.BindingSourceBuildingControl = new BindingSource(buildingTemplates.BuildingControlTemplates, string.Empty);
      _view.BindingSourceBuildingRequirements =
        new BindingSource(buildingTemplates.BuildingRequirementsTemplates, string.Empty);
    }

    

    public override void Init()
    {
      base.Init();
      // Subscription comes before the combo box is filled, after base initialisation has run.
      SubscribeToExternalEvents();
      SetTemplateComboBox();
    }

    public override void DeInit()
    {
      // Handlers are removed before base.DeInit runs, the reverse of Init.
      UnsubscribeFromOnExternalEvents();
      base.DeInit();
    }

    private void SubscribeToExternalEvents()
    {
      _view.UserControlUpdateRequested += ViewOnUserControlUpdateRequested;
      _eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Subscribe(HandleShowGeometrySupportViewRequestEvent);
    }

    private void UnsubscribeFromOnExternalEvents()
    {
      if (_view != null)
      {
        _view.UserControlUpdateRequested -= ViewOnUserControlUpdateRequested;
      }

      // The null-conditional call lets DeInit finish even when no aggregator was supplied.
      _eventAggregator?.GetEvent<ShowGeometrySupportViewRequestEvent>().Unsubscribe(HandleShowGeometrySupportViewRequestEvent);
    }
    public IAssociationCollection<Building> Buildings { get; }

    public void NewBuilding()
    {
      // Naming, templates and the add are recorded as one undo step, with the text
      // Resources.AddNewBuilding.
      using (_undoRedoArea.Start(Resources.AddNewBuilding))
      {
        var building = new Building();
        // The name is assigned and the templates applied before the building joins the collection.
        building.SetNumberedName(ProjectManager.CurrentProjectVersion.Buildings);

        SetDefaultTemplates(building);

        Buildings.Add(building);

        _undoRedoArea.Commit();
      }
    }

    private void SetDefaultTemplates(Building building)
    {      
      ProjectManager.CurrentProjectVersion.SetDefaultTemplates(building);
    }

    public Building CopyBuilding(Building building)
    {
      Building newBuilding;
      using (_undoRedoArea.Start(Resources.CloneBuilding))
      {
        // The clone is added and committed in its own undo step, and then returned to the caller.
        newBuilding = (Building)building.CloneWithNameSuffix();
        Buildings.Add(newBuilding);
        _undoRedoArea.Commit();
      }
      return newBuilding;
    }


    public void DeleteBuildings(List<Building> selectedBuildings)
    {
      using (_undoRedoArea.Start(Resources.DeleteBuildings))
      {
        // At least one remaining building must stay used in calculations. If only B of buildings
        // A, B and C is used, deleting B leaves A and C unused, so the user is notified, the step
        // is rolled back and nothing is deleted. Selecting every building leaves an empty set,
        // where All is true, so that is refused too.
        if (Buildings.Except(selectedBuildings).All(x => !x.UseInCalculations))
        {
          Logger.NotifyUser(ErrorKey.AtLeastOneBuildingShouldBeUsedInCalculations);
          _undoRedoArea.Rollback();
          return;
        }
        // Obtained through the overridable factory below, so a subclass can supply a different
        // deleter.
        var deleter = CreateObjectWithContainersDeleter(Buildings);
        deleter.DeleteObjects(selectedBuildings);
        _undoRedoArea.Commit();
      }
    }

    /// <summary>
    /// The deleter asks the user through the view's ChooseAlternative and accepts every building
    /// (the predicate always returns true). It labels items with the type names of Building and
    /// Room.
    /// </summary>
    internal virtual ObjectWithContainersDeleter<Building, Room> CreateObjectWithContainersDeleter(
      IAssociationCollection<Building> buildings) =>
      new ObjectWithContainersDeleter<Building, Room>(
        _view.ChooseAlternative,
        buildings,
        _ => true,
        NDomainObject.GetTypeName(typeof(Building)),
        NDomainObject.GetTypeName(typeof(Room)));

    private void HandleShowGeometrySupportViewRequestEvent(object obj)
    {
      _view.ShowGeometrySupportView();
    }

    private void ViewOnUserControlUpdateRequested(object sender, EventArgs eventArgs)
    {
      // The same flags drive SetTemplateComboBox as they are. Here each one is passed negated to
      // SetColumnVisibility.
      var listKeysVisibilityDictionary = GetListKeysVisibility();
      foreach (var keyValuePair in listKeysVisibilityDictionary)
      {
        _view.SetColumnVisibility(keyValuePair.Key, !keyValuePair.Value);
      }
    }

    private IDictionary<string, bool> GetListKeysVisibility()
    {
      // Example: with only Cooling active, all three keys are true. With only HeatLoss active and
      // the settings not exposed, Control is false. With no module active but the cooling and
      // ventilation settings exposed, only Control is true. UseInCalculations and Requirements
      // always share the same value.
      var heatLossModuleIsLicensedAndUsed = ModuleIsLicensedAndUsed(CalculationModuleType.HeatLoss);
      var coolingModuleIsLicensedAndUsed = ModuleIsLicensedAndUsed(CalculationModuleType.Cooling);
      var energyModuleIsLicensedAndUsed = ModuleIsLicensedAndUsed(CalculationModuleType.Energy);
      var buildingCoolingAndVentilationSettingsExposed = ExposedDataIsUsed(ExposedDataType.CoolingAndVentilationSettings);
      var anyCalculationModuleTypeUsesBuilding = heatLossModuleIsLicensedAndUsed || coolingModuleIsLicensedAndUsed ||
                                                 energyModuleIsLicensedAndUsed;
      return new Dictionary<string, bool>
      {
        {
          "UseInCalculations",
          energyModuleIsLicensedAndUsed || coolingModuleIsLicensedAndUsed || heatLossModuleIsLicensedAndUsed
        },
        {
          "Control",
          coolingModuleIsLicensedAndUsed || energyModuleIsLicensedAndUsed || buildingCoolingAndVentilationSettingsExposed
        },
        {
          "Requirements", anyCalculationModuleTypeUsesBuilding
        }
      };
    }

    private void SetTemplateComboBox()
    {
      // Evaluated only during Init. Module changes afterwards reach the view only through the
      // column-visibility handler.
      var listKeysVisibilityDictionary = GetListKeysVisibility();
      _view.SetTemplateComboBox(listKeysVisibilityDictionary);
    }
  }
}
