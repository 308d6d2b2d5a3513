/*
 * Time schedule view exposing its grid as a two-dimensional int array, with a cell-percentage
 * event and EndInitView.
 */
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library.TimeSchedule
{
    using System;

    public interface ITimeScheduleView : IView
    {
        event EventHandler TimeScheduleCellPercentageChanged;

        int[,] TimeScheduleData { get; set; }

        void EndInitView();
    }
}
