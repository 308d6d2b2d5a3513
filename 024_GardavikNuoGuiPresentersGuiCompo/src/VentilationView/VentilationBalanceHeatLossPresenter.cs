/*
 * Listens for ventilation balance update requests and handles only design heat loss ones. For the
 * requested room it computes the daytime ventilation balance flows on the thread pool and passes
 * them to the view. Requests arriving while a run is busy cancel that run and set a restart flag.
 * The filtered catch in StartCalculation then reruns with the latest room. InitView must be called
 * once to subscribe, and Dispose unsubscribes and disposes the token source.
 */
using log4net;
using System;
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
    public class VentilationBalanceHeatLossPresenter : Presenter<IVentilationBalanceHeatLossView>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(VentilationBalanceHeatLossPresenter));

        private readonly EventAggregator _eventAggregator;

        private bool _disposed;
        private bool _isViewInitialized;
        /// <summary>
        /// Set when a request arrives during a running calculation and checked by the exception
        /// filter to decide whether to restart.
        /// </summary>
        private bool _doRestartAfterCancel;
        private bool _isCalculationBusy;
        /// <summary>
        /// Holds the latest requested room, updated before every start so a restart uses the newest
        /// room.
        /// </summary>
        private Room _room;
        private CancellationTokenSource _cancellationTokenSource;

        public VentilationBalanceHeatLossPresenter(IVentilationBalanceHeatLossView view, EventAggregator eventAggregator)
            : base(view)
        {
            this._eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Lets a caller preset the room and the busy flag. While busy, StartCalculation only
        /// cancels the source created here and flags a restart.
        /// </summary>
        internal VentilationBalanceHeatLossPresenter(IVentilationBalanceHeatLossView view, EventAggregator eventAggregator, Room room, bool isCalculationBusy)
            : base(view)
        {
            this._eventAggregator = eventAggregator;
            this._room = room;
            this._isCalculationBusy = isCalculationBusy;
            this._cancellationTokenSource = new CancellationTokenSource();
        }

        #region IPresenter<IVentilationBalanceHeatLossView> implementation

        public override void InitView()
        {
            this.ValidateNonDisposedState();
            // A second call would subscribe the handler twice, so it throws instead.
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
        /// Event to listen, when the user has changed a DesignHeatLoss-valued and wants the values to be updated.
        /// </summary>
        private async void VentilationBalanceUpdatedEventHandler((Room room, CalculationModuleType calculationModuleType) payload)
        {
            (Room room, CalculationModuleType calculationModuleType) = payload;
            // Requests for other calculation modules on the same event type are ignored here.
            if (calculationModuleType != CalculationModuleType.Design)
            {
                return;
            }

            this._room = room;
            await this.StartCalculation().ConfigureAwait(true); // aligned with UI context
        }

        internal async Task StartCalculation()
        {
            // The running run sees the cancellation at its next token check, and its catch
            // restarts using the _room set just before this call.
            if (this._isCalculationBusy)
            {
                this._cancellationTokenSource.Cancel();
                this._doRestartAfterCancel = true;
                return;
            }

            // A fresh source is needed for each run because the previous one was cancelled or
            // disposed.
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
                // The busy flag must be reset first, or the recursive call would only cancel
                // again.
                this._isCalculationBusy = false;
                this._doRestartAfterCancel = false;

                // This call's finally runs only after the restarted run completes, clearing the
                // flags once more.
                await this.StartCalculation().ConfigureAwait(true);

                return;
            }
            catch (DiagnosticException e)
            {
                Logger.NotifyUser(e);
            }
            catch (Exception e)
            {
                // Any other failure is reported to the user with the heat loss error key.
                Logger.NotifyUser(ErrorKey.VentilationBalanceHeatLossCalculationFailed, e, this);
            }
            finally
            {
                this._isCalculationBusy = false;
                this.View.CalculationIsInProgress = false;
                this._cancellationTokenSource?.Dispose();
            }
        }

        internal virtual async Task CalculateFlowRatesAsync(CancellationToken cancellationToken)
        {
            var variant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            cancellationToken.ThrowIfCancellationRequested();
            // If determination fails, the view receives default flows instead of no data.
            VentilationBalanceFlows ventilationBalanceFlows = default(VentilationBalanceFlows);

            await Task.Run(() =>
            {
                // Heat loss uses the design module and only the daytime flows.
                if (!this._room.TryDetermineActualFlowRatesVentilation(
                    CalculationModuleType.Design,
                    TimeOfDayType.Day,
                    variant,
                    out ventilationBalanceFlows))
                {
                    // The out argument may have been written by the failed call, so it is reset to
                    // default here.
                    ventilationBalanceFlows = default(VentilationBalanceFlows);
                }
            }, cancellationToken).ConfigureAwait(true);

            // Checked after the background work because the token passed to Task.Run does not stop
            // a determination that is already running.
            cancellationToken.ThrowIfCancellationRequested();
            this.View.SetDataSource(ventilationBalanceFlows, this._room);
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
