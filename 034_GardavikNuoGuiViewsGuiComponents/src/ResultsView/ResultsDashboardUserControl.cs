/*
 * Shows results views on a dashboard panel, one control per distinct ResultsInfo. Add rejects
 * duplicates and full panels, then picks a control class from the result type and its chart or
 * spreadsheet subtype. It initializes that control, places it in the panel and only then hands it
 * the ResultsInfo. Remove and Clear pass straight to the panel, and DeInit clears the panel before
 * the base teardown.
 */
using System.Linq;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.MdiChild;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public partial class ResultsDashboardUserControl : ViewBase
    {
        public ResultsDashboardUserControl()
        {
            InitializeComponent();
        }

        public override void DeInit()
        {
            Clear();
            base.DeInit();
        }

        /// <summary>
        /// Counts the hosted results controls whose ResultsInfo equals the argument by Equals, so
        /// two distinct but equal ResultsInfo objects count as duplicates.
        /// </summary>
        private int GetAmountOfUserControls(ResultsInfo resultsInfo)
        {
            return dashboardPanel1.Controls.OfType<IResultsUserControl>()
                .Count(p => p.ResultsInfo.Equals(resultsInfo));
        }

        /// <summary>
        /// First throws InvalidOperationException when no hosted control matches, so a count above
        /// zero from GetAmountOfUserControls is what guarantees a result.
        /// </summary>
        private IResultsUserControl GetControlByResultsInfo(ResultsInfo resultsInfo)
        {
            return dashboardPanel1.Controls.OfType<IResultsUserControl>()
                .First(p => p.ResultsInfo.Equals(resultsInfo));
        }

        public void Remove(ResultsInfo resultsInfo)
        {
            dashboardPanel1.Remove(resultsInfo);
        }

        public void Add(ResultsInfo resultsInfo)
        {
            // A ResultsInfo already shown is ignored rather than opened a second time.
            if (GetAmountOfUserControls(resultsInfo) > 0)
                return;
            // The limit counts every child of the panel, not only results controls; once four are
            // present the request is dropped without notice.
            if (dashboardPanel1.Controls.Count >= 4)
                return;

            IResultsUserControl userControl = null;
            if (resultsInfo.ResultsType == ResultType.Chart)
            {
                switch (resultsInfo.ChartType)
                {
                    case ChartType.EnergyDemandProfile:
                        userControl = new ResultsEnergyDemandProfileUserControl();
                        break;
                    case ChartType.LoadCurve:
                        userControl = new ResultsLoadCurveUserControl();
                        break;
                    case ChartType.DailyGraph:
                        userControl = new ResultsDailyGraphsUserControl();
                        break;
                    case ChartType.Atg:
                        userControl = new ResultsATGUserControl();
                        break;
                    // Any chart type not listed above falls back to the generic charts control.
                    default:
                        userControl = new ResultsChartsUserControl();
                        break;
                }
            }
            else if (resultsInfo.ResultsType == ResultType.Geometry)
            {
                userControl = new ResultsGeometryUserControl();
            }
            else if (resultsInfo.ResultsType == ResultType.Projectspreadsheet)
            {
                // A spreadsheet type not listed here leaves userControl null, as does any result
                // type other than Chart, Geometry or Projectspreadsheet, so nothing is added.
                switch (resultsInfo.SpreadSheetType)
                {
                    case SpreadSheetType.Room:
                        userControl = new CalculationResultsView.RoomInputUserControl();
                        break;
                    case SpreadSheetType.HeatLoss:
                        userControl = new CalculationResultsView.HeatLossResultsUserControl();
                        break;
                    case SpreadSheetType.CoolingNeed:
                        userControl = new CalculationResultsView.CoolingNeedResultsUserControl();
                        break;                        
                    case SpreadSheetType.HeatStatistics:
                        userControl = new ResultsTemperatureStatisticsUserControl();
                        break;
                    case SpreadSheetType.EnergyStatistics:
                        userControl = new ResultsEnergyStatisticsUserControl();
                        break;
                }
            }
            // The cast to ViewBase throws for a results control that does not derive from it;
            // ResultsInfo is set only after the control is already in the panel.
            if (userControl != null)
            {
                ((ViewBase)userControl).Init();
                dashboardPanel1.Add(userControl);
                userControl.ResultsInfo = resultsInfo;
            }
        }

        public void Clear()
        {
            dashboardPanel1.RemoveAll();
        }
    }
}
