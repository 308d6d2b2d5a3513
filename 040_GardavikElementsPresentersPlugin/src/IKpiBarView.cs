/*
 * Declares a view that shows one KPI result for a given variant.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiBarView : IView
    {
        void SetKpiResult(KpiResult kpiResult, Variant variant);
        
    }
}
