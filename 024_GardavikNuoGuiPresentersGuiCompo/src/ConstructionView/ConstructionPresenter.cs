/*
 * Sets up the construction view by creating one child presenter for its layer grid, and passes the
 * shared project manager and undo area on to it. It also reports the heat loss calculation method
 * of the current project version. InitView may run only once, and it initializes the child before
 * calling the view's EndInitView; Dispose disposes that child.
 */
using System;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView
{
  public class ConstructionPresenter : Presenter<IConstructionView>
  {
    #region Fields

    private readonly IProjectManager _projectManager;

    private readonly UndoRedoArea _undoRedoArea;

    private bool _isViewInitialized;

    private bool _disposed;

    private ConstructionLayerGridListPresenter _constructionLayerGridListPresenter;

    #endregion

    #region Constructors

    public ConstructionPresenter(IConstructionView view, IProjectManager projectManager, UndoRedoArea undoRedoArea) : base(view)
    {
      _projectManager = projectManager;
      _undoRedoArea = undoRedoArea;
    }

    #endregion

    #region Methods

    public override void InitView()
    {
      ValidateNonDisposedState();

      // A second call throws rather than creating and wiring another child grid presenter.
      if (_isViewInitialized)
        throw new InvalidOperationException("This object is already initialized.");

      CreateConstructionLayerGridListPresenter();

      View.EndInitView();

      _isViewInitialized = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          // The child is still null if InitView never ran.
          _constructionLayerGridListPresenter?.Dispose();
        }
        _disposed = true;
      }
      base.Dispose(disposing);
    }

    private void CreateConstructionLayerGridListPresenter()
    {
      _constructionLayerGridListPresenter = base.CreateChild<ConstructionLayerGridListPresenter>(base.View.ConstructionLayerGridListView, _projectManager, _undoRedoArea);
      _constructionLayerGridListPresenter.InitView();
    }

    public HeatLossCalculationMethod GetHeatLossCalculationMethod()
    {
      var currentProjectVersion = _projectManager.CurrentProjectVersion;
      // Method2017 is returned when there is no current project version.
      return (currentProjectVersion != null) ? currentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod : HeatLossCalculationMethod.Method2017;
    }
    #endregion
  }
}
