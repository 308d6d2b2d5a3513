/*
 * Shows info for one KPI result. SetKpiResult stores the result and a variant. RefreshView finds
 * the licensed, active module whose result definitions contain the KPI's definition, then passes
 * caption, module, coupling level and variant to the base info refresh. Before InitView runs,
 * SetKpiResult only stores values. After it, each call refreshes at once.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiInfoPresenter : InfoPresenter
    {
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private KpiResult _kpiResult;
        private Variant _variant;
        private bool _isInitialized;

        public void SetKpiResult(KpiResult kpiResult, Variant variant)
        {
            _kpiResult = kpiResult;
            // When a KPI has been selected on the dashboard, we display this variant.
            // When no KPI has been selected on the dashboard, we display the current variant
            _variant = variant ?? CurrentVariant;

            // Before initialisation the view is not refreshed yet. InitView later shows the stored
            // result.
            if (_isInitialized)
            {
                RefreshView();
            }
        }

        public KpiInfoPresenter(
            IInfoView view,
            PluginModuleInfoContainer moduleInfoContainer,
            IProjectManager projectManager) : base(view, projectManager)
        {
            _moduleInfoContainer = moduleInfoContainer;
        }

        public override void InitView()
        {
            RefreshView();
            // The flag is set after the first refresh, so SetKpiResult calls from then on redraw
            // immediately.
            _isInitialized = true;
        }

        private void RefreshView()
        {
            // With no result stored, the view is left unchanged.
            if (_kpiResult != null)
            {
                // Single throws when no module, or more than one, lists the definition. So each
                // KPI definition must belong to exactly one licensed, active module.
                ModuleBase module =
                    _moduleInfoContainer.LicensedAndActiveModules
                        .Single(
                            x => x.ResultDefinitions.OfType<IKpiDefinition>()
                                .Contains(_kpiResult.Definition));
                RefreshView(_kpiResult.Caption, module, _kpiResult.Definition.CouplingSpecification.CouplingLevel, _variant);
            }
        }
    }
}
