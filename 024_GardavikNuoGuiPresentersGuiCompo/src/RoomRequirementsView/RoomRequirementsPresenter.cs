/*
 * Presents a room's requirements, including its requirements time schedule. Init loads the
 * state-schedule library into the view, creates a child TimeSchedulePresenter on the view's
 * schedule sub-view and subscribes to events. Whenever the view reports an update, the schedule of
 * the current object, either an aspect or a template, is pushed into the child presenter and its
 * average percentage is shown. Dispose releases the subscriptions and the child presenter. This
 * class has no DeInit override, so Dispose is where the event handlers are detached.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.Elements.Common;
using System.Diagnostics.CodeAnalysis; 

namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomRequirementsView
{
    public class RoomRequirementsPresenter : PresenterTemplateBase, IDisposable
    {
        #region Private Fields

        private bool _disposed;
        private TimeSchedulePresenter _timeSchedulePresenter;

        #endregion

        #region Constructors

        public RoomRequirementsPresenter(
            IRoomRequirementsView view,
            IProjectManager projectManager,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider,
            ModuleHostProvider moduleHostProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Read from the current project version's settings on each access, regardless of input
        /// mode.
        /// </summary>
        public HeatLossCalculationMethod HeatLossCalculationMethod => ProjectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;
        /// <summary>
        /// True only when reheat is in NightSetback mode and the 2012 specific reheat type is set;
        /// the aspect data is expected to be present.
        /// </summary>
        public Boolean HasWizardMethod2012 {
            get {
                var roomRequirementsData = GetAspectData<RoomRequirementsData, RoomRequirementsTemplate>();
                return (roomRequirementsData.Conditions.Reheat.OperationMode == ReheatOperationMode.NightSetback) &&
                       (roomRequirementsData.Conditions.Reheat.SpecificReheatMethod2012.Type !=
                        default(ReheatType));
            }
        }
        #endregion
        #region Private Properties

        /// <summary>
        /// Where the requirements schedule is read from depends on what is current. An aspect is
        /// cast to the room-requirements aspect and read through ActualData, while anything else is
        /// treated as a RoomRequirementsTemplate and read through Data. A current object of any
        /// other type makes the cast throw InvalidCastException.
        /// </summary>
        private StateSchedule StateSchedule
        {
            get {
                if (CurrentObject is IAspect) {
                    return ((Aspect<RoomRequirementsData, RoomRequirementsTemplate>)CurrentObject)
                        .ActualData.Requirements.RequirementsSchedule;
                } else {
                    return ((RoomRequirementsTemplate)CurrentObject).Data
                        .Requirements.RequirementsSchedule;
                }
            }
        }

        /// <summary>
        /// Any mode except Administration reads the current project version's libraries,
        /// re-evaluated on each access.
        /// </summary>
        private ILibraries Libraries => View.ViewInputMode != ComponentInputModeType.Administration
            ? ProjectManager.CurrentProjectVersion.Libraries
            : ProjectManager.CentralLibrary.Libraries;

        private IRoomRequirementsView View => (IRoomRequirementsView) base.View;

        #endregion

        #region Public Methods

        public override void Init()
        {
            // Throws ObjectDisposedException once Dispose has run, so a disposed presenter cannot
            // be re-initialised.
            ValidateNonDisposedState();
            base.Init();
            View.SetStateSchedule(Libraries.StateScheduleLibrary);
            // Must run before SubscribeToExternalEvents: the ViewUpdated handler writes to
            // _timeSchedulePresenter, and an update arriving before it exists would hit a null
            // reference.
            InitializeTimeSchedulePresenter();
            SubscribeToExternalEvents();
        }

        public override void SetAspectContainer(DomainObject aspectContainer)
        {
            // The base call happens before the Room check, so the base already holds the container
            // when a non-Room input throws.
            base.SetAspectContainer(aspectContainer);
            if (!(aspectContainer is Room))
                throw new Exception($"The aspect container should be of type 'Room'!");

            View.SetSource(((Room) aspectContainer).RoomRequirements);
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            // The flag inside Dispose(bool) makes later calls no-ops.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_timeSchedulePresenter", Justification = "The presenter is disposed, but the code analyses doesn't recognized it.")]
        protected virtual void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true. The flag is set in both cases so
            // the work happens at most once.
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    // Null-conditional because Dispose may come before Init has created the child
                    // presenter.
                    _timeSchedulePresenter?.Dispose();
                }
                _disposed = true;
            }
        }

        private void ValidateNonDisposedState()
        {
            if (_disposed)
                throw new ObjectDisposedException(this.ToString());
        }

        #endregion

        #region Private Methods

        private void InitializeTimeSchedulePresenter()
        {
            // The child presenter is bound to the view's own time-schedule sub-view.
            _timeSchedulePresenter = new TimeSchedulePresenter(View.TimeScheduleView);
        }

        private void TimeScheduleStateViewUpdated(object sender, EventArgs e)
        {
            // With no schedule on the current object an empty schedule is used. The child
            // presenter still receives data and the average is formatted from that empty
            // schedule's percentage.
            var stateSchedule = StateSchedule ?? StateSchedule.CreateEmptySchedule();
            _timeSchedulePresenter.TimeScheduleData = stateSchedule.GetScheduleDataArray();
            View.SetAveragePercentage(string.Format(TimeSchedulePresenterResources.AverageFormat, stateSchedule.Percentage));
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Through PresenterHelper, so ProjectContextual mode throws ArgumentOutOfRangeException
        /// here.
        /// </summary>
        public object TemplateList => PresenterHelper.GetTemplateFromInputMode(View.ViewInputMode).RoomRequirementsTemplates;
        #endregion
        #region Private Methods

        /// <summary>
        /// Needs a Room container. The variant comes from a project manager resolved through the
        /// service locator, not from the injected one, and the room's result is cast to double.
        /// </summary>
        public double GetDesignTemperature(CalculationModuleType moduleType, SeasonType seasonType, TimeOfDayType timeOfDayType)
        {
            var room = AspectContainer as Room;
            if (room == null)
                throw new Exception($"The aspect container should be of type 'Room'!");

            var variant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            return (double) room.GetDesignTemperature(
                moduleType,
                seasonType,
                timeOfDayType,
                variant);
        }
        private void StateScheduleLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add, Remove and Reset reload the full state-schedule library into the view. Move
            // changes nothing the view needs. Any other action, such as Replace, throws
            // InvalidOperationException.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    View.SetStateSchedule(Libraries.StateScheduleLibrary);
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        private void SubscribeToExternalEvents()
        {
            // ViewUpdated is hooked in every mode, but library changes are watched only outside
            // Administration.
            View.ViewUpdated += TimeScheduleStateViewUpdated;
            if (View.ViewInputMode != ComponentInputModeType.Administration)
            {
                Libraries.StateScheduleLibrary.CollectionChanged += StateScheduleLibraryCollectionChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            // Mirrors the subscription. The library handler is only detached if the input mode and
            // current project version are still those seen at subscribe time.
            View.ViewUpdated -= TimeScheduleStateViewUpdated;
            if (View.ViewInputMode != ComponentInputModeType.Administration)
            {
                Libraries.StateScheduleLibrary.CollectionChanged -= StateScheduleLibraryCollectionChanged;
            }
        }
        #endregion
    }
}
