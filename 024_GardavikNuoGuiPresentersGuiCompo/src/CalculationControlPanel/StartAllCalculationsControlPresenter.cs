/*
 * Groups CalculationControlPresenter children behind one button so they can be started or aborted
 * together. The three constructors build a column group for one variant, a row group for one
 * calculation definition, or a master group, differing otherwise only in the label text. A click
 * publishes a StartByMaster change, resets the progress display, starts each child in turn with a
 * short blocking delay and then marks the batch as started; a later click aborts the busy
 * children. Children call back into SetProgress, which averages their percentages, and
 * TrySetCalculationStateAndTime, which resets the view once no child is busy.
 * AddCalculationControlPresenter registers children and decides whether cancel and progress are
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Presenters.GuiComponents.CalculationControlPanel
{
    public class StartAllCalculationsControlPresenter : Presenter<ICalculationControlView>
    {
        #region Fields

        /// <summary>
        /// Milliseconds the start loop blocks after each child; with five children the loop blocks
        /// for at least 250 ms.
        /// </summary>
        private const int DelayCalculationStart = 50;

        private readonly EventAggregator _eventAggregator;
        private readonly ProjectVersion _projectVersion;
        private readonly IImageProducerFactory _imageProducerFactory;
        /// <summary>
        /// Always StartByMaster; it is the state published when a batch starts.
        /// </summary>
        private readonly CalculationChangeState _masterState;
        /// <summary>
        /// Placeholder process used only to publish the group's StartByMaster state change; it is owned
        /// and disposed here.
        /// </summary>
        private readonly CalculationProcess _stubProcess;
        /// <summary>
        /// Label shown on the view: column, row or master depending on the constructor used.
        /// </summary>
        private readonly string _setText;

        private bool _disposed;
        private bool _viewIsEnabled;
        private bool _isViewInitialized;
        /// <summary>
        /// Holds the averaged percentage from SetProgress, or 0 after a reset.
        /// </summary>
        private int _progress;
        /// <summary>
        /// Serializes SetProgress; a child calls it while holding the child's own lock.
        /// </summary>
        private readonly object _objectLock = new object();

        #endregion

        /// <summary>
        /// Column group: fixed to one variant, with CalculationDefinition left null.
        /// </summary>
        public StartAllCalculationsControlPresenter(ICalculationControlView view, Variant variant,
            EventAggregator eventAggregator, ProjectVersion projectVersion,
            IImageProducerFactory imageProducerFactory) : base(view)
        {
            Variant = variant;
            _eventAggregator = eventAggregator;
            _projectVersion = projectVersion;
            _imageProducerFactory = imageProducerFactory;
            _masterState = CalculationChangeState.StartByMaster;
            _stubProcess = new CalculationProcess(null, null, null, null);
            _setText = "column";
            CalculationControlPresenters = new List<CalculationControlPresenter>();
        }

        /// <summary>
        /// Row group: fixed to one calculation definition, with Variant left null.
        /// </summary>
        public StartAllCalculationsControlPresenter(ICalculationControlView view,
            CalculationDefinitionBase calculationDefinition,
            EventAggregator eventAggregator, ProjectVersion projectVersion,
            IImageProducerFactory imageProducerFactory) : base(view)
        {
            CalculationDefinition = calculationDefinition;
            _eventAggregator = eventAggregator;
            _projectVersion = projectVersion;
            _imageProducerFactory = imageProducerFactory;
            _masterState = CalculationChangeState.StartByMaster;
            _stubProcess = new CalculationProcess(null, null, null, null);
            _setText = "row";
            CalculationControlPresenters = new List<CalculationControlPresenter>();
        }

        /// <summary>
        /// Master group: neither a variant nor a definition is set.
        /// </summary>
        public StartAllCalculationsControlPresenter(ICalculationControlView view, EventAggregator eventAggregator, 
            ProjectVersion projectVersion, IImageProducerFactory imageProducerFactory) : base(view)
        {
            _eventAggregator = eventAggregator;
            _projectVersion = projectVersion;
            _imageProducerFactory = imageProducerFactory;
            _masterState = CalculationChangeState.StartByMaster;
            _stubProcess = new CalculationProcess(null, null, null, null);
            _setText = "master";
            CalculationControlPresenters = new List<CalculationControlPresenter>();
        }

        /// <summary>
        /// The _disposed flag limits detaching the click handler and disposing _stubProcess to the
        /// first call with disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalInstanceEvents();
                    _stubProcess.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #region Objects

        public virtual Variant Variant { get; }
        public virtual CalculationDefinitionBase CalculationDefinition { get; }
        internal List<CalculationControlPresenter> CalculationControlPresenters { get; }

        /// <summary>
        /// True while any child is busy; false for an empty group.
        /// </summary>
        public virtual bool IsCalculationRunning => CalculationControlPresenters.Any(ccp => ccp.CalculationIsBusy);
        /// <summary>
        /// Set after the start loop finishes and cleared when the view is reset. While it is false,
        /// SetProgress and TrySetCalculationStateAndTime do nothing, and an enabled click starts a
        /// new batch.
        /// </summary>
        internal virtual bool AllCalculationsStarted { get; set; }

        public virtual bool ViewIsEnabled
        {
            get => _viewIsEnabled;
            set
            {
                // Disabling is refused while any child is busy; enabling always applies.
                if (!value && IsCalculationRunning)
                {
                    return;
                }
                _viewIsEnabled = value;
                View.SetIsEnabled(_viewIsEnabled);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Cancel and progress start enabled here, and each AddCalculationControlPresenter call
        /// recomputes them from the children. A second call throws.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            UpdateView();
            View.SetCancelIsEnabled(true);
            View.SetProgressIsEnabled(true);
            SubscribeToExternalInstanceEvents();

            _isViewInitialized = true;
        }

        private void SubscribeToExternalInstanceEvents()
        {
            View.Click += ViewOnClick;
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            View.Click -= ViewOnClick;
        }

        private void ViewOnClick(object sender, EventArgs e)
        {
            ManageCalculations();
        }

        private void UpdateView()
        {
            // Resets the view to NeverStarted and re-applies the label; the shown progress is left
            // as it is.
            View.SetCalculationState(CalculationChangeState.NeverStarted);
            View.SetCalculationText(_setText);
        }

        /// <summary>
        /// Called by a child when its calculation ends, and by this group right after its start; the
        /// view is reset only once no child is still busy and a batch was started by this group.
        /// </summary>
        internal void TrySetCalculationStateAndTime()
        {
            if (IsCalculationRunning || !AllCalculationsStarted)
            {
                return;
            }
            UpdateView();
            AllCalculationsStarted = false;
        }

        private void ManageCalculations()
        {
            // The start path runs only when the view is enabled and no batch is marked started.
            // Every other click, including one on a disabled view, goes to the abort path, which
            // touches only busy children.
            if (ViewIsEnabled && !AllCalculationsStarted)
            {
                if (_projectVersion != null)
                {
                    // only a single calculation event is published, even if multiple calculations are performed in batch
                    foreach (var activeVariant in CalculationControlPresenters.Select(x => x.Variant).Distinct())
                    {
                        _eventAggregator?.GetEvent<GeometryRecalculationEvent>().
                            Publish(new GeometryRecalculationEventArgs(activeVariant, null, true));
                    }
                }
                // Images are produced once for the whole batch, before any child starts.
                CreatePersistentFloorPlanImages();
                StartAllCalculations();
                // Shown after the loop, when AllCalculationsStarted is already true.
                View.SetCalculationState(CalculationChangeState.Started);
                // Children that ended during the start loop, or never started (licence check),
                // send no later end, so the group resets itself here when none is busy.
                TrySetCalculationStateAndTime();
            }
            else
            {
                AbortAllCalculations();
            }
        }

        private void CreatePersistentFloorPlanImages()
        {
            var floorPlanImageProducer = _imageProducerFactory.CreateFloorPlanImagesProducer(true);
            var (width, height) = GetImageDimensions();
            floorPlanImageProducer.CreateImageList(width, height);
        }

        private static (int width, int height) GetImageDimensions()
        {
            var docPartFactory = ServiceLocator.Container.Resolve<IDocumentPartFactory>();
            var imageWidth = docPartFactory.ConvertPointToPixel(docPartFactory.TextBodyWidth);
            var imageHeight = docPartFactory.ConvertPointToPixel(docPartFactory.MaximumImageHeight);

            return (imageWidth, imageHeight);
        }

        private void StartAllCalculations()
        {
            // The StartByMaster change is published before the children start, and progress is reset to
            // 0% so the new batch does not show the old average.
            var calculationChange = new CalculationChange(_stubProcess, _masterState);
            OnCalculationChanged(calculationChange);
            ResetCalculationProgress();

            // Children are started in list order, each through its own licence check; a refused
            // child never becomes busy.
            foreach (var presenter in CalculationControlPresenters)
            {
                presenter.StartCalculation();
                // delay is required to update the GUI while starting multiple calculations
                Task.Delay(DelayCalculationStart).Wait();
            }
            // Set only after the loop, so progress and end callbacks from children during the loop
            // return early. For example, a child that ends within the loop calls
            // TrySetCalculationStateAndTime while this is still false, and the reset is left to
            // the call after the loop.
            AllCalculationsStarted = true;
        }

        private void AbortAllCalculations()
        {
            // Only busy children are asked to abort, which keeps the precondition of
            // AbortCalculation.
            foreach (var presenter in CalculationControlPresenters.Where(presenter => presenter.CalculationIsBusy))
            {
                presenter.AbortCalculation();
            }
        }

        private void OnCalculationChanged(CalculationChange calculationChange)
        {
            // Publishes on the shared CalculationChangedEvent, so every subscribed child presenter
            // receives the group's change.
            _eventAggregator.GetEvent<CalculationChangedEvent>().Publish(calculationChange);
        }

        public virtual void AddCalculationControlPresenter(CalculationControlPresenter calculationControlPresenter) 
        {
            // Duplicates are ignored.
            if (!CalculationControlPresenters.Contains(calculationControlPresenter))
            {
                CalculationControlPresenters.Add(calculationControlPresenter);
            }

            // Both flags are recomputed over all children on each add: cancel is shown if any
            // child supports cancellation, and progress if any child reports progress. For
            // example, two children with progress flags false and true leave progress enabled.
            View.SetCancelIsEnabled(false);
            View.SetProgressIsEnabled(false);

            foreach (var presenter in CalculationControlPresenters)
            {
                if (presenter.CancelIsEnabled)
                {
                    View.SetCancelIsEnabled(true);
                }

                if (presenter.ProgressIsEnabled)
                {
                    View.SetProgressIsEnabled(true);
                }
            }
        }

        public virtual void RemoveCalculationControlPresenter(CalculationControlPresenter presenter)
        {
            // Only drops the child from the list; the view's cancel and progress flags stay as the
            // last add left them.
            CalculationControlPresenters.Remove(presenter);
        }

        public void SetProgress()
        {
            lock (_objectLock)
            {
                // Averages over the children that report progress, using integer division. For
                // example, three such children at 40, 55 and 80 give 175 / 3 = 58. With no such
                // child, or before a batch is marked started, nothing happens, which also avoids
                // dividing by zero.
                var calculations = RelevantCalculations();
                if (calculations <= 0 || !AllCalculationsStarted)
                {
                    return;
                }

                _progress = 0;
                foreach (var presenter in CalculationControlPresenters.Where(p => p.ProgressIsEnabled))
                {
                    _progress += presenter.GetCurrentProgress();
                }

                // An average above 100 is not shown.
                if (_progress / calculations > 100)
                {
                    return;
                }
                _progress = _progress / calculations;
                View.SetCalculationProgress(new ProgressChange(_progress, GetStateProgress(_progress)));
            }
        }

        /// <summary>
        /// Formats the percentage with the PercentageFormat resource in the current culture.
        /// </summary>
        private static string GetStateProgress(int progress) => string.Format(CultureInfo.CurrentCulture,
            Resources.PercentageFormat, progress);

        /// <summary>
        /// Also called at every batch start, before the first child is started.
        /// </summary>
        private void ResetCalculationProgress()
        {
            _progress = 0;
            View.SetCalculationProgress(new ProgressChange(0, GetStateProgress(_progress)));
        }

        /// <summary>
        /// Number of children whose progress is averaged; zero makes SetProgress return early.
        /// </summary>
        internal int RelevantCalculations() => CalculationControlPresenters.Count(p => p.ProgressIsEnabled);

        /// <summary>
        /// Returns whatever SetProgress or ResetCalculationProgress last stored in _progress.
        /// </summary>
        internal int GetOverallProgress()
        {
            return _progress;
        }

        #endregion
    }
}
