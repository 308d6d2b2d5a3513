/*
 * Listens for ventilation balance update requests and handles only building simulation ones. For
 * the requested room it computes ventilation balance flows for every time of day on the thread
 * pool and hands the collected results to the view. StartCalculation is the single entry point and
 * resumes on the UI context. If a request arrives while a run is busy, the new request cancels
 * that run and flags a restart. The cancelled run's filtered catch then starts again with the most
 * recently stored room. InitView subscribes to the event and may be called only once, and Dispose
 * unsubscribes and disposes the current token source.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
    public class VentilationBalanceBuildingSimulationPresenter : Presenter<IVentilationBalanceBuildingSimulationView>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(VentilationBalanceBuildingSimulationPresenter));

        private readonly EventAggregator _eventAggregator;

        private bool _disposed;
        private bool _isViewInitialized;
        /// <summary>
        /// Set when a request arrives during a running calculation and read by the exception filter
        /// in StartCalculation. Several requests during one run collapse into a single restart.
        /// </summary>
        private bool _doRestartAfterCancel;
        private bool _isCalculationBusy;
        /// <summary>
        /// Holds the latest requested room. The handler overwrites it before starting, so a restart
        /// uses the newest room rather than the cancelled one.
        /// </summary>
        private Room _room;
        /// <summary>
        /// A new source is created for each run and disposed in that run's finally block.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        public VentilationBalanceBuildingSimulationPresenter(IVentilationBalanceBuildingSimulationView view, EventAggregator eventAggregator)
            : base(view)
        {
            this._eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Lets a caller preset the room and the busy flag. With isCalculationBusy set to true, the
        /// first StartCalculation only cancels the source created here and flags a restart.
        /// </summary>
        internal VentilationBalanceBuildingSimulationPresenter(
            IVentilationBalanceBuildingSimulationView view,
            EventAggregator eventAggregator,
            Room room,
            bool isCalculationBusy)
            : base(view)
        {
            this._eventAggregator = eventAggregator;
            this._room = room;
            this._isCalculationBusy = isCalculationBusy;
            this._cancellationTokenSource = new CancellationTokenSource();
        }

        #region IPresenter<IVentilationBalanceBuildingSimulationView> implementation

        public override void InitView()
        {
            this.ValidateNonDisposedState();
            // A second InitView call would subscribe the handler twice, so it throws instead.
            if (this._isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            this.SubscribeToExternalEvents();
            this._isViewInitialized = true;
        }

        #region Implementation of IDisposable

        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage",
            "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "_cancellationTokenSource",
            Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls skip the cleanup, but base.Dispose is still called every
            // time.
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._cancellationTokenSource?.Dispose();
                    this.UnsubscribeFromExternalEvents();
                }

                this._disposed = true;
            }

            base.Dispose(disposing);
        }
        #endregion

        #endregion

        /// <summary>
        /// Event to listen, when the user has changed a VentilationBalance-valued and wants the values to be updated.
        /// </summary>
        private async void VentilationBalanceUpdatedEventHandler((Room room, CalculationModuleType calculationModuleType) payload)
        {
            (Room room, CalculationModuleType calculationModuleType) = payload;
            // The event is shared with the heat loss presenter, so only building simulation requests are
            // handled here.
            if (calculationModuleType != CalculationModuleType.BuildingSimulation)
            {
                return;
            }

            // The room is stored before StartCalculation so that, if a run is busy, the restart
            // triggered by the cancellation picks up this room.
            this._room = room;
            await this.StartCalculation().ConfigureAwait(true); // aligned with UI context
        }

        internal async Task StartCalculation()
        {
            // While a run is busy this call does not compute anything. For example, if room A is
            // running and a request for room B arrives, _room is already B, A is cancelled at its
            // next token check, and the catch below restarts with B.
            if (this._isCalculationBusy)
            {
                this._cancellationTokenSource.Cancel();
                this._doRestartAfterCancel = true;
                return;
            }

            // Each run gets a fresh source because the previous one was cancelled or disposed.
            this._cancellationTokenSource = new CancellationTokenSource();
            var ct = this._cancellationTokenSource.Token;

            try
            {
                this._isCalculationBusy = true;
                this.View.CalculationIsInProgress = true;

                await this.CalculateFlowRatesAsync(ct).ConfigureAwait(true); // go back to same sync context after await!
            }
            catch (Exception e) when (e is OperationCanceledException &&
                                      this._doRestartAfterCancel)
            {
                // The busy flag must be cleared before the recursive call. Otherwise that call
                // would see a busy run and just cancel again.
                this._isCalculationBusy = false;
                this._doRestartAfterCancel = false;

                // The restarted run finishes before this return, and then this call's finally also
                // runs, again clearing the busy and progress flags and disposing the field.
                await this.StartCalculation().ConfigureAwait(true);

                return;
            }
            catch (DiagnosticException e)
            {
                Logger.NotifyUser(e);
            }
            catch (Exception e)
            {
                // Any other failure is reported to the user with the building simulation error
                // key.
                Logger.NotifyUser(ErrorKey.VentilationBalanceBuildingSimulationCalculationFailed, e, this);
            }
            finally
            {
                this._isCalculationBusy = false;
                this.View.CalculationIsInProgress = false;
                // The field keeps pointing at the disposed source until the next run replaces it.
                this._cancellationTokenSource?.Dispose();
            }
        }

        internal virtual async Task CalculateFlowRatesAsync(CancellationToken cancellationToken)
        {
            // The variant is read on the calling context before any background work starts.
            var variant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            cancellationToken.ThrowIfCancellationRequested();
            // Only times of day whose determination succeeds get an entry, so a missing key means
            // no result for that time. The writes happen one at a time because each Task.Run is
            // awaited before the next one starts.
            var ventilationBalanceDictionary = new Dictionary<TimeOfDayType, VentilationBalanceFlows>();

            foreach (var timeOfDayType in Enum.GetValues(typeof(TimeOfDayType)).Cast<TimeOfDayType>())
            {
                cancellationToken.ThrowIfCancellationRequested();

                // Passing the token to Task.Run only prevents a start that was already cancelled.
                // A determination that is already running is not interrupted, so the checks around
                // it catch the cancellation.
                await Task.Run(() =>
                {
                    if (this._room.TryDetermineActualFlowRatesVentilation(
                        CalculationModuleType.BuildingSimulation,
                        timeOfDayType,
                        variant,
                        out var ventilationBalanceFlows))
                    {
                        ventilationBalanceDictionary[timeOfDayType] = ventilationBalanceFlows;
                    }
                }, cancellationToken).ConfigureAwait(true);

                cancellationToken.ThrowIfCancellationRequested();
            }

            cancellationToken.ThrowIfCancellationRequested();
            // Because of ConfigureAwait(true), this runs back on the original context with the
            // flows for all times of day that succeeded.
            this.View.SetDataSource(ventilationBalanceDictionary, this._room);
        }

        private void SubscribeToExternalEvents()
        {
            this._eventAggregator.GetEvent<VentilationBalanceUpdatedEvent>().Subscribe(this.VentilationBalanceUpdatedEventHandler);
        }

        private void UnsubscribeFromExternalEvents()
        {
            this._eventAggregator.GetEvent<VentilationBalanceUpdatedEvent>().Unsubscribe(this.VentilationBalanceUpdatedEventHandler);
        }
    }
}
