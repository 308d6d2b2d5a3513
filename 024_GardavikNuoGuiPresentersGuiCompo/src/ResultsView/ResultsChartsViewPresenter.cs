/*
 * Keeps the results charts view's save options in step with the license. Init sets them and
 * subscribes to license changes, and DeInit removes that subscription.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Views.Library.Results;
using JetBrains.Annotations;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    [UsedImplicitly]
    public class ResultsChartsViewPresenter : PresenterBase
    {
        public ResultsChartsViewPresenter([NotNull] IResultsChartsView viewBase, [NotNull] IProjectManager projectManager, [NotNull] PluginModuleInfoContainer moduleInfoContainer, [NotNull] LicenseProvider licenseProvider)
            : base(viewBase, projectManager, moduleInfoContainer, licenseProvider)
        {
        }

        #region Overrides of PresenterBase

        public override void Init()
        {
            base.Init();

            SetExportAllowance();

            LicenseProvider.LicensedModulesChanged += LicenseProviderOnLicensedModulesChanged;
        }

        public override void DeInit()
        {
            // The null check lets DeInit complete when no license provider is present.
            if (LicenseProvider != null)
            {
                LicenseProvider.LicensedModulesChanged -= LicenseProviderOnLicensedModulesChanged;
            }

            base.DeInit();
        }

        #endregion

        private void LicenseProviderOnLicensedModulesChanged(object sender, System.EventArgs e)
        {
            SetExportAllowance();
        }

        private void SetExportAllowance()
        {
            // The cast throws if the view does not also implement IResultsUserControl.
            IResultsUserControl view = (IResultsUserControl)View;

            // Chart saving follows whether the Calculate activity is licensed, while table saving
            // is always switched off.
            bool isAllowed = LicenseProvider.CheckActivityAllowance(ProjectActivity.Calculate);

            view.SaveChartIsAllowed = isAllowed;
            view.SaveTableIsAllowed = false;
        }
    }
}
