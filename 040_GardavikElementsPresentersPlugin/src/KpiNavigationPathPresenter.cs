/*
 * Keeps the KPI navigation path: root, then theme, then single KPI. The root result given at
 * construction is shown on InitView. SetKpiThemeResult and SetKpiResult store the deeper levels
 * and pass them to the view. Clicks on path entries in the view are re-raised as the presenter's
 * KpiRootResultSelected and KpiThemeResultSelected events. The view subscription is made in
 * InitView and removed in Dispose.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiNavigationPathPresenter : Presenter<IKpiNavigationPathView>
    {
        private readonly KpiRootResult _kpiRootResult;
        private KpiThemeResult _kpiThemeResult;
        private KpiResult _kpiResult;
        private bool _disposed;

        public event EventHandler<KpiRootResultEventArgs> KpiRootResultSelected;
        public event EventHandler<KpiThemeResultEventArgs> KpiThemeResultSelected;

        public KpiNavigationPathPresenter(
            IKpiNavigationPathView view,
            KpiRootResult kpiRootResult) : base(view)
        {
            _kpiRootResult = kpiRootResult;
        }

        #region Implementation of IPresenter
        public override void InitView()
        {
            // The root is shown before subscribing, so setting it cannot raise a selection event
            // through this presenter.
            View.SetKpiRootResult(_kpiRootResult);

            SubscribeToEventsOfExternalObjects();
        }
        #endregion Implementation of IPresenter

        #region Implementation of IDisposable
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Only a managed dispose removes the handlers. The flag above keeps repeated
                    // Dispose calls from running this twice.
                    UnsubscribeFromEventsOfExternalObjects();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }
        #endregion

        public void SetKpiThemeResult(KpiThemeResult kpiThemeResult, bool isCentralKpiControl)
        {
            // The central-control flag is not stored. It only travels with this one call to the
            // view.
            _kpiThemeResult = kpiThemeResult;

            AddKpiThemeResult(_kpiThemeResult, isCentralKpiControl);
        }

        public void SetKpiResult(KpiResult kpiResult)
        {
            _kpiResult = kpiResult;

            AddKpiResult(_kpiResult);
        }

        #region private methods

        private void SubscribeToEventsOfExternalObjects()
        {
            View.KpiRootResultSelected += View_KpiRootResultSelectedEventHandler;
            View.KpiThemeResultSelected += View_KpiThemeResultSelectedEventHandler;
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            // The view may already be gone at disposal, so both handlers are removed only when one
            // exists.
            if (View != null)
            {
                View.KpiRootResultSelected -= View_KpiRootResultSelectedEventHandler;
                View.KpiThemeResultSelected -= View_KpiThemeResultSelectedEventHandler;
            }
        }

        private void View_KpiRootResultSelectedEventHandler(object sender, KpiRootResultEventArgs e)
        {
            // A new args object carrying the same root is raised with the presenter as sender.
            KpiRootResultSelected?.Invoke(this, new KpiRootResultEventArgs(e.Value));
        }

        private void View_KpiThemeResultSelectedEventHandler(object sender, KpiThemeResultEventArgs e)
        {
            // The theme result is copied from the view's args, but the second argument is always
            // true, whatever the view sent.
            KpiThemeResultSelected?.Invoke(this, new KpiThemeResultEventArgs(e.Value, true));
        }
        #endregion

        #region private methods
        private void AddKpiThemeResult(KpiThemeResult kpiThemeResult, bool isCentralKpiControl)
        {
            View.SetKpiThemeResult(kpiThemeResult, isCentralKpiControl);
        }

        private void AddKpiResult(KpiResult kpiResult)
        {
            View.SetKpiResult(kpiResult);
        }
        #endregion
    }
}
