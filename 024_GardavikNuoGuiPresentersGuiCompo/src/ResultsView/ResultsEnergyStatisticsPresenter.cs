/*
 * Builds four summary tables of simulated energy use from hourly results and hands them to a
 * results view: central plant, per-room heating, per-room cooling, and combined building totals.
 * The constructor sets whether saving a table is allowed from the license state and re-checks it
 * whenever licensed modules change. It then calls UpdateData, which loads the room dictionary and
 * the central hourly dictionary from ResultsProvider.Results and assigns each table property's
 * result to the view. Every table has the same four columns: a label, the period sum divided by
 * 1000 and rounded, the peak hourly value, and that peak's timestamp as text.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using ProjectActivity = Gardavik.NuoGui.DomainModel.Interfaces.ProjectActivity;
    using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Central;
    using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Local;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library.Results;

    public class ResultsEnergyStatisticsPresenter : PresenterBase
    {
        /// <summary>
        /// Set once to Climate and never changed, so SetExportAllowance always takes the
        /// module-licence branch rather than the generic export-activity check.
        /// </summary>
        private readonly CalculationModuleType? _calculationModuleType = CalculationModuleType.Climate;
        /// <summary>
        /// Filled by UpdateData from the results provider; the empty dictionaries created in the
        /// constructor remain only when no results exist.
        /// </summary>
        private Dictionary<int, Room> localCollection;
        private Dictionary<DateTime, CentralDataHour> centralCollection;

        public ResultsEnergyStatisticsPresenter(IResultsEnergyStatisticsView viewBase)
            : base(viewBase, ServiceLocator.Container.Resolve<IProjectManager>(), ServiceLocator.Container.Resolve<PluginModuleInfoContainer>(), ServiceLocator.Container.Resolve<LicenseProvider>())
        {
            // Runs before subscribing so the save flag is set even if no licence event is ever
            // raised.
            SetExportAllowance();
            LicenseProvider.LicensedModulesChanged += ProjectManager_LicensedModulesChanged;
            localCollection = new Dictionary<int, Room>();
            centralCollection = new Dictionary<DateTime, CentralDataHour>();
            UpdateData();
        }

        private void ProjectManager_LicensedModulesChanged(object sender, EventArgs e)
        {
            SetExportAllowance();
        }

        private void SetExportAllowance()
        {
            // View must implement IResultsUserControl; otherwise the `as` cast yields null and the
            // assignment below throws.
            var resultsUserControl = View as IResultsUserControl;
            // Saving is allowed only if the module type maps to a native module id and that id
            // passes the export check; if the mapping fails, the licence check is short-circuited
            // and saving stays disabled.
            resultsUserControl.SaveTableIsAllowed = _calculationModuleType == null
                ? LicenseProvider.CheckActivityAllowance(ProjectActivity.Export)
                : ModuleInfoContainer.TryGetNativeModuleId((CalculationModuleType)_calculationModuleType, out var moduleId) && LicenseProvider.CheckExportAllowance(moduleId);
        }

        public void UpdateData()
        {
            var view = (IResultsEnergyStatisticsView)View;
            // Without results the view gets an error and none of its table properties are assigned
            // here.
            if (ResultsProvider.Results == null)
            {
                view.ShowResultsError();
                return;
            }
            // Each table property below is read once right after this, so the view receives tables
            // computed from these two collections at this moment.
            localCollection = ResultsProvider.Results.LocalData.Rooms;
            centralCollection = ResultsProvider.Results.CentralData.CentralDataHours;
            
            ((IResultsEnergyStatisticsView)View).CentralEnergyData = GetCentralEnergyData;
            ((IResultsEnergyStatisticsView)View).LocalHeatingData = GetLocalHeatingData;
            ((IResultsEnergyStatisticsView)View).LocalCoolingData = GetLocalCoolingData;
            ((IResultsEnergyStatisticsView)View).TotalEnergyData = GetTotalEnergyData;
        }

        public DataTable GetCentralEnergyData
        {
            get 
            {
                var table = new DataTable();
                table.Columns.Add(new DataColumn("Description", Type.GetType("System.String")));
                table.Columns.Add(new DataColumn("TotalPeriod", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("MaximumEncountered", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("DateMax", Type.GetType("System.String")));

                DataRow row;

                row = table.NewRow();
                // Aggregate without a seed throws InvalidOperationException on an empty
                // collection; the strict comparison keeps the earliest-enumerated hour on ties.
                CentralDataHour maxHeaterHour = centralCollection.Aggregate((agg, next) => next.Value.HeaterCentral > agg.Value.HeaterCentral ? next : agg).Value;
                row["Description"] = "Heating";
                // Total is divided by 1000 before rounding, and Math.Round uses banker's rounding,
                // e.g. a sum of 2500 gives 2.5 and rounds to 2.
                row["TotalPeriod"] = Math.Round(centralCollection.Sum(hour => hour.Value.HeaterCentral) / 1000);
                row["MaximumEncountered"] = Math.Round(maxHeaterHour.HeaterCentral);
                row["DateMax"] = maxHeaterHour.Date.ToString();
                table.Rows.Add(row);

                row = table.NewRow();
                // Cooling peak is the lowest signed value, reported as a magnitude, e.g. hours of
                // -300 and -800 give a peak of 800 at the second hour.
                CentralDataHour maxCoolerHour = centralCollection.Aggregate((agg, next) => next.Value.CoolerCentral < agg.Value.CoolerCentral ? next : agg).Value;
                row["Description"] = "Cooling";
                row["TotalPeriod"] = Math.Abs(Math.Round(centralCollection.Sum(hour => hour.Value.CoolerCentral) / 1000));
                row["MaximumEncountered"] = Math.Abs(Math.Round(maxCoolerHour.CoolerCentral));
                row["DateMax"] = maxCoolerHour.Date.ToString();
                table.Rows.Add(row);
                
                return table;
            }
        }

        public DataTable GetLocalHeatingData
        {
            get
            {
                var table = new DataTable();
                table.Columns.Add(new DataColumn("Description", Type.GetType("System.String")));
                table.Columns.Add(new DataColumn("TotalPeriod", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("MaximumEncountered", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("DateMax", Type.GetType("System.String")));

                DataRow row;
                LocalDataHour hour;
                foreach (Room data in localCollection.Values)
                {

                    row = table.NewRow();
                    // Each room gets its own peak hour and period total; the room's Name becomes
                    // the row label.
                    hour = data.LocalDataHours.Aggregate((agg, next) => next.Value.LocalHeating > agg.Value.LocalHeating ? next : agg).Value;
                    row["Description"] = data.Name;
                    row["TotalPeriod"] = Math.Round(data.LocalDataHours.Sum(hr => hr.Value.LocalHeating) / 1000);
                    row["MaximumEncountered"] = Math.Round(hour.LocalHeating);
                    row["DateMax"] = hour.Date.ToString();
                    table.Rows.Add(row);
                }

                // Groups every room's hours by timestamp so the total row can find the hour with
                // the highest combined load across rooms.
                var groupresult = ResultsProvider.Results.LocalData.GetAllLocalDataHours().GroupBy(hour => hour.Date);

                row = table.NewRow();
                row["Description"] = "Total";
                row["TotalPeriod"] = Math.Round(localCollection.Values.Sum(room => room.LocalDataHours.Sum(hour => hour.Value.LocalHeating)) / 1000);
                // Peak is the largest per-hour sum over rooms, e.g. rooms at 100 and 50 at 10:00
                // and 120 and 0 at 11:00 give 150 at 10:00.
                row["MaximumEncountered"] = Math.Round(groupresult.Max(date => date.Sum(hour => hour.LocalHeating)));
                // Repeats the same search to get that hour's timestamp; on equal sums the earlier
                // group is kept.
                row["DateMax"] = groupresult.Aggregate((agg, next) => next.Sum(hour => hour.LocalHeating) > agg.Sum(hour2 => hour2.LocalHeating) ? next : agg).Key.ToString();
                table.Rows.Add(row);

                return table;
            }
        }

        public DataTable GetLocalCoolingData
        {
            get
            {
                var table = new DataTable();
                table.Columns.Add(new DataColumn("Description", Type.GetType("System.String")));
                table.Columns.Add(new DataColumn("TotalPeriod", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("MaximumEncountered", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("DateMax", Type.GetType("System.String")));

                DataRow row;
                LocalDataHour hour;
                foreach (Room data in localCollection.Values)
                {
                    row = table.NewRow();
                    // Compares magnitudes, so the hour with the largest absolute LocalCooling wins
                    // whatever its sign; the total row below instead uses the lowest signed sum.
                    hour = data.LocalDataHours.Aggregate((agg, next) => Math.Abs(next.Value.LocalCooling) > Math.Abs(agg.Value.LocalCooling) ? next : agg).Value;
                    row["Description"] = data.Name;
                    // Abs is applied to the summed value before dividing and rounding, so a room
                    // total of -1600 is reported as 2.
                    row["TotalPeriod"] = Math.Round(Math.Abs(data.LocalDataHours.Sum(hr => hr.Value.LocalCooling)) / 1000);
                    row["MaximumEncountered"] = Math.Round(Math.Abs(hour.LocalCooling));
                    row["DateMax"] = hour.Date.ToString();
                    table.Rows.Add(row);
                }

                var groupresult = ResultsProvider.Results.LocalData.GetAllLocalDataHours().GroupBy(hour => hour.Date);

                row = table.NewRow();
                row["Description"] = "Total";
                row["TotalPeriod"] = Math.Round(Math.Abs(localCollection.Values.Sum(room => room.LocalDataHours.Sum(hour => hour.Value.LocalCooling))) / 1000);
                // Peak is the most negative per-hour sum across rooms, then shown as a magnitude.
                row["MaximumEncountered"] = Math.Round(Math.Abs(groupresult.Min(date => date.Sum(hour => hour.LocalCooling))));
                row["DateMax"] = groupresult.Aggregate((agg, next) => next.Sum(hour => hour.LocalCooling) < agg.Sum(hour2 => hour2.LocalCooling) ? next : agg).Key.ToString();
                table.Rows.Add(row);

                return table;
            }
        }

        /// <summary>
        /// Combines room and central values: heating and cooling totals add both sources, and peaks
        /// come from per-hour sums of all rooms plus the central value for the same hour.
        /// </summary>
        public DataTable GetTotalEnergyData
        {
            get 
            {
                var table = new DataTable();
                table.Columns.Add(new DataColumn("Description", Type.GetType("System.String")));
                table.Columns.Add(new DataColumn("TotalPeriod", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("MaximumEncountered", Type.GetType("System.Double")));
                table.Columns.Add(new DataColumn("DateMax", Type.GetType("System.String")));

                DataRow row;

                row = table.NewRow();
                // Join is an inner join on timestamp, so an hour that lacks a central entry does
                // not contribute to the peak search.
                var totalheating = ResultsProvider.Results.LocalData.GetAllLocalDataHours().GroupBy(hour => hour.Date) // Local heating totals (by date)
                    .Join(centralCollection.Values, localhour => localhour.Key, centralhour => centralhour.Date, (localhour, centralhour) => new { Key = localhour.Key, sum = localhour.Sum(hour => hour.LocalHeating) + centralhour.HeaterCentral }) // Central heating totals (by date)
                    .Aggregate((agg, next) => next.sum > agg.sum ? next : agg); // Biggest total heating
                // Each part is rounded to an int separately before adding, so the row can differ
                // from rounding the combined sum, e.g. 1400 + 1400 gives 1 + 1 = 2 rather than 3.
                int roundTotalHeating = (int)Math.Round(localCollection.Values.Sum(room => room.LocalDataHours.Sum(hour => hour.Value.LocalHeating)) / 1000) +  // Total heating of rooms + central heater divided by 1000 rounded off. 
                                         (int)Math.Round(centralCollection.Sum(hour => hour.Value.HeaterCentral) / 1000);
                row["Description"] = "Heating";
                row["TotalPeriod"] = roundTotalHeating;
                // The peak is in the hourly values' own scale, unlike TotalPeriod, which is
                // divided by 1000.
                row["MaximumEncountered"] = Math.Round(totalheating.sum);
                row["DateMax"] = totalheating.Key.ToString();
                table.Rows.Add(row);





                row = table.NewRow();
                // The cooling peak is the hour with the lowest signed sum of room cooling and
                // central cooler.
                var totalcooling = ResultsProvider.Results.LocalData.GetAllLocalDataHours().GroupBy(hour => hour.Date) // Local cooling totals (by date)
                    .Join(centralCollection.Values, localhour => localhour.Key, centralhour => centralhour.Date, (localhour, centralhour) => new { Key = localhour.Key, sum = localhour.Sum(hour => hour.LocalCooling) + centralhour.CoolerCentral }) // Central cooling totals (by date)
                    .Aggregate((agg, next) => next.sum < agg.sum ? next : agg); // smalles total cooling hour
                // Room and central cooling are each taken as magnitudes and rounded separately, as
                // in the heating row.
                int roundTotalcooling = (int)Math.Round(Math.Abs(localCollection.Values.Sum(room => room.LocalDataHours.Sum(hour => hour.Value.LocalCooling))) / 1000) 
                    + (int)Math.Round(Math.Abs(centralCollection.Sum(hour => hour.Value.CoolerCentral) / 1000));// Total cooling of rooms + central cooler divided by 1000 rounded off.
                row["Description"] = "Cooling";
                row["TotalPeriod"] = roundTotalcooling;
                row["MaximumEncountered"] = Math.Round(Math.Abs(totalcooling.sum));
                row["DateMax"] = totalcooling.Key.ToString();
                table.Rows.Add(row);
                

                return table;
            }
        }
    }
}
