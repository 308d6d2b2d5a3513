/*
 * Declares the KPI dashboard composite: it exposes each sub-view so it can be wired on its own,
 * switches between layouts and saves a snapshot image.
 */
using System.Drawing;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiDashboardView : IView
    {
        IKpiNavigationPathView KpiNavigationPathView { get; }
        IInfoView InfoView { get; }
        IKpiBarView KpiBarView { get; }
        IKpiDashboardLayoutSelectorView KpiDashboardLayoutSelectorView { get; }
        IKpiTableView KpiTableView { get; }
        /// <summary>
        /// The radar chart slot is typed as the aggregated result view, so that contract also
        /// serves the radar chart.
        /// </summary>
        IKpiAggregatedResultView KpiRadarChartView { get; }
        IValuesGridView ValuesGridView { get; }
        IGeometryView GeometryView { get; }
        IVariantCompareView VariantCompareView { get; }        
        IKpiThemeDetailsView KpiThemeDetailsView { get; }
        IKpiDashboardStateSelectorView KpiDashboardStateSelectorView { get; }
        IKpiDashboardImageExportView KpiDashboardImageExportView { get; }
        void SetKpiDashboardLayout(KpiDashboardLayout layout, KpiDashboardLayout previousLayout);
        void SaveSnapshotImage(Image image);
    }
}
