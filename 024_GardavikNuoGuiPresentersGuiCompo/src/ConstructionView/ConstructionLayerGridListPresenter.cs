/*
 * Presents the ordered layers of a construction in a grid and turns the view's new, copy and
 * delete requests and its up and down toolbar buttons into edits of the view's layer list and of
 * the layers' SortNumber values. Each edit runs inside a step opened on the shared UndoRedoArea.
 * That step is committed, or rolled back when a move changes nothing, and the grid is then told to
 * redraw. InitView must run first: it sets the material choices, wires the view and undo events
 * and adds the two move buttons. Dispose removes those event handlers again.
 */
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library;
using System;
using System.Linq;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView
{
  public class ConstructionLayerGridListPresenter : GridListPresenterBase<ConstructionLayer>
  {
    #region Fields

    /// <summary>
    /// These keys identify the two move buttons that InitView adds to the standard toolbar.
    /// </summary>
    private const string ConstructionLayerDownKey = "ConstructionLayerDown";

    private const string ConstructionLayerUpKey = "ConstructionLayerUp";

    private readonly IProjectManager _projectManager;

    private readonly UndoRedoArea _undoRedoArea;

    private bool _disposed;

    #endregion

    #region Constructors

    public ConstructionLayerGridListPresenter(IConstructionLayerGridListView view, IProjectManager projectManager, UndoRedoArea undoRedoArea) : base(view)
    {
      _projectManager = projectManager;
      _undoRedoArea = undoRedoArea;
    }

    #endregion

    #region Properties

    public new IConstructionLayerGridListView View => (IConstructionLayerGridListView)base.View;

    /// <summary>
    /// Central input mode reads materials from the central library, and every other mode reads the
    /// current project version's library. The mode is read again at each use, both for the grid's
    /// material choices and for a new layer's default material.
    /// </summary>
    IAssociationCollection<Material> Materials => View.ComponentInputModeType != ComponentInputModeType.Central ? _projectManager.CurrentProjectVersion.Libraries.MaterialLibrary : _projectManager.CentralLibrary.Libraries.MaterialLibrary;

    #endregion

    #region Public methods

    public override void InitView()
    {
      base.InitView();
      // New, Copy and Delete are shown and marked as handled externally; the view's matching
      // request events are handled by this class's handlers, wired in SubscribeToExternalEvents.
      base.StandardButtonVisible = StandardButton.New | StandardButton.Copy | StandardButton.Delete;
      base.StandardButtonHandlingExternally = StandardButton.New | StandardButton.Copy | StandardButton.Delete;
      View.SetMaterialLibraryItems(Materials);
      SubscribeToExternalEvents();
      base.CreateButtonToStandardToolbar(ConstructionLayerUpKey, ConstructionLayerGridListPresenterResources.ConstructionLayerUp, ConstructionLayerGridListPresenterResources.Arrow_up.ToBitmap(), OnConstructionLayerUpRequested);
      base.CreateButtonToStandardToolbar(ConstructionLayerDownKey, ConstructionLayerGridListPresenterResources.ConstrcutionLayerDown, ConstructionLayerGridListPresenterResources.Arrow_Down.ToBitmap(), OnConstructionLayerDownRequested);
    }

    protected override void Dispose(bool disposing)
    {
      // _disposed makes repeated Dispose calls unsubscribe only once, while base.Dispose still
      // runs on every call.
      if (!_disposed)
      {
        if (disposing)
        {
          UnsubscribeFromExternalEvents();
        }
        _disposed = true;
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Event Handling

    void ConstructionLayerGridListViewNewItemRequested(object sender, EventArgs e)
    {
      // With an empty material library no layer is added, because a new layer takes the first
      // material.
      if (Materials.Any())
      {
        using (_undoRedoArea.Start(ConstructionLayerGridListPresenterResources.AddNewConstructionLayer))
        {
          // DefaultConstructionLayer does nothing if the cast result is null.
          DefaultConstructionLayer((ConstructionLayer)View.ConstructionLayers.AddNew());
          _undoRedoArea.Commit();
          View.LayersChanged();
        }
      }
    }

    protected void ConstructionLayerGridListViewCopyItemsRequested(object sender, ObjectsEventArgs e)
    {
      using (_undoRedoArea.Start(ConstructionLayerGridListPresenterResources.DuplicateConstructionLayer))
      {
        var constructionLayers = View.ConstructionLayers;
        foreach (ConstructionLayer item in e.Objects)
        {
          var duplicate = (ConstructionLayer)item.DomainCopy();
          // Each copy goes right after its source in list order. Copies inserted earlier in the
          // loop count as the following layer for later items.
          var next = constructionLayers.IndexOf(item) + 1;
          var nextLayer = item == constructionLayers.Last() ? null : constructionLayers[next];
          // The copy's SortNumber is halfway to the following layer, so 2 and 3 give 2.5, or the
          // source's value plus one when the source is last.
          duplicate.SortNumber = nextLayer != null ? (item.SortNumber + nextLayer.SortNumber) / 2 : item.SortNumber + 1;
          constructionLayers.Insert(next, duplicate);
        }
        _undoRedoArea.Commit();
        View.LayersChanged();
      }
    }

    private void ConstructionLayerGridListVewDeleteItemsRequested(object sender, ObjectsEventArgs e)
    {
      using (_undoRedoArea.Start(ConstructionLayerGridListPresenterResources.DeleteConstructionLayer))
      {
        var constructionLayers = View.ConstructionLayers;
        foreach (ConstructionLayer item in e.Objects)
        {
          constructionLayers.Remove(item);
        }
        _undoRedoArea.Commit();
        View.LayersChanged();
      }
    }

    #endregion

    #region Private methods

    private void DefaultConstructionLayer(ConstructionLayer constructionLayer)
    {
      if (constructionLayer != null)
      {
        var constructionLayers = View.ConstructionLayers;
        constructionLayer.Material = Materials.FirstOrDefault();
        // With more than one layer, the new layer gets the largest SortNumber in the list plus
        // one, its own value included, so 1, 2 and its own 0 give 3. The MinValue entry keeps Max
        // from failing on an empty sequence. When it is the only layer, it gets its own SortNumber
        // plus one.
        constructionLayer.SortNumber = constructionLayers.Count() > 1 ? constructionLayers.Select(layer => layer.SortNumber).Concat(new[] { double.MinValue }).Max() + 1 : (constructionLayers.First().SortNumber + 1);
      }
    }

    protected internal virtual void OnConstructionLayerUpRequested()
    {
      MoveConstructionLayer(true);
    }

    protected internal virtual void OnConstructionLayerDownRequested()
    {
      MoveConstructionLayer(false);
    }

    private void MoveConstructionLayer(bool up)
    {
      var selectedConstructionLayers = View.GetSelectedItems().ToList();

      if (selectedConstructionLayers.Any())
      {
        using (_undoRedoArea.Start(up ? ConstructionLayerGridListPresenterResources.MoveConstructionLayerUp : ConstructionLayerGridListPresenterResources.MoveConstructionLayerDown))
        {
          var anyMoved = false;
          var constructionLayerComparer = new ConstructionLayerComparer(View.ConstructionName);
          // Moving up handles the lowest SortNumber first and moving down the highest first, so
          // adjacent selected layers shift as a block instead of swapping back past one another.
          foreach (var layer in up ? selectedConstructionLayers.OrderBy(l => l.SortNumber).ToList() : selectedConstructionLayers.OrderByDescending(l => l.SortNumber).ToList())
          {
            var layerToSwapWith = up ? GetPreviousLayer(layer, constructionLayerComparer) : GetNextLayer(layer, constructionLayerComparer);
            // A layer at either end has no neighbour and stays put; a neighbour the comparer ranks
            // equal is not swapped either.
            if (layerToSwapWith != null && constructionLayerComparer.Compare(layer, layerToSwapWith) != 0)
            {
              anyMoved = true;
              // Swaps the two SortNumbers in one statement. With layer 2 and neighbour 1, the
              // neighbour is set to 2 and the parenthesis yields 2, so layer becomes 2 + (1 - 2) =
              // 1.
              layer.SortNumber += layerToSwapWith.SortNumber - (layerToSwapWith.SortNumber = layer.SortNumber);
            }
          }
          // Only a move that changed something is committed; otherwise the opened step is rolled
          // back.
          if (anyMoved)
          {
            View.LayersChanged();
            _undoRedoArea.Commit();
          }
          else
          {
            _undoRedoArea.Rollback();
          }
        }
      }
    }

    private ConstructionLayer GetPreviousLayer(ConstructionLayer layer, ConstructionLayerComparer constructionLayerComparer)
    {
      // Sorts all layers with the comparer, keeps those with a smaller SortNumber and returns the
      // last of them, or null when none exists.
      var layersAfter = View.ConstructionLayers.OrderBy(p => p, constructionLayerComparer).Where(p => p.SortNumber < layer.SortNumber).ToList();
      return layersAfter.Any() ? layersAfter.Last() : null;
    }

    private ConstructionLayer GetNextLayer(ConstructionLayer layer, ConstructionLayerComparer constructionLayerComparer)
    {
      // Sorts all layers with the comparer, keeps those with a larger SortNumber and returns the
      // first of them, or null when none exists.
      var layersAfter = View.ConstructionLayers.OrderBy(p => p, constructionLayerComparer).Where(p => p.SortNumber > layer.SortNumber).ToList();
      return layersAfter.Any() ? layersAfter.First() : null;
    }

    #endregion

    #region Policies

    private void SubscribeToExternalEvents()
    {
      View.NewItemRequested += ConstructionLayerGridListViewNewItemRequested;
      View.CopyItemsRequested += ConstructionLayerGridListViewCopyItemsRequested;
      View.DeleteItemsRequested += ConstructionLayerGridListVewDeleteItemsRequested;
      _undoRedoArea.CommandDone += UndoRedoAreaOnCommandDone;
    }

    private void UnsubscribeFromExternalEvents()
    {
      View.NewItemRequested -= ConstructionLayerGridListViewNewItemRequested;
      View.CopyItemsRequested -= ConstructionLayerGridListViewCopyItemsRequested;
      View.DeleteItemsRequested -= ConstructionLayerGridListVewDeleteItemsRequested;
      _undoRedoArea.CommandDone -= UndoRedoAreaOnCommandDone;
    }

    /// <summary>
    /// Committed, undone and redone commands redraw the layers. Any other command type throws.
    /// </summary>
    private void UndoRedoAreaOnCommandDone(object sender, CommandDoneEventArgs e)
    {
      switch (e.CommandType)
      {
        case CommandType.Commit:
        case CommandType.Undo:
        case CommandType.Redo:
          View.LayersChanged();
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(e.CommandType));
      }
    }

    #endregion
  }
}
