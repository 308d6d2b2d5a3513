/*
 * Relays the view's export click as this presenter's Click event. InitView subscribes to the view,
 * and Dispose unsubscribes only on its first call with disposing set.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiDashboardImageExportPresenter : Elements.Presenters.Presenter<IKpiDashboardImageExportView>
    {
        private bool _disposed;
		
		/// <summary>
		/// Fires when the export button is clicked
		/// </summary>
		public event EventHandler<EventArgs> Click;

        public KpiDashboardImageExportPresenter(IKpiDashboardImageExportView view)
            : base(view)
        { }

        public override void InitView()
        {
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
		
		private void ViewOnClick(object sender, EventArgs eventArgs)
        {
            // The local copy means the null check and the invoke use the same delegate list even
            // if a handler detaches meanwhile. The sender becomes this presenter, and the view's
            // arguments are replaced by EventArgs.Empty.
            EventHandler<EventArgs> click = Click;
            click?.Invoke(this, EventArgs.Empty);
        }

        private void SubscribeToEventsOfExternalObjects()
        {
            View.Click += ViewOnClick;
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            // Lets Dispose run when the view is null.
            if (View != null)
            {
                View.Click -= ViewOnClick;
            }
        }
    }
}
