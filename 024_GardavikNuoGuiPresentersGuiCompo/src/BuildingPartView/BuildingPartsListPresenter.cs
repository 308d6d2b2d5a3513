/*
 * Presenter for the building-parts list. InitView binds the view to the project's building parts,
 * creates the child grid presenter with two custom toolbar buttons, and subscribes to view and
 * aggregator events. It turns selection listeners on or off when the grid presenter asks, opens
 * the geometry support view on request, and colours each geometry face with its part's
 * construction colour. InitView may run only once. Dispose disposes the child grid presenter and
 * then detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.SaveReminder;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  /// <summary>
  /// This object renders the whole block list 
  /// </summary>
  public class BuildingPartsListPresenter : Presenter<IBuildingPartsListView>
  {
    /// <summary>
    /// Is the view initialized?
    /// </summary>
    private bool _isViewInitialized;

    /// <summary>
    /// Is the dispose method called?
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// The project model
    /// </summary>
    private readonly ProjectVersion _projectVersion;

    /// <summary>
    /// The event aggregator
    /// </summary>
    private readonly EventAggregator _eventAggregator;

    /// <summary>
    /// The undo-redo area
    /// </summary>
    private readonly UndoRedoArea _undoRedoArea;
    
    /// <summary>
    /// The building part grid presenter instance
    /// </summary>
    private BuildingPartsGridListPresenter _buildingPartGridPresenter;

    /// <summary>
    /// The change on selection command key
    /// </summary>
    private const string ChangeOnSelectionKey = "ChangeOnSelection";

    /// <summary>
    /// The reverse the construction of the building part command key
    /// </summary>
    private const string ReverseBuildingPartConstructionKey = "ReverseBuildingPartConstruction";

    
    public BuildingPartsListPresenter(IBuildingPartsListView view, ProjectVersion projectVersion, EventAggregator eventAggregator, UndoRedoArea undoRedoArea)
      : base(view)
    {
      _projectVersion = projectVersion;
      _eventAggregator = eventAggregator;
      _undoRedoArea = undoRedoArea;
    }

    protected override void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          // The null-conditional covers disposal before InitView has created the child.
          _buildingPartGridPresenter?.Dispose();
          UnsubscribeFromExternalEvents();
        }

        _disposed = true;
      }

      base.Dispose(disposing);
    }

    public override void InitView()
    {
      this.ValidateNonDisposedState();
      // A second call throws, so the child presenter and subscriptions are never created twice.
      if (_isViewInitialized)
        throw new InvalidOperationException("This object is already initialized.");

      _isViewInitialized = true;

      // The data source is set first. The grid presenter is created next, because the
      // subscriptions below reach View.BuildingPartGridView.
      View.SetBuildingPartDataSource(_projectVersion.BuildingParts);
      InitializeBuildingPartsGridPresenter();
      SubscribeToExternalEvents();
    }

    private void BuildingPartsListPresenterRequestSetConstructionColorForEveryFaceInGeometry(object sender, EventArgs e)
    {
      SetConstructionColorForEveryFaceInGeometry();
    }

    private void SubscribeToExternalEvents()
    {
      View.RequestSetConstructionColorForEveryFaceInGeometry += BuildingPartsListPresenterRequestSetConstructionColorForEveryFaceInGeometry;
      // The same colour request from the list view and from its grid view both lead to one
      // recolouring routine.
      View.BuildingPartGridView.RequestSetConstructionColorForEveryFaceInGeometry += BuildingPartsListPresenterRequestSetConstructionColorForEveryFaceInGeometry;

      // These events are published by the grid presenter around its bulk changes.
      _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Subscribe(this.HandleSelectionListenerChangeRequestEvent);
      _eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Subscribe(this.HandleShowGeometrySupportViewRequestEvent);
    }

    private void UnsubscribeFromExternalEvents()
    {
      View.RequestSetConstructionColorForEveryFaceInGeometry -= BuildingPartsListPresenterRequestSetConstructionColorForEveryFaceInGeometry;
      View.BuildingPartGridView.RequestSetConstructionColorForEveryFaceInGeometry -= BuildingPartsListPresenterRequestSetConstructionColorForEveryFaceInGeometry;

      _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Unsubscribe(this.HandleSelectionListenerChangeRequestEvent);
      _eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Unsubscribe(this.HandleShowGeometrySupportViewRequestEvent);
    }

    /// <summary>
    /// The BuildingPartsGridPresenter manage most of the building parts grid things. It is created with the view communication and presented to the building part list view.
    /// </summary>
    private void InitializeBuildingPartsGridPresenter()
    {
      // The arguments match the grid presenter's constructor: its view, the project version, the
      // aggregator and the undo-redo area.
      _buildingPartGridPresenter = CreateChild<BuildingPartsGridListPresenter>(View.BuildingPartGridView, _projectVersion, _eventAggregator, _undoRedoArea);
      _buildingPartGridPresenter.InitView();
      // The standard toolbar buttons are hidden, leaving only the two custom buttons added below.
      _buildingPartGridPresenter.StandardButtonVisible = StandardButton.None;

      // This button has no image; the reverse button below uses a bitmap from the resources.
      _buildingPartGridPresenter.CreateButtonToStandardToolbar(ChangeOnSelectionKey, BuildingPartsListPresenterResources.ChangeOnSelection, null, OnChangeOnSelectionRequested);
      _buildingPartGridPresenter.CreateButtonToStandardToolbar(ReverseBuildingPartConstructionKey, BuildingPartsListPresenterResources.ReverseBuildingPartConstruction, BuildingPartsListPresenterResources.Draw_rotate.ToBitmap(), OnReverseBuildingPartConstructionRequested);
    }

    private void OnChangeOnSelectionRequested()
    {
      // The guard from PostponedTimerGuard.Lock is held while the change dialog is shown and
      // released when the using block ends.
      using (PostponedTimerGuard.Lock(_eventAggregator.GetEvent<PostponedTimerRequestEvent>()))
      {
        View.ShowChangeOnSelection();
      }
    }

    private void OnReverseBuildingPartConstructionRequested()
    {
      _buildingPartGridPresenter.ReverseBuildingPartConstruction();
    }

    private void SetConstructionColorForEveryFaceInGeometry()
    {
      var faceColors = new Dictionary<GeometryPart, Color>();

      foreach (var bp in _projectVersion.BuildingParts)
      {
        // Parts with no actual construction for the current variant are left out of the map.
        var construction = bp.GetActualConstruction(_projectVersion.CurrentVariant);

        if (construction != null)
        {
          // The indexer overwrites existing entries, so if two parts share a face, the later
          // part's colour wins.
          faceColors[bp.Face] = construction.Colour;

          var mainFace = bp.Face as MainFace;

          // A main face that has a stitch also gets its part's construction colour.
          if (mainFace?.Stitch != null)
            faceColors[mainFace.Stitch] = construction.Colour;
        }
      }

      View.SetFaceColors(faceColors);
    }

    private void HandleSelectionListenerChangeRequestEvent(bool turnedOn)
    {
      // Turning listeners on also pushes the current selection to the geometry. Turning them off
      // only removes the listeners.
      if (turnedOn)
      {
        View.AddSelectionListeners();
        View.SetSelectedFacesInGeometry();
      }
      else
      {
        View.RemoveSelectionListeners();
      }
    }

    private void HandleShowGeometrySupportViewRequestEvent(object obj)
    {
      View.ShowGeometrySupportView();
    }
  }
}
