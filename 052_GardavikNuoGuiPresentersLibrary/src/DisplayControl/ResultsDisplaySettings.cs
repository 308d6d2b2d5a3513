/*
 * The constructor builds the four chart settings once and exposes them read-only, so each lives
 * exactly as long as this object and is never replaced.
 */
using System;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl
{
    /// <summary>
    /// The settings of the result charts for one open project; the daily graph shares its date with it.
    /// </summary>
    public class ResultsDisplaySettings
    {
        public ResultsDisplaySettings()
        {
            // Only the daily graph settings get this owner passed in. The other three are created
            // with no link back.
            DailyGraphDisplaySettings = new DailyGraphDisplaySettings(this);
            LoadCurveDisplaySettings = new LoadCurveDisplaySettings();
            AtgDisplaySettings = new AtgDisplaySettings();
            ProductivityDisplaySettings = new ProductivityDisplaySettings();
        }

        /// <summary>
        /// This is null while no date has been chosen; nothing here sets a default.
        /// </summary>
        public DateTime? CalendarDate { get; set; }

        public DailyGraphDisplaySettings DailyGraphDisplaySettings { get; }

        public LoadCurveDisplaySettings LoadCurveDisplaySettings { get; }

        public AtgDisplaySettings AtgDisplaySettings { get; }

        public ProductivityDisplaySettings ProductivityDisplaySettings { get; }
    }
}
