/*
 * Fills a view with three choice lists (construction, boundary condition and load-bearing type)
 * and relays the view's change requests to the shared EventAggregator. The constructor pushes the
 * three lists into the view. InitView may run only once: it creates four child grid-list
 * presenters from the view's sub-views, records them for disposal, and then hooks the view's three
 * change-request events. Each handler publishes the event's Data unchanged, so this presenter
 * keeps no selection state of its own. Dispose unhooks the handlers and disposes the children
 * before handing over to the base class.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Presenters.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public class BuildingPartsChangeSelectionPresenter : Presenter<IBuildingPartsChangeSelectionView>
  {
    /// <summary>
    /// May be null. ConstructionDataSource then offers only its two leading rows.
    /// </summary>
    readonly ProjectVersion _projectVersion;
    readonly EventAggregator _eventAggregator;
    private readonly PluginModuleInfoContainer _moduleInfoContainer;
    bool _isViewInitialized;
    private bool _disposed;
    /// <summary>
    /// Filled only by the Init*Presenter methods during InitView. If Dispose runs before InitView,
    /// there are no children to dispose.
    /// </summary>
    private readonly List<Elements.Presenters.PresenterBase> _presenters = new List<Elements.Presenters.PresenterBase>();

    private GridListPresenterBase<string> _typePresenter;

    public BuildingPartsChangeSelectionPresenter(IBuildingPartsChangeSelectionView view, ProjectVersion projectVersion, EventAggregator eventAggregator, PluginModuleInfoContainer moduleInfoContainer)
      : base(view)
    {
      _projectVersion = projectVersion;
      _eventAggregator = eventAggregator;
      _moduleInfoContainer = moduleInfoContainer;

      // Each data-source getter builds a new list on every call, so the view receives a snapshot.
      // Library entries added later appear only if the data source is set again.
      View.SetConstructionDataSource(ConstructionDataSource);
      View.SetBoundaryDataSource(BoundaryDataSource);
      View.SetLoadBearingDataSource(LoadBearingDataSource);
    }

    protected override void Dispose(bool disposing)
    {
      // This guard unhooks events and disposes children only on the first call. base.Dispose is
      // still called every time.
      if (!_disposed)
      {
        if (disposing)
        {
          // The view handlers are removed before the children are disposed, so a late view event
          // cannot reach a presenter that is partly torn down.
          UnsubscribeFromExternalEvents();
          foreach (var presenter in _presenters)
          {
            presenter?.Dispose();
          }
        }

        _disposed = true;
      }

      base.Dispose(disposing);
    }

    public override void InitView()
    {
      ValidateNonDisposedState();
      // Initialisation is one-shot. A second call throws before any child or handler is created
      // again.
      if (_isViewInitialized)
        throw new InvalidOperationException("This object is already initialized.");
      _isViewInitialized = true;

      // Children are created and initialised before the handlers are attached, so no change
      // request is handled while the grids are still being set up.
      InitTypePresenter();
      InitChangeToConstructionPresenter();
      InitChangeToBoundaryPresenter();
      InitChangeToLoadBearingPresenter();

      SubscribeToExternalEvents();
    }

    /// <summary>
    /// Copies the pairs in enumeration order, with each Key becoming Name and each Value becoming
    /// Value. Duplicates are kept, and empty input gives an empty list.
    /// </summary>
    private static BindingList<NameValue<T>> CreateDataSource<T>(IEnumerable<KeyValuePair<string, T>> entries)
    {
      var entriesList = new BindingList<NameValue<T>>();
      foreach (var kvp in entries)
        entriesList.Add(new NameValue<T> { Name = kvp.Key, Value = kvp.Value });
      return entriesList;
    }

    private BindingList<NameValue<Construction>> ConstructionDataSource
    {
      get
      {
        // Both leading rows carry a null Construction. With library items named "B" and "A", the
        // list becomes [AccordingToGeometry, separator, A, B].
        var entries = new List<KeyValuePair<string, Construction>>()
        {
          new KeyValuePair<string, Construction>(BuildingPartsChangeSelectionPresenterResources.AccordingToGeometry, null),
          new KeyValuePair<string, Construction>(BuildingPartsChangeSelectionPresenterResources.LineSeparator, null),
        };

        if (_projectVersion != null)
        {
          // Sorted by Name. OrderBy is stable, so items with equal names keep their library order.
          var enumEntries = _projectVersion.Libraries.ConstructionLibrary
            .OrderBy(p => p.Name)
            .ToArray();
          entries.AddRange(enumEntries.Select(libraryItem =>
            new KeyValuePair<string, Construction>(libraryItem.Name, libraryItem)));
        }
        return CreateDataSource(entries);
      }
    }

    /// <summary>
    /// Both leading rows carry the default value, the same value as a real enum entry. Callers must
    /// tell them apart by position, not by value.
    /// </summary>
    private static BindingList<NameValue<BoundaryConditionType>> BoundaryDataSource
    {
      get
      {
        var entries = new List<KeyValuePair<string, BoundaryConditionType>>()
        {
          new KeyValuePair<string, BoundaryConditionType>(BuildingPartsChangeSelectionPresenterResources.AccordingToGeometry, default(BoundaryConditionType)),
          new KeyValuePair<string, BoundaryConditionType>(BuildingPartsChangeSelectionPresenterResources.LineSeparator, default(BoundaryConditionType)),
        };
        // Each pair's Value becomes the display text and its Key is cast to the enum, so rows
        // follow the order that GetValues returns.
        var metaObjectItems = ResourceEnumConverter.GetValues(typeof(BoundaryConditionType));
        entries.AddRange(metaObjectItems.Select(keyValuePair =>
          new KeyValuePair<string, BoundaryConditionType>(keyValuePair.Value, (BoundaryConditionType)keyValuePair.Key)));
        return CreateDataSource(entries);
      }
    }

    /// <summary>
    /// Both leading rows carry the default value, so consumers must tell them apart by position, not by
    /// value.
    /// </summary>
    private static BindingList<NameValue<LoadBearingType>> LoadBearingDataSource
    {
      get
      {
        var entries = new List<KeyValuePair<string, LoadBearingType>>()
        {
          new KeyValuePair<string, LoadBearingType>(BuildingPartsChangeSelectionPresenterResources.AccordingToGeometry, default(LoadBearingType)),
          new KeyValuePair<string, LoadBearingType>(BuildingPartsChangeSelectionPresenterResources.LineSeparator, default(LoadBearingType)),
        };
        // The rows are built the same way as in BoundaryDataSource: the display text comes from
        // the pair's Value, and the Key is cast to LoadBearingType.
        var metaObjectItems = ResourceEnumConverter.GetValues(typeof(LoadBearingType));
        entries.AddRange(metaObjectItems.Select(keyValuePair =>
          new KeyValuePair<string, LoadBearingType>(keyValuePair.Value, (LoadBearingType)keyValuePair.Key)));
        return CreateDataSource(entries);
      }
    }

    private GridListPresenterBase<NameValue<Construction>> _changeToConstructionPresenter;

    private void InitTypePresenter()
    {
      // Each child is bound to its matching sub-view of this view, initialised straight away and
      // added to _presenters so that Dispose can release it.
      _typePresenter = CreateChild<GridListPresenterBase<string>>(View.TypeView);
      _typePresenter.InitView();
      _presenters.Add(_typePresenter);
    }

    private void InitChangeToConstructionPresenter()
    {
      _changeToConstructionPresenter =
        CreateChild<GridListPresenterBase<NameValue<Construction>>>(View.ChangeToConstructionView);
      _changeToConstructionPresenter.InitView();
      _presenters.Add(_changeToConstructionPresenter);
    }

    private GridListPresenterBase<NameValue<BoundaryConditionType>> _changeToBoundaryPresenter;

    private void InitChangeToBoundaryPresenter()
    {
      _changeToBoundaryPresenter =
        CreateChild<GridListPresenterBase<NameValue<BoundaryConditionType>>>(View.ChangeToBoundaryView);
      _changeToBoundaryPresenter.InitView();
      _presenters.Add(_changeToBoundaryPresenter);
    }

    private GridListPresenterBase<NameValue<LoadBearingType>> _changeToLoadBearingPresenter;

    private void InitChangeToLoadBearingPresenter()
    {
      _changeToLoadBearingPresenter =
        CreateChild<GridListPresenterBase<NameValue<LoadBearingType>>>(View.ChangeToLoadBearingView);
      _changeToLoadBearingPresenter.InitView();
      _presenters.Add(_changeToLoadBearingPresenter);
    }

    private void ViewLoadBearingChangeRequested(object sender, LoadBearingChangeRequestedEventArgs e)
    {
      // The payload is forwarded as it is. Subscribers of LoadBearingChangeRequestEvent receive
      // exactly what the view put in e.Data.
      _eventAggregator.GetEvent<LoadBearingChangeRequestEvent>().Publish(e.Data);
    }

    private void ViewOtherSideChangeRequested(object sender, OtherSideChangeRequestedEventArgs e)
    {
      _eventAggregator.GetEvent<OtherSideChangeRequestEvent>().Publish(e.Data);
    }

    private void ViewConstructionChangeRequested(object sender, ConstructionChangeRequestedEventArgs e)
    {
      _eventAggregator.GetEvent<ConstructionChangeRequestEvent>().Publish(e.Data);
    }
    private void SubscribeToExternalEvents()
    {
      // These must stay in step with UnsubscribeFromExternalEvents. The same method groups are
      // removed there, so -= detaches exactly these handlers.
      View.ConstructionChangeRequested += ViewConstructionChangeRequested;
      View.OtherSideChangeRequested += ViewOtherSideChangeRequested;
      View.LoadBearingChangeRequested += ViewLoadBearingChangeRequested;
    }

    private void UnsubscribeFromExternalEvents()
    {
      // View is checked for null so that Dispose can still complete if no view is present.
      if (View != null)
      {
        View.ConstructionChangeRequested -= ViewConstructionChangeRequested;
        View.OtherSideChangeRequested -= ViewOtherSideChangeRequested;
        View.LoadBearingChangeRequested -= ViewLoadBearingChangeRequested;
      }
    }

    /// <summary>
    /// Licensing and activity are both decided by the module container. This is a plain
    /// pass-through.
    /// </summary>
    public bool ModuleIsLicensedAndUsed(CalculationModuleType calculationModuleType)
    {
      return _moduleInfoContainer.NativeModuleIsLicensedAndActive(calculationModuleType);
    }

    public HeatLossCalculationMethod GetHeatLossCalculationMethod()
    {
      // Read through the constructor's project version at call time, so it reflects the current
      // settings rather than a cached value.
      return _projectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;
    }
  }
}
