/*
 * Keeps the dashboard mode chosen in a selector view and passes each change on to listeners.
 * InitView first puts the view in View mode and then subscribes to the view's change event. Every
 * change stores the new state before KpiDashboardStateChanged is raised with the same arguments.
 * Dispose with disposing true detaches the handler.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiDashboardStateSelectorPresenter : Presenter<IKpiDashboardStateSelectorView>
    {
        private KpiDashboardState _selectedKpiDashboardState;
        private bool _disposed;

        public event EventHandler<KpiDashboardStateEventArgs> KpiDashboardStateChanged;

        /// <summary>
        /// Only changes reported by the view update this. Until the first change it holds the
        /// enum's default value, because the initial SetKpiDashboardState call in InitView does not
        /// write to it.
        /// </summary>
        public KpiDashboardState SelectedKpiDashboardState => _selectedKpiDashboardState;

        public KpiDashboardStateSelectorPresenter(IKpiDashboardStateSelectorView view) : base(view)
        {}

        public override void InitView()
        {
            View.SetKpiDashboardState(KpiDashboardState.View);
            SubscribeToEventsOfExternalObjects();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromEventsOfExternalObjects();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void ViewOnKpiDashboardStateChanged(object sender, KpiDashboardStateEventArgs kpiDashboardStateEventArgs)
        {
            _selectedKpiDashboardState = kpiDashboardStateEventArgs.Value;
            KpiDashboardStateChanged?.Invoke(this, kpiDashboardStateEventArgs);
        }

        private void SubscribeToEventsOfExternalObjects()
        {
            View.KpiDashboardStateChanged += ViewOnKpiDashboardStateChanged;
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            if (View != null)
            {
                View.KpiDashboardStateChanged -= ViewOnKpiDashboardStateChanged;
            }
        }
    }
}
