/*
 * Passes KPI results and their variant straight to the view. Dispose only records that it ran
 * before deferring to the base class.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiBarPresenter : Presenter<IKpiBarView>
    {
        private bool _disposed;

        public KpiBarPresenter(IKpiBarView view) : base(view)
        {
        }

        #region Implementation of IPresenter
        public override void InitView()
        {

        }
        #endregion Implementation of IPresenter

        #region Implementation of IDisposable
        /// <summary>
        /// No subscriptions or resources are held, so disposal only sets the flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {

                _disposed = true;
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The presenter holds no copy of the result. The view alone keeps what is shown.
        /// </summary>
        public void SetKpiResult(KpiResult kpiResult, Variant variant)
        {
            View.SetKpiResult(kpiResult, variant);
        }
    }
}
