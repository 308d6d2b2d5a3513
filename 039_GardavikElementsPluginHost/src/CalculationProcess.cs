/*
 * Runs one calculation definition for one variant on a thread-pool task and reports its lifecycle
 * through the event aggregator and the project version. Init must be called before a run: it
 * creates the progress forwarder and subscribes to project changes, and any project change
 * requests cancellation. StartCalculationAsync first marks the run busy and publishes Started,
 * then runs Calculate with this process as the callback object. When the task ends, PostProcess or
 * the catch block clears the busy flag, writes the final state to the project and publishes it.
 * _lockObject serializes setup, post-processing, cancellation checks, progress reports and
 * disposal.
 */
using log4net;
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.Properties;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

namespace Gardavik.Elements.PluginHost
{
    public class CalculationProcess : CalculationProcessBase, IDisposable
    {
        /// <summary>
        /// The logger is named after the declaring type, which reflection finds from the static
        /// initializer that is running.
        /// </summary>
        private static readonly ILog Logger =
            LogManager.GetLogger(MethodInfo.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Only stores dependencies and creates a fresh ProcessId; nothing subscribes to events
        /// until Init runs.
        /// </summary>
        public CalculationProcess(CalculationDefinitionBase calculationDefinition, Variant variant, EventAggregator eventAggregator, ProjectVersion projectVersion)
        {
            _eventAggregator = eventAggregator;
            CalculationDefinition = calculationDefinition;
            Variant = variant;
            ProjectVersion = projectVersion;
            ProcessId = Guid.NewGuid();
        }

        public void Init()
        {
            // The disposed check comes first, so calling Init after Dispose throws
            // ObjectDisposedException rather than the already-initialized error.
            if (_disposed) throw new ObjectDisposedException(ToString());

            if (_isInitialized)
                throw new InvalidOperationException("This object is already initialized.");

            // Progress<T> captures the SynchronizationContext current at this call, so
            // OnCalculationProgressChanged is posted there, or to the thread pool if there is
            // none, not run on the calculating thread. ReportProgress uses this field, so Init
            // must come before a run.
            _calculationProgress = new Progress<CalculationProgressChange>(OnCalculationProgressChanged);
            SubscribeToExternalInstanceEvents();

            _isInitialized = true;
        }

        private void SubscribeToExternalInstanceEvents()
        {
            _projectChangedEvent = _eventAggregator.GetEvent<ProjectChangedEvent>();
            // Every project change is routed to HandleProjectChangedEvent, whatever it contains.
            _projectChangedEvent.Subscribe(HandleProjectChangedEvent);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs under the lock so disposal cannot interleave with setup or a cancellation check. A
        /// second call returns early. When disposing is false, only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (_lockObject)
            {
                if (_disposed)
                {
                    return;
                }

                if (disposing)
                {
                    UnsubscribeFromExternalInstanceEvents();
                }

                _disposed = true;
            }
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            // Null-conditional because Dispose can run without Init ever having subscribed.
            _projectChangedEvent?.Unsubscribe(HandleProjectChangedEvent);
        }

        public virtual CalculationDefinitionBase CalculationDefinition { get; }

        public virtual Variant Variant { get; }

        public virtual ProjectVersion ProjectVersion { get; }

        /// <summary>
        /// Throws if disposed or if a run is already busy, so a second overlapping start fails
        /// here. It then clears the cancellation and error flags left by the previous run, stamps
        /// the start time, sets busy and publishes Started. All of this happens before the lock is
        /// released.
        /// </summary>
        private void SetupCalculationData()
        {
            lock (_lockObject)
            {
                if (_disposed) throw new ObjectDisposedException(ToString());

                if (_calculationIsBusy)
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Resources.CalculationProcess_StartCalculation_CalculationAlreadyRunning, CalculationDefinition.Caption));

                Logger.NotifyUserFormat(ErrorKey.Elements_PlugInHost_Calculations_StartingCalculation,
                    CalculationDefinition.Caption);

                // One timestamp feeds CalculationTime, the project's variant info and the Started
                // change, so all three agree.
                DateTime calculationTime = DateTime.Now;
                _cancellationRequested = false;
                _errorReported = false;
                CalculationTime = calculationTime;
                UpdateProjectCalculationTime(calculationTime);

                _calculationIsBusy = true;
                OnCalculationChanged(new CalculationChange(this, CalculationChangeState.Started, calculationTime));
            }
        }

        /// <summary>
        /// The scope opened by BeginNonResponsiveModus stays open until the run has finished and
        /// its final state has been published.
        /// </summary>
        public async Task StartCalculationAsync()
        {
            using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            {
                // Runs on the caller's thread before the task starts. Its exceptions fault the
                // returned task, and no Error change is published for them because they occur
                // outside the try.
                SetupCalculationData();

                var task = Task.Run(() =>
                {
                    // The worker thread takes the user's GUI culture as its UI culture, so
                    // culture-sensitive resource lookups inside Calculate use it.
                    Thread.CurrentThread.CurrentUICulture =
                        CultureInfo.GetCultureInfo(UserSettings.GuiCulture);

                    // Calculate receives this process. Through the overrides below it can check
                    // for cancellation, report progress and flag errors.
                    CalculationDefinition.Calculate(this);
                });

                try
                {
                    // If Calculate throws, awaiting rethrows, PostProcess is skipped and the catch
                    // publishes an Error change instead.
                    await task;
                    PostProcess();
                }
                catch
                {
                    // Only the first inner exception is reported. _cancellationRequested and
                    // _errorReported are cleared when the next run starts.
                    var calculationChange = new CalculationChange(this, CalculationChangeState.Error,
                        task.Exception.InnerException);
                    Logger.NotifyUserFormat(ErrorKey.Elements_PlugInHost_Calculations_CalculationFailed,
                        task.Exception.InnerException, CalculationDefinition.Caption);

                    // Busy is cleared before the Error state is written and published, so a
                    // handler already sees IsBusy as false.
                    _calculationIsBusy = false;

                    UpdateProjectCalculationState(calculationChange.ChangeState);
                    OnCalculationChanged(calculationChange);
                }
                finally
                {
                    task.Dispose();
                }
            }
        }

        /// <summary>
        /// Precedence is cancellation, then a reported error, then success. For example, a run in
        /// which IsCanceled returned true and ReportError was also called ends as Canceled.
        /// </summary>
        private void PostProcess()
        {
            lock (_lockObject)
            {
                CalculationChangeState changeState;
                if (_cancellationRequested)
                {
                    changeState = CalculationChangeState.Canceled;
                    Logger.NotifyUserFormat(ErrorKey.Elements_PlugInHost_Calculations_CalculationCanceled,
                        CalculationDefinition.Caption);
                }
                else if (_errorReported)
                {
                    Logger.NotifyUserFormat(ErrorKey.Elements_PlugInHost_Calculations_CalculationAborted,
                        CalculationDefinition.Caption);
                    changeState = CalculationChangeState.Error;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.Elements_PlugInHost_Calculations_CalculationFinished,
                        CalculationDefinition.Caption);

                    changeState = CalculationChangeState.Success;
                }

                // Uses the overload without a time, so Time is the moment the run completes.
                var calculationChange = new CalculationChange(this, changeState);

                _calculationIsBusy = false;

                UpdateProjectCalculationState(calculationChange.ChangeState);
                OnCalculationChanged(calculationChange);
            }
        }

        /// <summary>
        /// Resolved from the service locator on every access; nothing is cached.
        /// </summary>
        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        protected void OnCalculationChanged(CalculationChange calculationChange)
        {
            _eventAggregator.GetEvent<CalculationChangedEvent>().Publish(calculationChange);
        }

        /// <summary>
        /// Called through the Progress&lt;T&gt; created in Init. The change is published before it
        /// is stored, so a handler that reads CalculationProgress still sees the previous value.
        /// </summary>
        protected void OnCalculationProgressChanged(CalculationProgressChange calculationProgressChange)
        {
            Enforcer.ArgumentNotNull(calculationProgressChange, nameof(calculationProgressChange));

            _eventAggregator.GetEvent<CalculationProgressChangedEvent>().Publish(calculationProgressChange);

            CalculationProgress = calculationProgressChange.ProgressChange;
        }

        public override Guid ProcessId { get; }

        public override bool IsBusy
        {
            // Read without taking the lock.
            get { return _calculationIsBusy; }
        }

        public override bool CancellationPending
        {
            get
            {
                lock (_lockObject)
                {
                    // The flag is set only by IsCanceled and cleared at the next run's setup.
                    return CalculationDefinition.SupportsCancellation && _cancellationRequested;
                }
            }
        }

        public virtual DateTime? CalculationTime { get; private set; }

        public ProgressChange CalculationProgress { get; private set; }

        /// <summary>
        /// Besides answering, this sets the cancellation flag whenever the process is not disposed,
        /// is busy and its definition supports cancellation. Any call made in that state therefore
        /// returns true. In every other case it returns false and changes nothing.
        /// </summary>
        public override bool IsCanceled()
        {
            lock (_lockObject)
            {
                if (_disposed || !CalculationDefinition.SupportsCancellation || !_calculationIsBusy)
                {
                    return false;
                }

                // The assignment stores true and yields it as the return value.
                return _cancellationRequested = true;
            }
        }

        public override void ReportProgress(int percentProgress)
        {
            ReportProgress(percentProgress, null);
        }

        /// <summary>
        /// The report is dropped silently when the definition does not report progress or no run is
        /// busy, for example a late report after PostProcess. The percentage is passed on without a
        /// range check.
        /// </summary>
        public override void ReportProgress(int percentProgress, string stateProgress)
        {
            lock (_lockObject)
            {
                if (!CalculationDefinition.ReportsProgress || !_calculationIsBusy)
                {
                    return;
                }

                var calculationProgressChange = new CalculationProgressChange(this, percentProgress, stateProgress);
                _calculationProgress.Report(calculationProgressChange);
            }
        }

        /// <summary>
        /// Sets the flag without the lock. The Error state and the Aborted message come from
        /// PostProcess, but only once Calculate returns without throwing.
        /// </summary>
        public override void ReportError()
        {
            _errorReported = true;
        }

        private void UpdateProjectCalculationTime(DateTime calculationTime)
        {
            // Without a project version, only this object's CalculationTime records the start.
            if (ProjectVersion != null)
            {
                VariantCalculationInfo variantCalculationInfo =
                    ProjectVersion.GetVariantCalculationInfo(CalculationDefinition.TypeId, Variant);
                // The variant is marked Started with its start time before the run begins.
                variantCalculationInfo.CalculationState = Gardavik.NuoGui.DomainModel.ProjectManagementModel.CalculationState.Started;
                variantCalculationInfo.CalculationTime = calculationTime;
            }
        }

        /// <summary>
        /// Maps the final state onto the project's state through ToCalculationState. A canceled run
        /// clears the stored time, while Success and Error keep the start time written at setup.
        /// </summary>
        private void UpdateProjectCalculationState(CalculationChangeState calculationChangeState)
        {
            if (ProjectVersion != null)
            {
                VariantCalculationInfo variantCalculationInfo =
                    ProjectVersion.GetVariantCalculationInfo(CalculationDefinition.TypeId, Variant);
                variantCalculationInfo.CalculationState = calculationChangeState.ToCalculationState();
                if (calculationChangeState == CalculationChangeState.Canceled)
                {
                    variantCalculationInfo.CalculationTime = null;
                }
            }
        }

        private readonly object _lockObject = new object();
        private bool _disposed;
        private readonly EventAggregator _eventAggregator;
        private bool _isInitialized;
        private bool _calculationIsBusy;
        private bool _cancellationRequested;
        private bool _errorReported;
        private ProjectChangedEvent _projectChangedEvent;
        private IProgress<CalculationProgressChange> _calculationProgress;

        private void HandleProjectChangedEvent(ProjectChange projectChange)
        {
            // The result is ignored. The call only sets the cancellation flag when a cancellable
            // run is busy; otherwise a project change has no effect.
            IsCanceled();
        }
    }
}
