/*
 * Declares a view that shows aggregated KPI result rows at a given aggregation level and raises
 * KpiSelected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiAggregatedResultView : IView
    {
        event EventHandler<KpiAggregationLevelEventArgs> KpiSelected;
        void SetKpiResults(IList<KpiAggregatedResultData> viewData, KpiAggregationLevel level);
    }
}
