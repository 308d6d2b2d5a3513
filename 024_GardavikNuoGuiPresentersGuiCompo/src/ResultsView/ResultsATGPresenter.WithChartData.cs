/*
 * Builds temperature-limit results for one room. For each hour it derives a reference outside
 * temperature from daily averages, then compares the room's air or comfort temperature against
 * class thresholds. UpdateData is the entry point. It rebuilds terefList through CalculateTeRef
 * and GetAverageOutsideTemperatures and may narrow it to utilisation hours. It then fills the
 * chart, the per-class count table and the hour list, all of which read terefList and the view's
 * current selections. The view supplies room, period, temperature kind, building type and class,
 * and export permission is refreshed whenever licensed modules change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Local;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    public class ResultsATGPresenter : PresenterBase
    {
        /// <summary>
        /// UtilizationPeriod keeps only hours whose UtilizationHour is 1; TotalPeriod keeps them
        /// all.
        /// </summary>
        public enum Periods
        {
            TotalPeriod,
            UtilizationPeriod
        }

        /// <summary>
        /// High classes count hours above the class threshold, Low classes hours below it.
        /// </summary>
        public enum BuildingClasses
        {
            ClassAHigh,
            ClassBHigh,
            ClassCHigh,
            ClassALow,
            ClassBLow,
            ClassCLow
        }

        /// <summary>
        /// Alpha enables the steeper high-class threshold above a class-specific TeRef; Beta always
        /// uses the flat line.
        /// </summary>
        public enum Buildingtypes
        {
            Alpha,
            Beta
        }

        /// <summary>
        /// Chooses which room temperature is compared and charted.
        /// </summary>
        public enum Temperatures
        {
            Comforttemperature,
            Airtemperature
        }

        /// <summary>
        /// Maps each kept hour of the selected room to its reference outside temperature.
        /// CalculateTeRef and the period filter replace it on each UpdateData.
        /// </summary>
        Dictionary<LocalDataHour, double> terefList = new Dictionary<LocalDataHour, double>();
        /// <summary>
        /// Set in the constructor before SetExportAllowance reads it, so export is checked for the
        /// temperature and humidity module.
        /// </summary>
        private CalculationModuleType? _calculationModuleType = null;

        public ResultsATGPresenter(IResultsATGView viewBase)
            : base(viewBase)
        {
            _calculationModuleType = CalculationModuleType.TemperatureAndHumidityCalculation;
            
            SetExportAllowance();
            ProjectManager.LicensedModulesChanged += new EventHandler(ProjectManager_LicensedModulesChanged);

            // The room list is filled only when results exist; if they don't, UpdateData shows the
            // error itself.
            if (ResultsProvider.Results != null)
            {
                ((IResultsATGView)View).Roomlist = ResultsProvider.Results.LocalData.Rooms.ToDictionary(value => value.Key, value => value.Value.Name);
            }
            
            UpdateData();

        }

        void ProjectManager_LicensedModulesChanged(object sender, EventArgs e)
        {
            SetExportAllowance();
        }

        private void SetExportAllowance()
        {
            var resultsView = this.View as Views.Library.Results.IResultsUserControl;

            // With a module type, the reporting activity is checked for that module; otherwise the
            // general reporting permission is used.
            resultsView.ExportIsAllowed = (_calculationModuleType.HasValue) ? ProjectManager.CheckActivityAllowance(ProjectActivity.Rapportage, _calculationModuleType.Value) : ProjectManager.CheckActivityAllowance(ProjectActivity.Rapportage);
        }

        public void UpdateData()
        {
            if (ResultsProvider.Results == null)
            {
                ((IResultsATGView)View).ShowResultsError();
                return;
            }
            CalculateTeRef();
            // The filter must follow CalculateTeRef and come before the three tables below, which
            // all read the filtered terefList.
            if (((IResultsATGView)View).Period == Periods.UtilizationPeriod)
            {
                terefList = terefList
                    .Where(hour => hour.Key.UtilizationHour == 1)
                    .ToDictionary(k => k.Key, v => v.Value);
            }
            ((IResultsATGView)View).ChartData = GetATGChartData;
            ((IResultsATGView)View).SpreadsheetBuildingclassesData = GetBuildingclassesData;
            ((IResultsATGView)View).SpreadsheetHourlistData = GetHourlistData(((IResultsATGView)View).BuildingClass);
        }

        /// <summary>
        /// Lists the hours that break the given class limit. For High classes the chosen
        /// temperature must exceed the threshold from GetMaximumTemperatureValue; for Low classes
        /// it must be below it. Rows carry date, TeRef and both temperatures, whichever one was
        /// compared.
        /// </summary>
        private System.Data.DataTable GetHourlistData(BuildingClasses buildingclass)
        {
            var ht = new System.Data.DataTable();
            ht.Columns.Add(new DataColumn("Date", Type.GetType("System.String")));
            ht.Columns.Add(new DataColumn("TeRef", Type.GetType("System.Double")));
            ht.Columns.Add(new DataColumn("ComfortTemperature", Type.GetType("System.Double")));
            ht.Columns.Add(new DataColumn("AirTemperature", Type.GetType("System.Double")));
            foreach (var hour in terefList)
            {
                var dr = ht.NewRow();
                dr["Date"] = hour.Key.Date.ToString();
                dr["TeRef"] = hour.Value;
                dr["ComfortTemperature"] = hour.Key.ComfortTemperature;
                dr["AirTemperature"] = hour.Key.AirTemperature;
                double value = 0;
                if (((IResultsATGView)View).Temperature == Temperatures.Airtemperature)
                {
                    value = hour.Key.AirTemperature;
                }
                else
                    value = hour.Key.ComfortTemperature;
                if (buildingclass == BuildingClasses.ClassAHigh ||
                    buildingclass == BuildingClasses.ClassBHigh ||
                    buildingclass == BuildingClasses.ClassCHigh)
                {
                    if (value > this.GetMaximumTemperatureValue(hour.Value, buildingclass))
                        ht.Rows.Add(dr);
                }
                else
                {
                    // For example, ClassALow at TeRef 10 gives 21.3, so an hour at 21.0 is listed
                    // and one at 21.5 is not.
                    if (value < this.GetMaximumTemperatureValue(hour.Value, buildingclass))
                        ht.Rows.Add(dr);
                }
            }
            return ht;
        }

        /// <summary>
        /// One row per hour of terefList, with TeRef as one value and the selected room temperature
        /// as Ti; all rows share one description.
        /// </summary>
        System.Data.DataTable GetATGChartData
        {
            get
            {
                var table = new System.Data.DataTable();
                table.Columns.Add(new DataColumn("Description", Type.GetType("System.String")));
                table.Columns.Add(new DataColumn("TeRef", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("Ti", Type.GetType("System.Double")));
                foreach (var hour in terefList)
                {
                    var dr = table.NewRow();
                    dr["Description"] = @"ATGData";
                    dr["TeRef"] = hour.Value;
                    if (((IResultsATGView)View).Temperature == Temperatures.Airtemperature)
                    {
                        dr["Ti"] = hour.Key.AirTemperature;
                    }
                    else
                        dr["Ti"] = hour.Key.ComfortTemperature;
                    table.Rows.Add(dr);
                }
                return table;
            }
        }

        private void CalculateTeRef()
        {
            // Recreated before filling, so each call starts empty.
            terefList = new Dictionary<LocalDataHour, double>();
            var averageOutsideTemps = GetAverageOutsideTemperatures();
            var datetime = new DateTime();
            foreach (var hour in ResultsProvider.Results.LocalData.Rooms[((IResultsATGView)View).SelectedRoomnumber].LocalDataHours.Values.ToList())
            {

                // Each hour is keyed to 01:00 of its day, the same time the windows in
                // GetAverageOutsideTemperatures start.
                datetime = new DateTime(hour.Date.Year, hour.Date.Month, hour.Date.Day, 1, 0, 0);
                // An hour is kept only when its day and the three days before it all have a daily
                // average.
                if (averageOutsideTemps.ContainsKey(datetime) && averageOutsideTemps.ContainsKey(datetime.AddDays(-1)) && averageOutsideTemps.ContainsKey(datetime.AddDays(-2)) && averageOutsideTemps.ContainsKey(datetime.AddDays(-3)))
                {
                    // Weights 1, 0.8, 0.4 and 0.2 sum to 2.4. For example, averages 10, 8, 6 and 4
                    // give (10 + 6.4 + 2.4 + 0.8) / 2.4 = 8.17.
                    var value = ((1 * averageOutsideTemps[datetime]) + (0.8 * averageOutsideTemps[datetime.AddDays(-1)]) + (0.4 * averageOutsideTemps[datetime.AddDays(-2)]) + (0.2 * averageOutsideTemps[datetime.AddDays(-3)])) / 2.4;
                    terefList.Add(hour, value);
                }
            }
        }

        /// <summary>
        /// Counts, for classes A, B and C, the hours below the Low threshold and above the High
        /// threshold, calling GetHourlistData six times over the current terefList.
        /// </summary>
        System.Data.DataTable GetBuildingclassesData
        {
            get
            {
                var table = new System.Data.DataTable();
                table.Columns.Add(new DataColumn("Description", Type.GetType("System.String")));
                table.Columns.Add(new DataColumn("TooLow", Type.GetType("System.Int32")));
                table.Columns.Add(new DataColumn("TooHigh", Type.GetType("System.Int32")));

                var dr1 = table.NewRow();
                dr1["Description"] = @"ClassA";
                dr1["TooLow"] = GetHourlistData(BuildingClasses.ClassALow).Rows.Count;
                dr1["TooHigh"] = GetHourlistData(BuildingClasses.ClassAHigh).Rows.Count;
                
                var dr2 = table.NewRow();
                dr2["Description"] = @"ClassB";
                dr2["TooLow"] = GetHourlistData(BuildingClasses.ClassBLow).Rows.Count;
                dr2["TooHigh"] = GetHourlistData(BuildingClasses.ClassBHigh).Rows.Count;

                var dr3 = table.NewRow();
                dr3["Description"] = @"ClassC";
                dr3["TooLow"] = GetHourlistData(BuildingClasses.ClassCLow).Rows.Count;
                dr3["TooHigh"] = GetHourlistData(BuildingClasses.ClassCHigh).Rows.Count;

                table.Rows.Add(dr1);
                table.Rows.Add(dr2);
                table.Rows.Add(dr3);

                return table;
            }
        }

        public Dictionary<DateTime, double> GetAverageOutsideTemperatures()
        {
            var averageOutsideTemperatures = new Dictionary<DateTime, double>();
            // One entry per day from StartDate to EndDate inclusive, keyed by the loop date.
            for (var date = ResultsProvider.Results.StartDate; date <= ResultsProvider.Results.EndDate; date = date.AddDays(1))
            {
                // The window runs from 01:00 of the day to 01:00 of the next.
                var hours = ResultsProvider.Results.LocalData.Rooms[((IResultsATGView)View).SelectedRoomnumber].GetLocalDataHoursByDateRange(new DateTime(date.Year, date.Month, date.Day, 1, 0, 0), new DateTime(date.Year, date.Month, date.Day, 1, 0, 0).AddDays(1));
                // The daily average is the mean of the window's highest and lowest outside
                // temperature, so a maximum of 14 and a minimum of 6 give 10. An empty window
                // makes Max throw.
                averageOutsideTemperatures.Add(date, (hours.Max(hour => hour.OutsideTemperature) + hours.Min(hour => hour.OutsideTemperature)) / 2);
            }
            return averageOutsideTemperatures;
        }

        /// <summary>
        /// Returns the class threshold for a TeRef. High classes on Alpha buildings switch to the
        /// 0.31 slope once TeRef passes 12, 11 or 13 for A, B or C; otherwise, and for all Low
        /// classes, a 0.11 slope applies. For example, ClassAHigh at TeRef 15 gives 24.95 for Alpha
        /// and 24.35 for Beta. An unlisted value returns 0.
        /// </summary>
        public double GetMaximumTemperatureValue(double teref, BuildingClasses buildingClass)
        {
            switch (buildingClass)
            {
                case BuildingClasses.ClassAHigh:
                    if (teref > 12 && ((IResultsATGView)View).Buildingtype == Buildingtypes.Alpha)
                    {
                        return 0.31 * teref + 20.3;
                    }
                    return 0.11 * teref + 22.7;

                case BuildingClasses.ClassBHigh:
                    if (teref > 11 && ((IResultsATGView)View).Buildingtype == Buildingtypes.Alpha)
                    {
                        return 0.31 * teref + 21.3;
                    }
                    return 0.11 * teref + 23.45;
                case BuildingClasses.ClassCHigh:
                    if (teref > 13 && ((IResultsATGView)View).Buildingtype == Buildingtypes.Alpha)
                    {
                        return 0.31 * teref + 22.3;
                    }
                    return 0.11 * teref + 23.95;

                case BuildingClasses.ClassALow:
                    return 0.11 * teref + 20.2;
                case BuildingClasses.ClassBLow:
                    return 0.11 * teref + 19.45;
                case BuildingClasses.ClassCLow:
                    return 0.11 * teref + 18.95;
                default:
                    return 0;
            }
        }
    }
}
