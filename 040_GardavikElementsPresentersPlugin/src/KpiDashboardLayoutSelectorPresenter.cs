/*
 * Presents a KPI dashboard layout selector. InitView shows the layout given at construction and
 * then subscribes to the view's layout-change event. The presenter re-raises that event as its own
 * KpiDashboardLayoutChanged, carrying the same layout value. Dispose removes the subscription.
 * SetSelectedState lets the host push a layout into the view afterwards.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiDashboardLayoutSelectorPresenter : Presenter<IKpiDashboardLayoutSelectorView>
    {
        private bool _disposed;
        private readonly KpiDashboardLayout _defaultLayout;

        public event EventHandler<KpiDashboardLayoutEventArgs> KpiDashboardLayoutChanged;

        public KpiDashboardLayoutSelectorPresenter(
            IKpiDashboardLayoutSelectorView view,
            KpiDashboardLayout layout) : base(view)
        {
            _defaultLayout = layout;
        }

        #region Implementation of IPresenter
        public override void InitView()
        {
            // The default layout is set before subscribing, so this initial selection does not
            // pass through the change handler.
            View.SetSelectedLayout(_defaultLayout);

            SubscribeToEventsOfExternalObjects();
        }
        #endregion Implementation of IPresenter

        public void SetSelectedState(KpiDashboardLayout layout)
        {
            // None is ignored, so the view keeps its current selection. For example, passing None
            // after Grid was selected leaves Grid shown.
            if (layout != KpiDashboardLayout.None)
            {
                View.SetSelectedLayout(layout);
            }
        }

        #region Implementation of IDisposable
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
        #endregion

        #region private methods
        private void SubscribeToEventsOfExternalObjects()
        {
            View.KpiDashboardLayoutChanged += ViewOnKpiDashboardLayoutChanged;
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            // The view may already be gone at disposal, so the handler is removed only when one
            // exists.
            if (View != null)
            {
                View.KpiDashboardLayoutChanged -= ViewOnKpiDashboardLayoutChanged;
            }
        }
        #endregion

        private void ViewOnKpiDashboardLayoutChanged(object sender, KpiDashboardLayoutEventArgs e)
        {
            OnViewOnKpiDashboardLayoutChanged(e);
        }

        private void OnViewOnKpiDashboardLayoutChanged(KpiDashboardLayoutEventArgs kpiDashboardViewStateEventArgs)
        {
            // A new args object is raised with the presenter as sender, so subscribers never see
            // the view or its args instance.
            KpiDashboardLayoutChanged?.Invoke(
                this,
                new KpiDashboardLayoutEventArgs(kpiDashboardViewStateEventArgs.Value));
        }
    }
}
