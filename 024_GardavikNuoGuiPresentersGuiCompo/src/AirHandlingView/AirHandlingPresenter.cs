/*
 * Drives the air handling view. On InitView it fills the view's operation-mode schedules and its
 * heating and cooling distribution nets from either the central library or the current project
 * version, chosen by the view's input mode. It then creates a time-schedule child presenter and
 * four temperature-curve grid presenters. Each time the view reports an update, the presenter
 * pushes the selected schedule into the time-schedule child, shows its average percentage and
 * rechecks every curve's buttons. Outside library mode it also follows the schedule and
 * distribution-net libraries to refresh those lists. Dispose detaches all handlers and disposes
 * every child.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView
{
    public class AirHandlingPresenter : Presenter<IAirHandlingView>
    {
        #region Constructor

        public AirHandlingPresenter(IAirHandlingView view, IProjectManager projectManager, EventAggregator eventAggregator, NuoGui.DomainModel.Library.UndoRedo.UndoRedoArea undoRedoArea) : base(view)
        {
            _projectManager = projectManager;
            _eventAggregator = eventAggregator;
            _undoRedoArea = undoRedoArea;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Evaluated on every access, so it follows the view's current input mode. Subscribe and
        /// Unsubscribe each read it again, so they match up only while ComponentInputModeType stays
        /// the same between them.
        /// </summary>
        private ILibraries Libraries
        {
            get
            {
                if (View.ComponentInputModeType == ComponentInputModeType.Library)
                {
                    return _projectManager.CentralLibrary.Libraries;
                }
                return _projectManager.CurrentProjectVersion.Libraries;
            }
        }
        #endregion

        #region Init

        public override void InitView()
        {
            ValidateNonDisposedState();

            // InitView may run only once; a second call throws instead of creating duplicate
            // children and handlers.
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            View.SetOperationModeSchedule(Libraries.OperationModeScheduleLibrary);

            InitializeTimeSchedulePresenter();

            FilterDistributionNets();

            _temperatureCurveDayPresenter = CreateTemperatureGridListPresenter(View.TemperatureCurveDayView);
            _temperatureCurveNightPresenter = CreateTemperatureGridListPresenter(View.TemperatureCurveNightView);
            _returnTemperatureCurveDayPresenter = CreateTemperatureGridListPresenter(View.ReturnTemperatureCurveDayView);
            _returnTemperatureCurveNightPresenter = CreateTemperatureGridListPresenter(View.ReturnTemperatureCurveNightView);

            View.EndInitView();

            // Subscribing comes last because ViewViewUpdated uses the time-schedule and
            // temperature presenters, which must already exist when it first fires.
            SubscribeToExternalEvents();

            _isViewInitialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Dispose may run without InitView. Removing a handler that was never added from a C#
            // event does nothing, and _presenters is then empty.
            UnsubscribeFromExternalEvents();

            // Every child created in InitView is collected in _presenters, so one loop disposes
            // them all.
            foreach (PresenterBase presenter in _presenters)
            {
                presenter?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeTimeSchedulePresenter()
        {
            _timeSchedulePresenter = CreateChild<TimeSchedulePresenter>(View.TimeScheduleView);
            _timeSchedulePresenter.InitView();

            _presenters.Add(_timeSchedulePresenter);
        }

        private void FilterDistributionNets()
        {
            ILibraries libraries = Libraries;
            // A net goes into the heating list if HeatingCoil accepts its distribution type and
            // into the cooling list if CoolingCoil does, so a net can appear in both lists, one,
            // or neither. Where is deferred, so the view receives a query over the library, not a
            // copied list.
            View.SetDistributionNetHeating(libraries.DistributionNetLibrary.Where(net => HeatingCoil.CheckDistributionNet(net.Data.DistributionType)));
            View.SetDistributionNetCooling(libraries.DistributionNetLibrary.Where(net => CoolingCoil.CheckDistributionNet(net.Data.DistributionType)));
        }

        private void DistributionNetLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove refilter here. Reset and Move are ignored, and any other action,
            // such as Replace, throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                    FilterDistributionNets();
                    break;
                case NotifyCollectionChangedAction.Reset:
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        private TemperatureGridListPresenter CreateTemperatureGridListPresenter(IGridListViewBase<AirTemperatureCurvePoint> viewTemperatureCurveView)
        {
            // Every curve grid shares this presenter's undo/redo area, so its point edits join the
            // same undo history.
            TemperatureGridListPresenter presenter = CreateChild<TemperatureGridListPresenter>(viewTemperatureCurveView, _undoRedoArea);
            presenter.InitView();
            _presenters.Add(presenter);
            return presenter;
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// The string payload is ignored; any change of heat loss method makes the view refresh its
        /// heat recovery.
        /// </summary>
        private void HeatLossCalculationMethodChangedEventHandler(string type)
        {
            View.UpdateHeatRecovery();
        }

        private void ViewViewUpdated(object sender, EventArgs e)
        {
            // With no schedule selected, CreateEmptySchedule supplies one, so the schedule grid
            // and the average text are still set instead of failing on null.
            OperationModeSchedule operationSchedule = View.OperationSchedule ?? OperationModeSchedule.CreateEmptySchedule();
            _timeSchedulePresenter.TimeScheduleData = operationSchedule.GetScheduleDataArray();

            View.SetAveragePercentage(string.Format(TimeSchedulePresenterResources.AverageFormat, operationSchedule.Percentage));

            // Rechecks each curve grid so its New and Delete buttons match that curve's point
            // count after the update.
            _temperatureCurveDayPresenter.CheckEnabledGridListButtons();
            _temperatureCurveNightPresenter.CheckEnabledGridListButtons();
            _returnTemperatureCurveDayPresenter.CheckEnabledGridListButtons();
            _returnTemperatureCurveNightPresenter.CheckEnabledGridListButtons();
        }

        #endregion

        #region Subscribe/Unsubscribe

        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<HeatLossCalculationMethodChangedEvent>().Subscribe(HeatLossCalculationMethodChangedEventHandler);
            View.ViewUpdated += ViewViewUpdated;
            // In library mode no collection listeners are attached, so the schedule and net lists
            // keep what InitView filled in.
            if (View.ComponentInputModeType != ComponentInputModeType.Library)
            {
                Libraries.OperationModeScheduleLibrary.CollectionChanged += OperationModeScheduleLibraryCollectionChanged;
                Libraries.DistributionNetLibrary.CollectionChanged += DistributionNetLibraryCollectionChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<HeatLossCalculationMethodChangedEvent>().Unsubscribe(HeatLossCalculationMethodChangedEventHandler);
            View.ViewUpdated -= ViewViewUpdated;
            if (View.ComponentInputModeType != ComponentInputModeType.Library)
            {
                Libraries.OperationModeScheduleLibrary.CollectionChanged -= OperationModeScheduleLibraryCollectionChanged;
                Libraries.DistributionNetLibrary.CollectionChanged -= DistributionNetLibraryCollectionChanged;
            }
        }

        /// <summary>
        /// Unlike the distribution-net handler, Reset also rebuilds the schedule list here. Move is
        /// ignored, and any other action throws.
        /// </summary>
        private void OperationModeScheduleLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    View.SetOperationModeSchedule(Libraries.OperationModeScheduleLibrary);
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        #endregion
        
        #region Fields

        private readonly EventAggregator _eventAggregator;
        private readonly IProjectManager _projectManager;
        private readonly NuoGui.DomainModel.Library.UndoRedo.UndoRedoArea _undoRedoArea;

        private bool _isViewInitialized;

        private TimeSchedulePresenter _timeSchedulePresenter;
        private TemperatureGridListPresenter _temperatureCurveDayPresenter;
        private TemperatureGridListPresenter _temperatureCurveNightPresenter;
        private TemperatureGridListPresenter _returnTemperatureCurveDayPresenter;
        private TemperatureGridListPresenter _returnTemperatureCurveNightPresenter;

        /// <summary>
        /// Owns the child presenters for disposal; filled only by InitView's helpers.
        /// </summary>
        private readonly IList<PresenterBase> _presenters = new List<PresenterBase>();

        #endregion

    }
}
