/*
 * Declares a disposable single-KPI tile that shows a name, mark, comparison mark and image, with
 * an editable nullable weight that raises WeightChanged, plus dashboard state, visibility and
 * click.
 */
using System;
using System.Drawing;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiPerformanceView : IView, IDisposable
    {
        void SetName(string value);
        void SetMark(double? mark);
        void SetCompareToMark(double? mark);
        void SetImage(Image image);
        double? Weight { get; set; }
        void SetKpiDashboardState(KpiDashboardState kpiDashboardState);
        void SetVisible(bool visible);
        event EventHandler WeightChanged;
        event EventHandler Clicked;

    }
}
