/*
 * Runs plugin calculations synchronously. TryExecuteCalculation checks the license and that the
 * definition is among the filtered ones. It then registers a RunningCalculationState keyed by
 * definition and variant, publishes a CalculationActivatedEvent, and blocks the caller until a
 * CalculationChangedEvent for that key reports an end state. The caller then calls
 * CalculationHasSucceeded, which reads the recorded state, disposes the entry and removes it. Init
 * must run once first to subscribe to the aggregator's events. Dispose releases the remaining
 * entries and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostAccess;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using ProjectActivity = Gardavik.NuoGui.DomainModel.Interfaces.ProjectActivity;

namespace Gardavik.Elements.PluginHost
{
    public class CalculationHost : CalculationHostBase, IDisposable
    {
        private readonly CalculationDefinitionFilter _calculationDefinitionFilter;
        private readonly LicenseProvider _licenseProvider;
        private readonly EventAggregator _eventAggregator;

        /// <summary>
        /// Holds one entry per (definition, variant) pair. The same definition can be registered
        /// for different variants, but a second start for the same pair throws.
        /// </summary>
        private readonly Dictionary<(CalculationDefinitionBase calculationDefinition, Variant variant),
            RunningCalculationState> _runningCalculations;

        /// <summary>
        /// Replaced on every ProjectChangedEvent. It is null when no project is open, and then
        /// StartCalculation throws.
        /// </summary>
        private ProjectVersion _projectVersion;
        private bool _disposed;
        private bool _isInitialized;

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "AutoResetEvent is disposed through CalculationHost.Dispose")]
        public CalculationHost(CalculationDefinitionFilter calculationDefinitionFilter,
            LicenseProvider licenseProvider, EventAggregator eventAggregator, ProjectVersion projectVersion)
        {
            _calculationDefinitionFilter = calculationDefinitionFilter;
            _licenseProvider = licenseProvider;
            _eventAggregator = eventAggregator;
            _projectVersion = projectVersion;
            _runningCalculations = new
                Dictionary<(CalculationDefinitionBase calculationDefinition, Variant variant), RunningCalculationState>();
        }

        #region dispose

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Each entry still registered owns an AutoResetEvent, which is released here
                    // along with the entry.
                    foreach (var runningCalculation in _runningCalculations)
                    {
                        runningCalculation.Value.Dispose();
                    }

                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }
        }

        protected void ValidateNonDisposedState()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
        }

        #endregion dispose

        #region init

        public virtual void Init()
        {
            ValidateNonDisposedState();

            // Init subscribes the handlers, so a second call would subscribe them twice; it throws
            // instead.
            if (_isInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            SubscribeToExternalEvents();

            _isInitialized = true;
        }

        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<CalculationChangedEvent>().Subscribe(HandleCalculationChangedEvent);
            _eventAggregator.GetEvent<ProjectChangedEvent>().Subscribe(HandleProjectChangedEvent);
        }

        private void UnsubscribeFromExternalEvents()
        {
            // Covers a host constructed without an aggregator, so Dispose still completes.
            if (_eventAggregator == null)
            {
                return;
            }

            _eventAggregator.GetEvent<CalculationChangedEvent>().Unsubscribe(HandleCalculationChangedEvent);
            _eventAggregator.GetEvent<ProjectChangedEvent>().Unsubscribe(HandleProjectChangedEvent);
        }

        #endregion init

        #region events

        /// <summary>
        /// Every change state is recorded on the matching entry, so CalculationHasSucceeded later
        /// sees the last one. The blocked caller is released only by end states and Blocked.
        /// </summary>
        private void HandleCalculationChangedEvent(CalculationChange calculationChange)
        {
            var calculation = calculationChange.Calculation;
            var key = (calculation.CalculationDefinition, calculation.Variant);
            if (!_runningCalculations.TryGetValue(key, out var calculationState))
            {
                // Nothing to do here, anybody can publish a calculation finished event
                return;
            }

            // The state is stored before the switch, so even an unhandled value is recorded before
            // the exception below.
            calculationState.State = calculationChange.ChangeState;
            switch (calculationChange.ChangeState)
            {
                case CalculationChangeState.Started:
                case CalculationChangeState.Invalid:
                // These states leave the caller blocked; the calculation's end (Success, Failure,
                // Cancelled) or Blocked releases it.
                case CalculationChangeState.Running:
                    break;

                case CalculationChangeState.Success:
                case CalculationChangeState.Failure:
                case CalculationChangeState.Blocked:
                case CalculationChangeState.Cancelled:
                    calculationState.Unblock();
                    break;

                // A state not listed above throws InvalidOperationException from inside the event
                // handler, on the thread that published the change.
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Resources.Exception_ValueNotHandled, calculationChange.ChangeState));
            }
        }

        private void HandleProjectChangedEvent(ProjectChange projectChange)
        {
            // A change with no new project sets null, and later starts throw until a project is
            // opened again.
            _projectVersion = projectChange.NewProject?.CurrentProjectVersion;
        }

        #endregion events

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "The AutoResetEvents are all disposed when the CalculationHost instance is disposed")]
        public override bool CalculationHasSucceeded(CalculationDefinitionBase calculationDefinition,
            CalculationProcessBase calculationProcess)
        {
            if (calculationProcess == null)
            {
                throw new ArgumentNullException(nameof(calculationProcess));
            }

            // The process must be the concrete CalculationProcess, and other subtypes throw
            // InvalidCastException. The key combines the given definition with the wrapper's
            // variant, the same way StartCalculation builds it.
            var processWrapper = (CalculationProcess) calculationProcess;
            var key = (calculationDefinition, processWrapper.Variant);
            if (!_runningCalculations.TryGetValue(key, out var calculationState))
            {
                throw new InvalidOperationException(
                    $"Calculation {processWrapper.CalculationDefinition} is not running for variant {processWrapper.Variant}.");
            }

            // Only Success counts. Failure, Blocked, Cancelled or any other recorded state gives
            // false; for example, a run that ended with a Blocked change returns false.
            var success = calculationState.State == CalculationChangeState.Success;

            // Removing the entry lets the same definition and variant start again. A second call
            // for the same pair throws because the entry is gone.
            calculationState.Dispose();
            _runningCalculations.Remove(key);

            return success;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "The AutoResetEvents are all disposed when the CalculationHost instance is disposed")]
        public override bool TryExecuteCalculation(CalculationDefinitionBase calculationDefinition,
            CalculationProcessBase calculationProcess)
        {
            if (calculationProcess == null)
            {
                throw new ArgumentNullException(nameof(calculationProcess));
            }

            ValidateNonDisposedState();

            if (!_isInitialized)
            {
                throw new InvalidOperationException("This object is not initialized.");
            }

            // The license is checked first, and the activation check runs only when calculating is
            // allowed. If either check fails the method returns false without starting anything.
            // If both pass, it returns true only after the calculation has ended.
            var doExecution = _licenseProvider.CheckActivityAllowance(ProjectActivity.Calculate)
                              && IsActivated(calculationDefinition);
            if (doExecution)
            {
                StartCalculation(calculationDefinition, calculationProcess);
            }

            return doExecution;
        }

        private bool IsActivated(CalculationDefinitionBase calculationDefinition)
        {
            // A definition counts as activated when any filtered definition has the same TypeId;
            // the match is by id, not by reference.
            return _calculationDefinitionFilter.Definitions.Any(x => x.TypeId == calculationDefinition.TypeId);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "The AutoResetEvents are all disposed when the CalculationHost instance is disposed")]
        private void StartCalculation(CalculationDefinitionBase calculationDefinition,
            CalculationProcessBase calculationProcess)
        {
            if (_projectVersion == null)
            {
                throw new InvalidOperationException("Cannot start calculation since no project is open");
            }

            var processWrapper = (CalculationProcess) calculationProcess;
            var key = (calculationDefinition, processWrapper.Variant);
            if (_runningCalculations.ContainsKey(key))
            {
                throw new InvalidOperationException(
                    $"Calculation {processWrapper.CalculationDefinition} is already running for variant {processWrapper.Variant}.");
            }

            // Going through the virtual factory method lets a subclass supply a different state
            // object.
            var state = CreateRunningCalculationState();

            // The entry is registered before Publish. A change published synchronously during
            // Publish therefore finds it and sets the unblocked flag.
            _runningCalculations[key] = state;

            _eventAggregator.GetEvent<CalculationActivatedEvent>()
                .Publish(new CalculationActivation(calculationDefinition, processWrapper.Variant));

            // Blocks the calling thread until a Success, Failure, Blocked or Cancelled change
            // arrives; without such a change it waits forever.
            state.Block();
        }

        internal virtual RunningCalculationState CreateRunningCalculationState()
        {
            return new RunningCalculationState();
        }

        /// <summary>
        /// Pairs a per-calculation AutoResetEvent with the last reported state. Block waits on the
        /// event, Unblock sets it, and a flag covers an Unblock that came before Block.
        /// </summary>
        internal class RunningCalculationState : IDisposable
        {
            private bool _disposed;
            /// <summary>
            /// Marked volatile so that a flag set on the event thread is seen by the blocked
            /// thread's check.
            /// </summary>
            private volatile bool _unblocked;
            private readonly AutoResetEvent _autoResetEvent;

            public RunningCalculationState()
            {
                _autoResetEvent = new AutoResetEvent(false);
            }

            #region dispose

            public void Dispose()
            {
                Dispose(true);

                GC.SuppressFinalize(this);
            }

            [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed",
                MessageId = nameof(_autoResetEvent),
                Justification = "The field is dispoed, but code analysis doe snot recognize the ?. operator correctly.")]
            protected virtual void Dispose(bool disposing)
            {
                if (!_disposed)
                {
                    if (disposing)
                    {
                        _autoResetEvent?.Dispose();
                    }

                    _disposed = true;
                }
            }

            #endregion dispose

            /// <summary>
            /// Holds the last change state written by the event handler, which
            /// CalculationHasSucceeded reads once.
            /// </summary>
            public virtual CalculationChangeState State { get; set; }

            public virtual void Block()
            {
                // Reset clears a signal left over from before the block so WaitOne waits for a new
                // one; an Unblock that landed after Publish but before this Reset is not waited for.
                _autoResetEvent.Reset();
                // If Unblock already ran, for example synchronously during Publish, the flag skips
                // the wait and the call returns at once.
                if (!_unblocked)
                {
                    _autoResetEvent.WaitOne();
                }
            }

            public virtual void Unblock()
            {
                // Releases one waiting thread; with no waiter the flag lets a later Block return.
                _unblocked = true;
                // The AutoResetEvent releases one waiter and then returns to unsignalled by
                // itself.
                _autoResetEvent.Set();
            }
        }
    }
}
