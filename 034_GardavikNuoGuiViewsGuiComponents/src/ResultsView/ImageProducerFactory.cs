/*
 * Hands out image producers for reported output and tracks the current project through
 * project-changed and project-closing events. Those events are only subscribed in Init, so the
 * project and the geometry producer stay null until Init has run and a change event has arrived.
 * One shared geometry producer serves both impression and floor-plan requests; it is rebuilt on
 * each project change when floor plans are enabled and dropped when a project closes. Each chart
 * producer is a new user control, filled off screen, that the caller owns and disposes. Dispose
 * unsubscribes from the events and releases the shared geometry producer.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using ProjectImagesProducer = Gardavik.Elements.Presenters.Plugin.ProjectImagesProducer;
using ProjectClosingEvent = Gardavik.Elements.Operations.ProjectClosingEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
  public class ImageProducerFactory : IImageProducerFactory
  {
    public ImageProducerFactory(ProjectClosingEvent projectClosingEvent, ProjectChangedEvent projectChangedEvent)
    {
      _projectClosingEvent = projectClosingEvent;
      _projectChangedEvent = projectChangedEvent;
      _imageSupport = new ImageSupport();
    }

    public void Init(bool enableFloorPlans)
    {
      // The flag is read only when a project change arrives, so it takes effect from the next
      // change event on.
      _enableFloorPlans = enableFloorPlans;
      SubscribeToExternalEvents();
    }

    #region IDisposable members

    public void Dispose()
    {
      Dispose(disposing: true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      // The flag makes repeated Dispose calls do nothing; with disposing false, only the flag is
      // set.
      if (!_disposed)
      {
        if (disposing)
        {
          UnsubscribeFromExternalEvents();
          _geometryImagesProducer?.Dispose();
        }
        _disposed = true;
      }
    }

    #endregion

    private void SubscribeToExternalEvents()
    {
      _projectClosingEvent.Subscribe(HandleProjectClosingEvent);
      _projectChangedEvent.Subscribe(HandleProjectChangedEvent);
    }

    private void UnsubscribeFromExternalEvents()
    {
      _projectClosingEvent.Unsubscribe(HandleProjectClosingEvent);
      _projectChangedEvent.Unsubscribe(HandleProjectChangedEvent);
    }

    /// <summary>
    /// After a project closes, the impression and floor-plan methods return null until the next
    /// project change.
    /// </summary>
    private void HandleProjectClosingEvent(Project project)
    {
      _geometryImagesProducer?.Dispose();
      _geometryImagesProducer = null;
    }

    private void HandleProjectChangedEvent(ProjectChange projectChange)
    {
      // The new project is kept even when it is null; a geometry producer is built only when floor
      // plans are enabled and a project exists. With floor plans disabled, this is always null.
      _project = projectChange.NewProject;
      _geometryImagesProducer = _enableFloorPlans && _project != null
                                  ? new GeometryImagesProducer(_project)
                                  : null;
    }

    private readonly ProjectClosingEvent _projectClosingEvent;
    private readonly ProjectChangedEvent _projectChangedEvent;
    private readonly ImageSupport _imageSupport;
    private bool _enableFloorPlans;
    private GeometryImagesProducer _geometryImagesProducer;
    private Project _project;
    private bool _disposed;

    #region IImageProducerFactory members

    public IImageProducer CreateProjectImageProducer()
    {
      // Uses whichever project was current when called, which is null before any change event has
      // arrived.
      return new ProjectImagesProducer(_project, _imageSupport);
    }

    public IImageListProducer CreateProjectImagesProducer(ProjectImagesDefinitionBase projectImagesDefinition)
    {
      return new ProjectImagesProducer(projectImagesDefinition, _project, _imageSupport);
    }

    public IImageProducer CreateImpressionImageProducer(bool reset)
    {
      // Returns the shared instance rather than a new one, and it may be null. reset disposes its
      // cached images, so the next CreateImage renders again at the new size.
      if (reset)
      {
        _geometryImagesProducer?.Reset();
      }
      return _geometryImagesProducer;
    }

    /// <summary>
    /// Returns the same instance as CreateImpressionImageProducer, so resetting here also drops the
    /// cached impression image.
    /// </summary>
    public IImageListProducer CreateFloorPlanImagesProducer(bool reset)
    {
      if (reset)
      {
        _geometryImagesProducer?.Reset();
      }
      return _geometryImagesProducer;
    }

    public IDisposableImageProducer CreateEnergyDemandProfileImageProducer(EnergyDemandDisplaySettings settings, Variant variant)
    {
      // The constructor wires the control's presenter, and InitWithoutShow fills the chart off
      // screen; the caller must dispose the returned control.
      var userControl = new EnergyDemandProfileUserControl(settings, variant);
      userControl.InitWithoutShow();
      return userControl;
    }

    public IDisposableImageProducer CreateAtgImageProducer(AtgDisplaySettings settings, Variant variant)
    {
      var userControl = new AtgChartUserControl(settings, variant);
      userControl.InitWithoutShow();
      return userControl;
    }

    public IDisposableImageProducer CreateLoadDurationCurveImageProducer(LoadCurveDisplaySettings settings, Variant variant)
    {
      var userControl = new LoadCurveUserControl(settings, variant);
      userControl.InitWithoutShow();
      return userControl;
    }

    public IDisposableImageProducer CreateProductivityImageProducer(ProductivityDisplaySettings settings, Variant variant)
    {
      var userControl = new ProductivityChartUserControl(settings, variant);
      userControl.InitWithoutShow();
      return userControl;
    }

    public IDisposableImageProducer CreateFrequencyDistributionImageProducer(FrequencyDistributionDisplaySettings settings, Variant variant)
    {
      // Same pattern: a fresh control per call, filled through its presenter before being
      // returned.
      var userControl = new FrequencyDistributionUserControl(settings, variant);
      userControl.InitWithoutShow();
      return userControl;
    }

    public IDisposableImageProducer CreateDailyGraphImageProducer(DailyGraphDisplaySettings settings, Variant variant)
    {
      // Same pattern, used for the daily graph.
      var userControl = new DailyGraphUserControl(settings, variant);
      userControl.InitWithoutShow();
      return userControl;
    }

    #endregion
  }
}
