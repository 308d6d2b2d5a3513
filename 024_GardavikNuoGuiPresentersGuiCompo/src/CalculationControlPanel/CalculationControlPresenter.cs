/*
 * Drives the button for one calculation, identified by a calculation definition and a variant. A
 * click starts the calculation after a licence check or, while it runs, aborts it. State and
 * progress arrive through the event aggregator as CalculationChangedEvent and
 * CalculationProgressChangedEvent; each handler drops events for other definitions or variants and
 * shows the rest on the view. A Started change marks the presenter busy and keeps the running
 * process, and any terminal change clears both and asks the row, column and master group
 * presenters to reset. Progress is stored per presenter so those groups can average it, and
 * InitView must run once before events or clicks are handled.
 */
using System;
using System.Globalization;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using ProjectActivity = Gardavik.NuoGui.DomainModel.Interfaces.ProjectActivity;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Presenters.GuiComponents.CalculationControlPanel
{
    public class CalculationControlPresenter : Presenter<ICalculationControlView>
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CalculationControlPresenter));
        private static readonly ILog DiagnosticLogger = LogManager.GetLogger("CalculationControlPresenter");
        private readonly LicenseProvider _licenseProvider;
        private readonly EventAggregator _eventAggregator;
        private readonly ProjectVersion _projectVersion;
        private readonly ModuleCalculationHandler _moduleCalculationHandler;
        private readonly IImageProducerFactory _imageProducerFactory;
        private bool _disposed;
        /// <summary>
        /// Mirrors the last value pushed to the view through ViewIsEnabled.
        /// </summary>
        private bool _viewIsEnabled;
        /// <summary>
        /// True from a matching Started change, or from an active calculation found by UpdateView,
        /// until a terminal change arrives.
        /// </summary>
        private bool _calculationIsBusy;
        /// <summary>
        /// Last PercentProgress received for this calculation; the group presenters read it through
        /// GetCurrentProgress.
        /// </summary>
        private int _currentProgress;
        /// <summary>
        /// Set and cleared together with _calculationIsBusy, in both the change handler and
        /// UpdateView.
        /// </summary>
        private CalculationProcess _calculationProcess;
        /// <summary>
        /// Guards progress handling; the group presenters recompute their averages while this lock
        /// is held.
        /// </summary>
        private readonly object _objectLock = new object();

        #endregion

        /// <summary>
        /// Only stores its arguments; nothing reaches the view or the event aggregator until
        /// InitView. projectVersion may be null, which UpdateView, ManageCalculation and
        /// IsSameVariant each handle.
        /// </summary>
        public CalculationControlPresenter(ICalculationControlView view, 
            CalculationDefinitionBase calculationDefinition, Variant variant,
            LicenseProvider licenseProvider, EventAggregator eventAggregator,
            ProjectVersion projectVersion, ModuleCalculationHandler moduleCalculationHandler, 
            IImageProducerFactory imageProducerFactory) : base(view)
        {
            CalculationDefinition = calculationDefinition;
            Variant = variant;
            _licenseProvider = licenseProvider;
            _eventAggregator = eventAggregator;
            _projectVersion = projectVersion;
            _moduleCalculationHandler = moduleCalculationHandler;
            _imageProducerFactory = imageProducerFactory;
        }

        /// <summary>
        /// The _disposed flag limits unsubscribing to the first call with disposing true;
        /// base.Dispose still runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalInstanceEvents();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #region Objects

        public virtual Variant Variant { get; }
        public virtual CalculationDefinitionBase CalculationDefinition { get; }

        /// <summary>
        /// Group presenters this one reports to; any of them may be null, and each is called on
        /// terminal changes and on progress updates.
        /// </summary>
        internal virtual StartAllCalculationsControlPresenter RowPresenter { get; set; }
        internal virtual StartAllCalculationsControlPresenter ColumnPresenter { get; set; }
        internal virtual StartAllCalculationsControlPresenter MasterPresenter { get; set; }

        /// <summary>
        /// Copied from the definition in InitView; ProgressIsEnabled gates progress handling and
        /// decides whether this presenter counts toward the group averages.
        /// </summary>
        internal virtual bool ProgressIsEnabled { get; private set; }
        internal virtual bool CancelIsEnabled { get; set; }

        public virtual bool CalculationIsBusy => _calculationIsBusy;
        protected bool IsViewInitialized { get; set; }

        public virtual bool ViewIsEnabled
        {
            get => _viewIsEnabled;
            set
            {
                // Enabling always applies, while disabling is ignored during a calculation. For
                // example, value false with _calculationIsBusy true leaves both the field and the
                // view unchanged.
                if (value || !_calculationIsBusy)
                {
                    _viewIsEnabled = value;
                    View.SetIsEnabled(_viewIsEnabled);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Order matters: the cancel and progress flags are read from the definition first,
        /// UpdateView shows any state already known, and only then are handlers subscribed. As a
        /// result, no event is handled before the view has its initial state. A second call throws.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (IsViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            CancelIsEnabled = CalculationDefinition.SupportsCancellation;
            ProgressIsEnabled = CalculationDefinition.ReportsProgress;
            UpdateView();
            View.SetCancelIsEnabled(CancelIsEnabled);
            View.SetProgressIsEnabled(ProgressIsEnabled);
            SubscribeToExternalInstanceEvents();

            IsViewInitialized = true;
        }

        private void SubscribeToExternalInstanceEvents()
        {
            _eventAggregator.GetEvent<CalculationChangedEvent>().Subscribe(HandleCalculationChangedEvent);
            _eventAggregator.GetEvent<CalculationProgressChangedEvent>().Subscribe(HandleCalculationProgressChangedEvent);
            View.Click += ViewOnClick;
        }

        /// <summary>
        /// The null check on the aggregator lets an instance built without one be disposed; the
        /// view's Click handler is removed regardless.
        /// </summary>
        private void UnsubscribeFromExternalInstanceEvents()
        {
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<CalculationChangedEvent>().Unsubscribe(HandleCalculationChangedEvent);
                _eventAggregator.GetEvent<CalculationProgressChangedEvent>().Unsubscribe(HandleCalculationProgressChangedEvent);
            }
            View.Click -= ViewOnClick;
        }

        private void ViewOnClick(object sender, EventArgs e)
        {
            ManageCalculation();
        }

        private void HandleCalculationChangedEvent(CalculationChange calculationChange)
        {
            // Only changes for this definition and a matching variant (see IsSameVariant) are
            // handled. The view shows every matching state, including StartByMaster, None and
            // NeverStarted, which change nothing else here.
            if (calculationChange.Calculation.CalculationDefinition == CalculationDefinition
                && IsSameVariant(calculationChange.Calculation.Variant))
            {
                View.SetCalculationState(calculationChange.ChangeState);
                if (FeatureSwitch.IsDiagnosticModeEnabled)
                {
                    DiagnosticLogger.DebugFormat("Calculation state: {0} - {1} {2}",
                        CalculationDefinition.Caption, calculationChange.ChangeState, calculationChange.Error);
                }

                switch (calculationChange.ChangeState)
                {
                    case CalculationChangeState.StartByMaster:
                        break;
                    case CalculationChangeState.None:
                        break;
                    case CalculationChangeState.NeverStarted:
                        break;
                    case CalculationChangeState.Started:
                        // Busy state and the process come from this event rather than from
                        // StartCalculation. Between the start request and this change, the
                        // presenter is still idle.
                        _calculationIsBusy = true;
                        _calculationProcess = calculationChange.Calculation;
                        View.SetCalculationTime(calculationChange.Time);
                        break;
                    case CalculationChangeState.Error:
                    case CalculationChangeState.Canceled:
                    case CalculationChangeState.Success:
                        // All three terminal states end the run the same way. The group presenters
                        // are told afterwards, so their IsCalculationRunning check already sees
                        // this presenter as idle.
                        _calculationIsBusy = false;
                        _calculationProcess = null;
                        RowPresenter?.TrySetCalculationStateAndTime();
                        ColumnPresenter?.TrySetCalculationStateAndTime();
                        MasterPresenter?.TrySetCalculationStateAndTime();
                        break;
                    default:
                        // Any state not listed is rejected with an exception rather than ignored.
                        throw new InvalidOperationException(string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.Exception_ValueNotHandledFormat, calculationChange.ChangeState));
                }
            }
        }

        private void HandleCalculationProgressChangedEvent(CalculationProgressChange calculationProgressChange)
        {
            lock (_objectLock)
            {
                // Progress is dropped when this definition does not report progress or the event
                // belongs to another calculation, so _currentProgress only holds this
                // calculation's own percentage.
                if (!ProgressIsEnabled ||
                    calculationProgressChange.Calculation.CalculationDefinition != CalculationDefinition ||
                    !IsSameVariant(calculationProgressChange.Calculation.Variant))
                {
                    return;
                }

                _currentProgress = calculationProgressChange.ProgressChange.PercentProgress;
                View.SetCalculationProgress(calculationProgressChange.ProgressChange);
                if (FeatureSwitch.IsDiagnosticModeEnabled)
                {
                    DiagnosticLogger.DebugFormat("Calculation progress: {0} - {1} - {2}% {3}",
                        CalculationDefinition.Caption, Variant, _currentProgress,
                        calculationProgressChange.ProgressChange.StateProgress);
                }

                // The groups average after _currentProgress was updated and while this lock is
                // still held.
                RowPresenter?.SetProgress();
                ColumnPresenter?.SetProgress();
                MasterPresenter?.SetProgress();
            }
        }

        /// <summary>
        /// Uses three sources in priority order. First is a calculation the handler reports as
        /// still active, which restores busy state, time and progress. Next is the stored result
        /// for this definition and variant in the project version. Last is NeverStarted with no
        /// time when there is no project version.
        /// </summary>
        private void UpdateView()
        {
            if (_moduleCalculationHandler.TryGetActiveCalculation(CalculationDefinition, Variant,
                    out var calculationProcess))
            {
                _calculationProcess = calculationProcess;
                _calculationIsBusy = true;
                View.SetCalculationState(CalculationChangeState.Started);
                View.SetCalculationTime(_calculationProcess.CalculationTime);
                View.SetCalculationProgress(_calculationProcess.CalculationProgress);
            }
            else if (_projectVersion != null)
            {
                // The project lookup runs inside the scope returned by BeginNonResponsiveModus,
                // which ends when the using block exits.
                using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                {
                    var calculationInfo = _projectVersion.GetVariantCalculationInfo(CalculationDefinition.TypeId, Variant);
                    View.SetCalculationState(calculationInfo.CalculationState.ToCalculationChangeState());
                    View.SetCalculationTime(calculationInfo.CalculationTime);
                }
            }
            else
            {
                View.SetCalculationState(CalculationChangeState.NeverStarted);
                View.SetCalculationTime(null);
            }
        }

        /// <summary>
        /// A click either starts or aborts. Starting needs an enabled, idle view; the geometry
        /// recalculation is published only when a project version exists, and floor plan images are
        /// produced before the start request. Aborting needs cancellation support and a busy state.
        /// A click on a disabled idle view, or on a busy one without cancellation, does nothing.
        /// </summary>
        private void ManageCalculation()
        {
            if (ViewIsEnabled && !_calculationIsBusy)
            {
                if (_projectVersion != null)
                {
                    _eventAggregator?.GetEvent<GeometryRecalculationEvent>().
                        Publish(new GeometryRecalculationEventArgs(Variant, null, true));
                }
                CreatePersistentFloorPlanImages();
                StartCalculation();
            }
            else if (CancelIsEnabled && _calculationIsBusy)
            {
                AbortCalculation();
            }
        }

        private void ResetCalculationChangedEventSubscription()
        {
            // events are resubscribed (Unsubscribe / Subscribe) to prioritize this presenter&view over others
            _eventAggregator.GetEvent<CalculationChangedEvent>().Unsubscribe(HandleCalculationChangedEvent);
            _eventAggregator.GetEvent<CalculationChangedEvent>().Subscribe(HandleCalculationChangedEvent);
        }

        /// <summary>
        /// Does not mark the presenter busy. It publishes CalculationActivatedEvent when the
        /// licence allows Calculate; otherwise the user gets a CalculationIsNotAllowed notice and
        /// no event follows. The group presenter calls this directly for each child, without
        /// ManageCalculation's checks.
        /// </summary>
        public virtual void StartCalculation()
        {
            ResetCalculationChangedEventSubscription();
            if (_licenseProvider.CheckActivityAllowance(ProjectActivity.Calculate))
            {
                _eventAggregator?.GetEvent<CalculationActivatedEvent>().
                    Publish(new CalculationActivation(CalculationDefinition, Variant));
            }
            else
            {
                Logger.NotifyUserFormat(ErrorKey.CalculationIsNotAllowed, CalculationDefinition.Caption);
            }
        }

        /// <summary>
        /// Produces a floor plan image list sized to the document layout before the calculation is
        /// requested.
        /// </summary>
        private void CreatePersistentFloorPlanImages()
        {
            var floorPlanImageProducer = _imageProducerFactory.CreateFloorPlanImagesProducer(true);
            var (width, height) = GetImageDimensions();
            floorPlanImageProducer.CreateImageList(width, height);
        }

        /// <summary>
        /// Width is the document text body width and height the maximum image height, both
        /// converted from points to pixels by the factory resolved from the service container.
        /// </summary>
        private static (int width, int height) GetImageDimensions()
        {
            var docPartFactory = ServiceLocator.Container.Resolve<IDocumentPartFactory>();
            var imageWidth = docPartFactory.ConvertPointToPixel(docPartFactory.TextBodyWidth);
            var imageHeight = docPartFactory.ConvertPointToPixel(docPartFactory.MaximumImageHeight);

            return (imageWidth, imageHeight);
        }

        /// <summary>
        /// Only valid while busy: _calculationProcess is set on Started and cleared on any
        /// terminal state. ManageCalculation and the group presenter call this only in that case.
        /// </summary>
        public virtual void AbortCalculation()
        {
            _calculationProcess.IsCanceled();
        }

        private bool IsSameVariant(Variant variant)
        {
            // Because && binds tighter than ||, a match is either the same variant, or a null
            // event variant while a project version exists whose current variant is this
            // presenter's variant. Without a project version, a null event variant matches only
            // when this presenter's Variant is null too.
            return variant == Variant || variant == null && _projectVersion != null
                                && _projectVersion.CurrentVariant == Variant;
        }

        /// <summary>
        /// Returns the last percentage stored by the progress handler; a terminal change does not
        /// reset it.
        /// </summary>
        internal virtual int GetCurrentProgress()
        {
            return _currentProgress;
        }

        #endregion
    }
}
