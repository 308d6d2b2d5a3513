/*
 * Produces a project's impression image and its floor-plan images with an off-screen CAD panel,
 * and keeps both results cached. The constructor first makes sure the consistency guard knows the
 * project, then builds a panel set to solid-result view; if the panel has no presenter, the panel
 * is dropped. The first call to CreateImage or CreateImageList renders, and later calls return the
 * cached result until Reset disposes it. The producer owns every image it returns and disposes
 * them itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using OgreCAD;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Project = Gardavik.NuoGui.DomainModel.ProjectManagementModel.Project;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
  internal class GeometryImagesProducer : IImageProducer, IImageListProducer, IDisposable
  {
    // ReSharper disable once SuggestBaseTypeForParameter
    public GeometryImagesProducer(Project project)
    {
      _ogreCadPanel = CreateOgreCadPanel(project);
    }

    public Image CreateImage(int width, int height)
    {
      // Only the first call renders; sizes passed on later calls are ignored until Reset runs. For
      // example, CreateImage(800, 600) followed by CreateImage(400, 300) returns the 800×600
      // image.
      if (_image == null)
      {
        _image = _ogreCadPanel.CreateImpression(width, height);
      }
      return _image;
    }

    public IEnumerable<ImageObject> CreateImageList(int width, int height)
    {
      if (_imageObjects == null)
      {
        _imageObjects = _ogreCadPanel.CreateFloorPlanList(width, height);
      }

      return _imageObjects;
    }

    public bool ProducerHandlesImageDispose => true;

    public void Dispose()
    {
      // The panel is released first, then Reset disposes the cached images.
      _ogreCadPanel?.Dispose();
      Reset();
    }

    public void Reset()
    {
      _image?.Dispose();
      _image = null;

      // Each cached floor-plan image is disposed here, so callers must not use images obtained
      // before a Reset.
      if (_imageObjects != null)
      {
        foreach (ImageObject imageObject in _imageObjects)
        {
          imageObject.Image.Dispose();
        }
        _imageObjects = null;
      }
    }

    private readonly OgreCadPanel _ogreCadPanel;
    private Image _image;
    private IEnumerable<ImageObject> _imageObjects;

    private OgreCadPanel CreateOgreCadPanel(Project project)
    {
      // NB: normally, a call to 'IBuildingGroupAccessManager.SetProject' will be made on IBuildingGroupAccessManager.OnActiveModuleChanged
      //     (shortly after which 'RaiseBuildingGroupsChangedEvent' is executed). But for the plugin module reporter, we never 
      //     call ModuleFactoryManager.SetActivePluginModule or OnFocusControlGotFocus, and since we only want one call to 
      //     IBuildingGroupAccessManager.SetProject, we put it here.
      InitProjectConsistencyGuard(project);

      // Init must run before Presenter is checked. A panel without a presenter is disposed, and
      // null is returned in its place.
      var ogreCadPanel = new OgreCadPanel();
      ogreCadPanel.Init();
      if (ogreCadPanel.Presenter != null)
      {
        // Reading Handle forces the panel's window handle to be created, and that handle is kept
        // in Tag.
        ogreCadPanel.Tag = ogreCadPanel.Handle;
        // Set OgreModules as Results
        // NB: use 'DomainModel.OgreContentPanel.Handle', rather than 'PluginHostWrapper.Handle', see WINSIM-6253.
        ogreCadPanel.Presenter.SetViewDetail(ogreCadPanel.OgreContentPanel.Handle, OgreCADPresenter.ViewDetailType.ViewSolidResult);
        ogreCadPanel.Presenter.SetResultType(ogreCadPanel.OgreContentPanel.Handle, null, 15);
      }
      else
      {
        ogreCadPanel.Dispose();
        ogreCadPanel = null;
      }
      return ogreCadPanel;
    }

    private void InitProjectConsistencyGuard(Project project)
    {
      var projectConsistencyGuard = ServiceLocator.Container.Resolve<IProjectConsistencyGuard>();
      // The project is only set when the guard has no building-group access yet, so a project set
      // earlier elsewhere is not replaced.
      if (!projectConsistencyGuard.TryGetBuildingGroupAccess(out _))
      {
        projectConsistencyGuard.SetProject(project);
      }
    }
  }
}
