/*
 * Builds the daily results charts: it reads hourly simulation results, turns each selected
 * quantity into a time series, and hands it to the view's temperature or energy area. The
 * constructor fixes calendar bounds and axis ranges from the whole result set, then calls
 * UpdateData to draw. UpdateData rebuilds every series from the view's current selections, calling
 * AddChartLine once per room and quantity and once for each shared building-wide quantity. Colors
 * and labels depend on whether a single room is selected. Export permission is worked out at
 * construction and again whenever licensed modules change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Infragistics.UltraChart.Resources.Appearance;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using ProjectActivity = Gardavik.NuoGui.DomainModel.Interfaces.ProjectActivity;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    public class ResultsDailyGraphsPresenter : PresenterBase
    {
        /// <summary>
        /// Because this starts non-null, SetExportAllowance takes the module-id path; the
        /// activity-based check is reached only when it is null.
        /// </summary>
        private CalculationModuleType? _calculationModuleType = CalculationModuleType.BuildingSimulation; //set this to override default licence check for Export activity.

        /// <summary>
        /// The index order matches ChartDataTypes (Black for OutsideTemperature through Orange for
        /// InternalHeatingLoad). In multi-room mode the room number is used as the index into this
        /// array.
        /// </summary>
        private readonly Color[] _chartColors =
        {
            Color.Black,
            Color.Blue,
            Color.Red,
            Color.Green,
            Color.SeaGreen,
            Color.Navy,
            Color.BurlyWood,
            Color.Brown,
            Color.Purple,
            Color.Orange
        };

        /// <summary>
        /// View is cast to IResultsDailyGraphsView here and to IResultsUserControl in
        /// SetExportAllowance, so the view must implement both.
        /// </summary>
        public ResultsDailyGraphsPresenter(IResultsDailyGraphsView viewBase)
            : base(viewBase, ServiceLocator.Container.Resolve<IProjectManager>(), ServiceLocator.Container.Resolve<PluginModuleInfoContainer>(), ServiceLocator.Container.Resolve<LicenseProvider>())
        {
            SetExportAllowance();
            LicenseProvider.LicensedModulesChanged += ProjectManagerLicensedModulesChanged;
            var view = (IResultsDailyGraphsView)View;
            // Axis ranges and calendar bounds are set only when results exist; without results,
            // UpdateData below shows the error instead.
            if (ResultsProvider.Results != null)
            {
                view.ChartColors = _chartColors;
                // Maps each room key to its display name, with underscores shown as spaces.
                view.Roomnumbers = ResultsProvider.Results.LocalData.Rooms.ToDictionary(value => value.Key, value => ReplaceUnderscoreFromCalculation(value.Value.Name));
                view.CalendarStartDate = ResultsProvider.Results.StartDate;
                view.CalendarEndDate = ResultsProvider.Results.EndDate;
                // Ranges are computed once over all hours, not the selected dates, so the axes
                // stay fixed while the user changes the date range or rooms.
                view.TemperatureMinValue = MinimumTemperatureValue;
                view.TemperatureMaxValue = MaximumTemperatureValue;
                view.EnergyMinValue = 0;
                view.EnergyMaxValue = MaximumEnergyValue;
            }
            UpdateData();
        }
        /// <summary>
        /// Re-runs the export check so the save-chart option follows licence changes while the view
        /// is open.
        /// </summary>
        private void ProjectManagerLicensedModulesChanged(object sender, EventArgs e)
        {
            SetExportAllowance();
        }

        private void SetExportAllowance()
        {
            var view = (IResultsUserControl)View;
            // If the module type has no native id, TryGetNativeModuleId fails and saving is denied
            // without asking the licence provider.
            view.SaveChartIsAllowed = _calculationModuleType.HasValue
                ? ModuleInfoContainer.TryGetNativeModuleId(_calculationModuleType.Value, out var moduleId) && LicenseProvider.CheckExportAllowance(moduleId)
                : LicenseProvider.CheckActivityAllowance(ProjectActivity.Export);
        }

        /// <summary>
        /// Can be called repeatedly; each call redraws from the view's current checkboxes, room
        /// selection and date range.
        /// </summary>
        public void UpdateData()
        {
            var view = (IResultsDailyGraphsView)View;
            if (ResultsProvider.Results == null)
            {
                view.ShowResultsError();
                return;
            }

            // Clearing first stops series from piling up across calls.
            view.ClearSeries();

            // Room-specific quantities get one series per selected room. With two rooms and air
            // temperature plus local heating ticked, four series are added.
            foreach (var roomNumber in view.SelectedRoomnumbers)
            {
                if (view.ShowAirTemperature)
                {
                    AddChartLine(roomNumber, ChartDataTypes.AirTemperature, ChartAreas.TemperatureArea);
                }
                if (view.ShowComforttemperature)
                {
                    AddChartLine(roomNumber, ChartDataTypes.ComfortTemperature, ChartAreas.TemperatureArea);
                }
                if (view.ShowLocalCooling)
                {
                    AddChartLine(roomNumber, ChartDataTypes.LocalCooling, ChartAreas.EnergyArea);
                }
                if (view.ShowLocalHeating)
                {
                    AddChartLine(roomNumber, ChartDataTypes.LocalHeating, ChartAreas.EnergyArea);
                }
                if (view.ShowSolarGain)
                {
                    AddChartLine(roomNumber, ChartDataTypes.SolarGain, ChartAreas.EnergyArea);
                }
                if (view.ShowInternalHeatingLoad)
                {
                    AddChartLine(roomNumber, ChartDataTypes.InternalHeatingLoad, ChartAreas.EnergyArea);
                }
            }

            // Building-wide quantities are added once, outside the room loop. Room key 1 only
            // supplies the hourly dates, which are used for the central lookups and the
            // outside/supply temperature values.
            if (view.ShowOutsideTemperature)
            {
                AddChartLine(1, ChartDataTypes.OutsideTemperature, ChartAreas.TemperatureArea);
            }
            if (view.ShowAirSupplyTemperature)
            {
                AddChartLine(1, ChartDataTypes.AirSupplyTemperature, ChartAreas.TemperatureArea);
            }
            if (view.ShowCentralCooling)
            {
                AddChartLine(1, ChartDataTypes.CentralCooling, ChartAreas.EnergyArea);
            }
            if (view.ShowCentralHeating)
            {
                AddChartLine(1, ChartDataTypes.CentralHeating, ChartAreas.EnergyArea);
            }
        }

        /// <summary>
        /// Builds one series from the chosen room's hours between the view's selected start and end
        /// dates, then colors it, labels it and sends it to the requested chart area.
        /// </summary>
        private void AddChartLine(int room, ChartDataTypes dataType, ChartAreas area)
        {
            var view = (IResultsDailyGraphsView)View;
            var data = ResultsProvider.Results.LocalData.Rooms[room].GetLocalDataHoursByDateRange(view.SelectedStartDate, view.SelectedEndDate);
            var chartLine = new NumericTimeSeries();
            foreach (var localDataHour in data)
            {
                // The central hour is looked up for every local hour, even for room quantities
                // that don't use it. The two data sets are joined by timestamp.
                var centralDataHour = ResultsProvider.Results.CentralData.GetCentralDataHour(localDataHour.Date);
                switch (dataType)
                {
                    case ChartDataTypes.OutsideTemperature:
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, localDataHour.OutsideTemperature, localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.AirTemperature:
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, localDataHour.AirTemperature, localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.ComfortTemperature:
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, localDataHour.ComfortTemperature, localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.AirSupplyTemperature:
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, localDataHour.AirSupplyTemperature, localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.LocalCooling:
                        // Cooling is plotted as a magnitude so it sits above the energy axis
                        // minimum of 0. MaximumEnergyValue also uses absolute values.
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, Math.Abs(localDataHour.LocalCooling), localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.CentralCooling:
                        // Central cooling is treated the same way as local cooling.
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, Math.Abs(centralDataHour.CoolerCentral), localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.LocalHeating:
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, localDataHour.LocalHeating, localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.CentralHeating:
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, centralDataHour.HeaterCentral, localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.SolarGain:
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, localDataHour.SolarGain, localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                    case ChartDataTypes.InternalHeatingLoad:
                        chartLine.Points.Add(new NumericTimeDataPoint(localDataHour.Date, localDataHour.InternalHeatingLoad, localDataHour.Date.ToString(CultureInfo.InvariantCulture), false));
                        break;
                }
            }
            // Each series gets a single paint element holding its color.
            chartLine.PEs.Add(new PaintElement(GetDatatypeColor(dataType, room)));
            // Shared quantities, and every quantity when only one room is shown, are labelled by
            // quantity name. Otherwise the label is the room name, so in multi-room mode the
            // room's color and name identify the line, not the quantity.
            if (view.SingleRoomSelected || dataType == ChartDataTypes.CentralCooling ||
                dataType == ChartDataTypes.CentralHeating || dataType == ChartDataTypes.AirSupplyTemperature || 
                dataType == ChartDataTypes.OutsideTemperature)
            {
                chartLine.Label = dataType.ToString();
            }
            else
            {
                chartLine.Label = ReplaceUnderscoreFromCalculation(ResultsProvider.Results.LocalData.Rooms[room].Name);
            }

            // Any area value other than these two adds nothing to the view.
            switch (area)
            {
                case ChartAreas.TemperatureArea:
                    ((IResultsDailyGraphsView)View).AddTemperatureSerie(chartLine);
                    break;
                case ChartAreas.EnergyArea:
                    ((IResultsDailyGraphsView)View).AddEnergySerie(chartLine);
                    break;
            }
        }

        /// <summary>
        /// Only changes how the name is shown; room keys are unaffected.
        /// </summary>
        private string ReplaceUnderscoreFromCalculation(string value)
        {
            return value.Replace("_", " ");
        }

        /// <summary>
        /// With a single room, each quantity has a fixed color. With several rooms, room quantities
        /// are colored by room number: room 2 gets Red and room 5 gets Navy. Room numbers of 10 or
        /// more, and all shared quantities, fall back to Black.
        /// </summary>
        private Color GetDatatypeColor(ChartDataTypes type, int roomnumber)
        {
            var view = (IResultsDailyGraphsView)View;
            if (view.SingleRoomSelected)
            {
                switch (type)
                {
                    case ChartDataTypes.OutsideTemperature:
                        return Color.Black;
                    case ChartDataTypes.AirTemperature:
                        return Color.Blue;
                    case ChartDataTypes.ComfortTemperature:
                        return Color.Red;
                    case ChartDataTypes.AirSupplyTemperature:
                        return Color.Green;
                    case ChartDataTypes.LocalCooling:
                        return Color.SeaGreen;
                    case ChartDataTypes.CentralCooling:
                        return Color.Navy;
                    case ChartDataTypes.LocalHeating:
                        return Color.BurlyWood;
                    case ChartDataTypes.CentralHeating:
                        return Color.Brown;
                    case ChartDataTypes.SolarGain:
                        return Color.Purple;
                    case ChartDataTypes.InternalHeatingLoad:
                        return Color.Orange;
                }
            }
            else if (type == ChartDataTypes.AirTemperature || type == ChartDataTypes.ComfortTemperature ||
                     type == ChartDataTypes.LocalHeating || type == ChartDataTypes.LocalCooling ||
                     type == ChartDataTypes.SolarGain || type == ChartDataTypes.InternalHeatingLoad)
            {
                // Guards the array index. A negative room number would pass this check and fail on
                // indexing.
                if (_chartColors.Count() > roomnumber)
                {
                    return _chartColors[roomnumber];
                }
            }
            return Color.Black;
        }

        /// <summary>
        /// The highest value of the four temperature kinds is rounded to the nearest ten, then 10
        /// is added as headroom. For example, 27.3 becomes 2.73, rounds to 3, gives 30 and then 40.
        /// Math.Round rounds halves to even, so 25 gives 20 and then 30.
        /// </summary>
        private int MaximumTemperatureValue
        {
            get
            {
                if (ResultsProvider.Results != null)
                {
                    var allHours = ResultsProvider.Results.LocalData.GetAllLocalDataHours();
                    var maxValues = new List<double>
                    {
                        allHours.Max(hour => hour.AirSupplyTemperature),
                        allHours.Max(hour => hour.AirTemperature),
                        allHours.Max(hour => hour.ComfortTemperature),
                        allHours.Max(hour => hour.OutsideTemperature)
                    };
                    return (int) (Math.Round(maxValues.Max(temperature => temperature) / 10, 0) * 10) + 10;
                }
                // Fallback used when no results are loaded.
                return 50;
            }
        }

        /// <summary>
        /// Lower temperature bound. It is 0 when every temperature minimum is above 0. Otherwise
        /// the lowest value is rounded to the nearest ten and 10 is subtracted: -7.4 becomes -0.74,
        /// rounds to -1, gives -10 and then -20. A minimum of exactly 0 is not above 0, so it gives
        /// -10.
        /// </summary>
        private int MinimumTemperatureValue
        {
            get
            {
                if (ResultsProvider.Results != null)
                {
                    var allHours = ResultsProvider.Results.LocalData.GetAllLocalDataHours();
                    var minValues = new List<double>
                    {
                        allHours.Min(hour => hour.AirSupplyTemperature),
                        allHours.Min(hour => hour.AirTemperature),
                        allHours.Min(hour => hour.ComfortTemperature),
                        allHours.Min(hour => hour.OutsideTemperature)
                    };
                    if (minValues.Min(hour => hour) > 0)
                    {
                        return 0;
                    }
                    return (int)(Math.Round(minValues.Min(temperature => temperature) / 10, 0) * 10) - 10;
                }
                // Fallback used when no results are loaded.
                return -5;
            }
        }

        /// <summary>
        /// Upper energy bound, taken over absolute room and central loads. The value is rounded to
        /// the nearest thousand and then 1000 is added. For example, 2600 becomes 2.6, rounds to 3,
        /// gives 3000 and then 4000.
        /// </summary>
        private int MaximumEnergyValue
        {
            get
            {
                if (ResultsProvider.Results != null)
                {
                    var allHours = ResultsProvider.Results.LocalData.GetAllLocalDataHours();
                    var allCentralHours = ResultsProvider.Results.CentralData.CentralDataHours.Values;
                    var maxValues = new List<double>
                    {
                        allHours.Max(hour => Math.Abs(hour.SolarGain)),
                        allHours.Max(hour => Math.Abs(hour.InternalHeatingLoad)),
                        allHours.Max(hour => Math.Abs(hour.LocalCooling)),
                        allHours.Max(hour => Math.Abs(hour.LocalHeating)),
                        allCentralHours.Max(hour => Math.Abs(hour.CoolerCentral)),
                        allCentralHours.Max(hour => Math.Abs(hour.HeaterCentral))
                    };
                    return (int) (Math.Round(maxValues.Max(energy => energy) / 1000, 0) * 1000) + 1000;
                }
                // Fallback used when no results are loaded.
                return 3000;
            }
        }
        /// <summary>
        /// The declaration order matches the colors in _chartColors and the per-type colors in
        /// GetDatatypeColor.
        /// </summary>
        private enum ChartDataTypes
        {
            OutsideTemperature,
            AirTemperature,
            ComfortTemperature,
            AirSupplyTemperature,
            LocalCooling,
            CentralCooling,
            LocalHeating,
            CentralHeating,
            SolarGain,
            InternalHeatingLoad
        }
        /// <summary>
        /// Picks which of the view's two series collections a line goes into.
        /// </summary>
        private enum ChartAreas
        {
            TemperatureArea,
            EnergyArea
        }
    }
}
