/*
 * Declares a table of aggregated KPI result rows that raises KpiSelected for a chosen result.
 */
using System;
using System.Collections.Generic;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiTableView : IView
    {
        event EventHandler<KpiResultEventArgs> KpiSelected;
        void SetKpiResults(IList<KpiAggregatedResultData> viewData);
    }
}
