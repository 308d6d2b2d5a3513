/*
 * Presenter for the building-part grid that applies construction, other-side (boundary condition)
 * and load-bearing changes from the event aggregator to the parts selected in the view. It also
 * removes selected parts and reverses their constructions on request. Each bulk change runs as one
 * undo-redo command, so a single undo restores every affected part. The aggregator handlers
 * publish a selection-listener "off" event before writing and "on" after refreshing rows, so the
 * list presenter stops reacting to selection while rows change. InitView must run before any
 * handler fires, because it is what subscribes them, and Dispose removes those subscriptions.
 */
using System;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public class BuildingPartsGridListPresenter : GridListPresenterBase<BuildingPart>
  {
    private readonly ProjectVersion _projectVersion;
    private readonly EventAggregator _eventAggregator;
    /// <summary>
    /// May be null; in that case the CommandStart and CommandDone subscriptions are skipped.
    /// </summary>
    private readonly  UndoRedoArea _undoRedoArea;

    /// <summary>
    /// Makes the unsubscribe step run once, even if Dispose is called more than once.
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// The undo-redo manager might poses a problem in the following case:
    /// A change of property X causes the plugin to do this:
    /// 1. Discard the current property X changes and set property Y
    /// 2. Execute the commands in a command group   and finalize it (end of do method)
    /// 3. Start a new one and set property X
    /// The mvp framework uses the undo-redo manager as well to register the changes and this is the problem.
    /// With the steps above
    /// 1. The changes from X and Y are discarded
    /// 2. The command start/done signals are emitted. The view listeners listen to these events and reinitialized the rows
    /// 3. The change of X (step #3) is handled by the mvp framework as if it was an undo-redo command and this is undesired.
    /// This recursion protection will be used to detect and block these unwanted commands
    /// </summary>
    private bool _undoRedoRecursionProtection;

    /// <summary>
    /// A typed view reference
    /// </summary>
    private IBuildingPartsGridListView View
    {
      // Narrows base.View to the grid view interface that the constructor accepts.
      get { return (IBuildingPartsGridListView) base.View; }
    }

    public BuildingPartsGridListPresenter(IBuildingPartsGridListView view, ProjectVersion projectVersion, EventAggregator eventAggregator, UndoRedoArea undoRedoArea) 
      : base(view)
    {
      _projectVersion = projectVersion;
      _eventAggregator = eventAggregator;
      _undoRedoArea = undoRedoArea;
    }

    public override void InitView()
    {
      base.InitView();
      // The construction library is handed to the view before any event can reach the handlers
      // below.
      this.View.SetConstructionLibraryDataSource(_projectVersion.Libraries.ConstructionLibrary);

      // Until this runs, none of the aggregator, view or undo-redo handlers in this class receive
      // events.
      SubscribeToExternalEvents();
    }

    protected override void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          // Only on the explicit disposing path are the handlers detached from the view, the
          // aggregator and the undo-redo area.
          UnsubscribeFromExternalEvents();
        }

        _disposed = true;
      }

      // The base class is disposed on every call, whatever the local flag says.
      base.Dispose(disposing);
    }

    private void SubscribeToExternalEvents()
    {
      _eventAggregator.GetEvent<LoadBearingChangeRequestEvent>().Subscribe(HandleLoadBearingChangeRequestEvent);
      _eventAggregator.GetEvent<OtherSideChangeRequestEvent>().Subscribe(HandleOtherSideChangeRequestEvent);
      _eventAggregator.GetEvent<ConstructionChangeRequestEvent>().Subscribe(HandleConstructionChangeRequestEvent);
      // A removal request from the view is handled locally, not through the aggregator.
      View.RequestRemoveSelected += ViewOnRequestRemoveSelected;

      if (_undoRedoArea != null)
      {
        _undoRedoArea.CommandStart += HandleUndoRedoStartEvent;
        _undoRedoArea.CommandDone  += HandleUndoRedoDoneEvent;
      }
    }


    private void UnsubscribeFromExternalEvents()
    {
      if (View != null)
      {
        View.RequestRemoveSelected -= ViewOnRequestRemoveSelected;
      }

      if (_eventAggregator != null)
      {
        _eventAggregator.GetEvent<LoadBearingChangeRequestEvent>().Unsubscribe(HandleLoadBearingChangeRequestEvent);
        _eventAggregator.GetEvent<OtherSideChangeRequestEvent>().Unsubscribe(HandleOtherSideChangeRequestEvent);
        _eventAggregator.GetEvent<ConstructionChangeRequestEvent>().Unsubscribe(HandleConstructionChangeRequestEvent);
      }

      if (_undoRedoArea != null)
      {
        _undoRedoArea.CommandStart -= HandleUndoRedoStartEvent;
        _undoRedoArea.CommandDone  -= HandleUndoRedoDoneEvent;
      }
    }

    /// <summary>
    /// Only the first CommandStart while the flag is clear blocks row updates. Further starts are
    /// ignored, so exactly one BlockRowUpdates(true) pairs with the BlockRowUpdates(false) in the
    /// done handler.
    /// </summary>
    private void HandleUndoRedoStartEvent(object sender, CommandStartEventArgs e)
    {
      if (!_undoRedoRecursionProtection)
      {
        _undoRedoRecursionProtection = true;
        View.BlockRowUpdates(true);
      }
    }

    private void HandleUndoRedoDoneEvent(object sender, CommandDoneEventArgs e)
    {
      // A CommandDone with no matching recorded start does nothing.
      if (_undoRedoRecursionProtection)
      {
        // Row updates are unblocked first so that ReInitializeRows below can refresh the grid.
        View.BlockRowUpdates(false);

        // Row reinitialization runs inside an invisible command. The flag is still set when this
        // command starts, so a CommandStart raised here is ignored. It is cleared before Commit,
        // so a CommandDone raised by the commit is ignored too, and neither event re-enters this
        // logic.
        using (_undoRedoArea.StartInvisible("_updates_from_complex_geometry_properties_"))
        {
          _undoRedoRecursionProtection = false;
          View.ReInitializeRows();
          _undoRedoArea.Commit();
        }
      }
    }

    private void ViewOnRequestRemoveSelected(object sender, EventArgs e)
    {
      // Only parts whose face is a ChildFace can be removed. Any other selected parts are silently
      // dropped from the list.
      var selectedItems = this.View.GetSelectedItems()
                              .Where(x => x.Face is ChildFace)
                              .ToList();

      // With nothing removable selected, no undo-redo command is opened.
      if (selectedItems.Any())
      {
          // The count is formatted into the command name. For example, three selected child-face
          // parts produce the description built from RemoveBuildingPartsFormat with 3.
          var description = string.Format(CultureInfo.CurrentCulture, BuildingPartsGridListPresenterResources.RemoveBuildingPartsFormat, selectedItems.Count);
          using (_undoRedoArea.Start(description))
          {
              foreach (var selectedItem in selectedItems)
              {
                  // Every face is cleared inside the same command, so one undo brings all of them
                  // back.
                  selectedItem.Face.Clear();
              }
          
              _undoRedoArea.Commit();
          }
      }
    }

    private void HandleConstructionChangeRequestEvent(Construction constructionData)
    {
      // Tells the list presenter to remove its selection listeners while parts change. They are
      // added back at the end of the method.
      _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Publish(false);

      var bp = this.View.GetSelectedItems();
      // Recorded through the UndoRedoManager singleton as one command covering all selected parts.
      using (UndoRedoManager.Instance.Start(BuildingPartsGridListPresenterResources.ChangeConstructionBuildingparts))
      {
        foreach (var buildingPart in bp)
        {
          // A null construction sets HasConstruction to false and clears Construction. Any other
          // value sets it to true and assigns the construction.
          buildingPart.HasConstruction = constructionData != null;
          buildingPart.Construction = constructionData;
        }

        UndoRedoManager.Instance.Commit();
      }

      // Rows are rebuilt only after the command has been committed.
      this.View.ReInitializeRows();
      _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Publish(true);
     }

    private void HandleOtherSideChangeRequestEvent(OtherSideData otherSideData)
    {
      _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Publish(false);

      // Copied into a list so the active item can be added when nothing is selected.
      var bp = this.View.GetSelectedItems().ToList();

      // Fallback: with an empty selection but an active row, the change goes to that single part.
      // With neither, the loop below does nothing.
      if (!bp.Any() && this.View.GetActiveItem() != null)
      {
        bp.Add(this.View.GetActiveItem());
      }

      using (UndoRedoManager.Instance.Start(BuildingPartsGridListPresenterResources.ChangeOtherSideBuildingparts))
      {
        foreach (var buildingPart in bp)
        {
          // Values are copied member by member into each part's existing BoundaryConditions
          // object, so the parts never share the source instance.
          BoundaryConditions boundaryConditions = otherSideData.BoundaryConditions;

          buildingPart.BoundaryConditions.Type = boundaryConditions.Type;
          // The flag comes from otherSideData itself, not from its BoundaryConditions.
          buildingPart.HasBoundaryConditions   = otherSideData.HasBoundaryConditions;

          //adjacent unheated
          buildingPart.BoundaryConditions.AdjacentBuildingType           = boundaryConditions.AdjacentBuildingType;
          buildingPart.BoundaryConditions.AdjacentBuildingFunction       = boundaryConditions.AdjacentBuildingFunction;
          buildingPart.BoundaryConditions.NumberOfAdjacentDwellings      = boundaryConditions.NumberOfAdjacentDwellings;
          buildingPart.BoundaryConditions.NumberOfAdjacentBuildings      = boundaryConditions.NumberOfAdjacentBuildings;
          buildingPart.BoundaryConditions.AdjacentYearOfConstruction     = boundaryConditions.AdjacentYearOfConstruction;
          buildingPart.BoundaryConditions.AdjacentAverageRcBuilding      = boundaryConditions.AdjacentAverageRcBuilding;
          buildingPart.BoundaryConditions.AdjacentUnheatedSpaceType      = boundaryConditions.AdjacentUnheatedSpaceType;

          //crawl space
          buildingPart.BoundaryConditions.CrawlSpaceHeight              = boundaryConditions.CrawlSpaceHeight;
          buildingPart.BoundaryConditions.WallThicknessAgainstGround    = boundaryConditions.WallThicknessAgainstGround;
          buildingPart.BoundaryConditions.WallRcAgainstGround           = boundaryConditions.WallRcAgainstGround;
          buildingPart.BoundaryConditions.FloorCrawlSpaceType           = boundaryConditions.FloorCrawlSpaceType;
          buildingPart.BoundaryConditions.CrawlSpaceVentilationRateType = boundaryConditions.CrawlSpaceVentilationRateType;
          buildingPart.BoundaryConditions.RcFloorCrawlSpace             = boundaryConditions.RcFloorCrawlSpace;
          buildingPart.BoundaryConditions.IsCrawlSpacePartlyAboveGround = boundaryConditions.IsCrawlSpacePartlyAboveGround;
          buildingPart.BoundaryConditions.HeightAboveGroundLevel        = boundaryConditions.HeightAboveGroundLevel;
          buildingPart.BoundaryConditions.RcAboveGroundLevel            = boundaryConditions.RcAboveGroundLevel;
          buildingPart.BoundaryConditions.SpecificVentilationOpeningsArea = boundaryConditions.SpecificVentilationOpeningsArea;
          // The nested ground-conduction and summer/winter temperature objects are also copied
          // field by field. They must be non-null on both the source and the target part.
          buildingPart.BoundaryConditions.GroundHeatConduction.Type = boundaryConditions.GroundHeatConduction.Type;
          // ReSharper disable once PossibleNullReferenceException
          buildingPart.BoundaryConditions.GroundHeatConduction.GroundWaterLevel = boundaryConditions.GroundHeatConduction.GroundWaterLevel;
          buildingPart.BoundaryConditions.GroundHeatConduction.EquivalentUFloorOnGround = boundaryConditions.GroundHeatConduction.EquivalentUFloorOnGround;
          buildingPart.BoundaryConditions.GroundHeatConduction.GroundHeatConductivity = boundaryConditions.GroundHeatConduction.GroundHeatConductivity;
          buildingPart.BoundaryConditions.GroundHeatConduction.GroundTemperature = boundaryConditions.GroundHeatConduction.GroundTemperature;
          buildingPart.BoundaryConditions.BoundaryTemperaturesSummer.TemperatureDay   = boundaryConditions.BoundaryTemperaturesSummer.TemperatureDay;
          buildingPart.BoundaryConditions.BoundaryTemperaturesSummer.TemperatureNight = boundaryConditions.BoundaryTemperaturesSummer.TemperatureNight;
          buildingPart.BoundaryConditions.BoundaryTemperaturesWinter.TemperatureDay   = boundaryConditions.BoundaryTemperaturesWinter.TemperatureDay;
          buildingPart.BoundaryConditions.BoundaryTemperaturesWinter.TemperatureNight = boundaryConditions.BoundaryTemperaturesWinter.TemperatureNight;
        }

        UndoRedoManager.Instance.Commit();
      }
      
      View.ReInitializeRows();
      _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Publish(true);
    }

    private void HandleLoadBearingChangeRequestEvent(LoadBearingData eventData)
    {
      _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Publish(false);

      var selectedBps = View.GetSelectedItems().ToList();

      using (UndoRedoManager.Instance.Start(BuildingPartsGridListPresenterResources.ChangeOtherSideBuildingparts))
      {
        // Only parts for which IsLoadBearingRelevant returns true for the current variant are
        // changed. Other selected parts keep their values.
        foreach (var selectedBuildingPart in selectedBps.Where(selectedBuildingPart => selectedBuildingPart.IsLoadBearingRelevant(_projectVersion.CurrentVariant)))
        {
          // The override flag is always written. LoadBearing is written only when the override is
          // on, so turning the override off leaves the part's previous LoadBearing value in place.
          selectedBuildingPart.IsLoadBearingOverridden = eventData.OverrideLoadBearing;

          if (eventData.OverrideLoadBearing)
          {
            selectedBuildingPart.LoadBearing = eventData.LoadBearing;
          }
        }

        UndoRedoManager.Instance.Commit();
      }

      View.ReInitializeRows();
      _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Publish(true);
    }

    /// <summary>
    /// Public entry point that the list presenter's toolbar button calls.
    /// </summary>
    public void ReverseBuildingPartConstruction()
    {
      // Envelope parts are never reversed.
      var selectedItems = this.View.GetSelectedItems()
        .Where(x => !x.IsEnvelopePart)
        .ToList();

      // If every selected part is an envelope part, nothing is recorded.
      if (selectedItems.Any())
      { 
        var description = string.Format(CultureInfo.CurrentCulture, BuildingPartsGridListPresenterResources.TurnBuildingPartsFormat, selectedItems.Count);
        using (_undoRedoArea.Start(description))
        {
          foreach (var selectedItem in selectedItems)
          {
              // Each part is reversed inside one command, so a single undo restores them all.
              selectedItem.ReverseConstruction();
          }
          
          _undoRedoArea.Commit();
        }
      }
    }
  }
}
