/*
 * Shows a payback chart for a project's measures. It reads the variation equation aspect and the
 * payback result from the host project and builds three year-keyed series from them, or shows a
 * message panel when the equation is not set up for payback calculation. LoadData runs in the
 * constructor and again on every Populate, so drawing uses the project's current data. The toolbar
 * buttons export the chart image or a table rebuilt from the plotted series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;
using Gardavik.Plugin.BuildingSimulation.Results;
using Gardavik.Plugin.Common.Internal;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
  public class PaybackTimeChartReportControl : UserControl, IReportView
  {
    private readonly Module _module;
    private IContainer components;
    private Chart chart;
    private ToolStrip toolbar;
    private global::Gardavik.Plugin.BuildingSimulation.ViewControl.TableLayoutPanelExtended tblGeneral;
    private global::Gardavik.Plugin.BuildingSimulation.ViewControl.TableLayoutPanelExtended tblNoPaybackTimeCalculation;
    private Label lblNoPaybackTimeCalculation1;
    private Label lblNoPaybackTimeCalculation2;
    private ToolStripButton btnSaveTable;
    private ToolStripButton btnSaveChart;

    /// <summary>
    /// Years plotted after the cost year; the payback line adds two zero years before it, giving 16
    /// points in all.
    /// </summary>
    private const int NumberOfYearInFuture = 13;

    /// <summary>
    /// LoadData can run before InitializeComponent because it reads only the project and touches no
    /// control; the chart stays empty until Populate.
    /// </summary>
    public PaybackTimeChartReportControl(Module module)
    {
      _module = module;
      LoadData();
      InitializeComponent();
    }

    private void LoadData()
    {
      VariationEquation = _module.Host.Project.GetAspectData<VariationEquation>();
      PaybackTimeData = _module.Host.Project.GetResultData<PaybackTimeData>();
    }

    private VariationEquation VariationEquation { get; set; }

    private PaybackTimeData PaybackTimeData { get; set; }

    /// <summary>
    /// Holds a running balance per year: two zero years, then the negated measure cost in the cost
    /// year, then one saving added for each following year. With cost year 2020, cost 1000 and
    /// savings 150, 2018 and 2019 hold 0, 2020 holds -1000, 2026 holds -100, 2027 holds 50 and 2033
    /// holds 950. Returns empty when there is no payback result.
    /// </summary>
    private IDictionary<int, double> PaybackTimeLineData
    {
      get
      {
        var variationEquation = VariationEquation;
        var paybackTimeData = PaybackTimeData;
        if (paybackTimeData == null)
        {
          return new Dictionary<int, double>();
        }
        var costAppliedToYear = variationEquation.CostAppliedToYear;
        var paybackValue = -variationEquation.TotalCostMeasures;
        var data = new Dictionary<int, double>
          {
            {costAppliedToYear - 2, 0},
            {costAppliedToYear - 1, 0},
            {costAppliedToYear, paybackValue}
          };
        for (var i = 1; i <= NumberOfYearInFuture; i++)
        {
          paybackValue += paybackTimeData.CostSavings;
          data.Add(costAppliedToYear + i, paybackValue);
        }
        return data;
      }
    }

    /// <summary>
    /// Holds one bar at the cost year with the negated total cost; it is built from the variation
    /// equation alone, so it is drawn even without a payback result.
    /// </summary>
    private IDictionary<int, double> MeasuresBarData
    {
      get
      {
        var variationEquation = VariationEquation;
        return new Dictionary<int, double> { { variationEquation.CostAppliedToYear, -variationEquation.TotalCostMeasures } };
      }
    }

    /// <summary>
    /// Holds zero in the cost year and the same CostSavings in each of the next 13 years, e.g. 2020
    /// → 0 and 2021 to 2033 → 150; empty without a payback result.
    /// </summary>
    private IDictionary<int, double> SavingBarData
    {
      get
      {
        var variationEquation = VariationEquation;
        var paybackTimeData = PaybackTimeData;
        if (paybackTimeData == null)
        {
          return new Dictionary<int, double>();
        }
        {
          var costAppliedToYear = variationEquation.CostAppliedToYear;
          var data = new Dictionary<int, double> { { costAppliedToYear, 0 } };
          for (var i = 1; i <= NumberOfYearInFuture; i++)
          {
            data.Add(costAppliedToYear + i, paybackTimeData.CostSavings);
          }
          return data;
        }
      }
    }

    /// <summary>
    /// Pivots the plotted series into a table. A first "-" column holds each series name, and a
    /// column for each X value, named in the current culture, is added the first time any series
    /// uses it. Cells with no point in that series stay empty, so the Measures row fills only its
    /// cost-year column.
    /// </summary>
    private DataTable ChartDataToDataTable
    {
      get
      {
        var table = new DataTable();
        if (chart.Series.Count > 0)
        {
          table.Columns.Add("-", typeof(string));
          foreach (Series series in chart.Series)
          {
            var dataRow = table.NewRow();
            dataRow[0] = series.Name;
            table.Rows.Add(dataRow);
            foreach (DataPoint dataPoint in series.Points)
            {
              var columnName = dataPoint.XValue.ToString(CultureInfo.CurrentCulture);
              if (!table.Columns.Contains(columnName))
              {
                table.Columns.Add(columnName);
              }
              dataRow[columnName] = dataPoint.YValues[0];
            }
          }
        }
        return table;
      }
    }

    /// <summary>
    /// Reloads project data, then shows either the chart with its toolbar or the message panel, and
    /// redraws only in payback mode.
    /// </summary>
    public void Populate()
    {
      LoadData();
      var isPaybackTimeCalculation = VariationEquation.EquationSetup == EquationSetupType.PaybackTimeCalculation;
      tblNoPaybackTimeCalculation.Visible = !isPaybackTimeCalculation;
      chart.Visible = isPaybackTimeCalculation;
      toolbar.Visible = isPaybackTimeCalculation;
      if (isPaybackTimeCalculation)
      {
        FillChart();
      }
    }

    private void BtnSaveChartOnClick(object sender, EventArgs e)
    {
      chart.SaveToImageFile();
    }

    /// <summary>
    /// A fresh table is built for each export and disposed once the export returns.
    /// </summary>
    private void BtnSaveTableOnClick(object sender, EventArgs e)
    {
      var dataTable = ChartDataToDataTable;
      dataTable.ExportToExcel(ReportResources.PaybackTimeChart);
      dataTable.Dispose();
    }

    private void FillChart()
    {
      // Clearing first also removes the designer's placeholder series and keeps repeated Populate
      // calls from stacking series.
      chart.Series.Clear();

      var paybackTimeLineData = PaybackTimeLineData;
      var measuresBarData = MeasuresBarData;
      var savingBarData = SavingBarData;

      AddSeries(ReportResources.PaybackTime, paybackTimeLineData, Color.FromArgb(69, 90, 100), SeriesChartType.Line);
      AddSeries(ReportResources.Measures, measuresBarData, Color.FromArgb(21, 101, 192), SeriesChartType.StackedColumn);
      AddSeries(ReportResources.Savings, savingBarData, Color.FromArgb(39, 174, 96), SeriesChartType.StackedColumn);

      chart.ChartAreas[0].AxisX.Interval = 1;
      // Axis bounds are set only when the line has points, taken from its first and last keys.
      if (paybackTimeLineData.Any())
      {
        chart.ChartAreas[0].AxisX.Minimum = paybackTimeLineData.First().Key;
        chart.ChartAreas[0].AxisX.Maximum = paybackTimeLineData.Last().Key;
      }
      chart.ChartAreas[0].AxisY.LabelStyle.Format = "€ {N2}";
      chart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.LightGray;
      chart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.LightGray;
    }

    private void AddSeries(string name, IDictionary<int, double> data, Color color, SeriesChartType chartType)
    {
      // An empty dictionary adds no series, so without a payback result only the Measures bar
      // appears.
      if (data.Any())
      {
        var series = chart.Series.Add(name);
        // Keys become the X years and values the single Y value of each point; the tooltip keyword
        // shows that Y value to two decimals.
        series.Points.DataBindXY(data.Keys, new[] { data.Values });
        series.IsVisibleInLegend = true;
        series.ChartType = chartType;
        series.Color = color;
        series.BorderWidth = 2;
        series.ToolTip = name + ": #VALY{N2} €";
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaybackTimeChartReportControl));
      System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
      System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
      System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
      this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
      this.toolbar = new System.Windows.Forms.ToolStrip();
      this.btnSaveTable = new System.Windows.Forms.ToolStripButton();
      this.btnSaveChart = new System.Windows.Forms.ToolStripButton();
      this.tblGeneral = new Gardavik.Plugin.BuildingSimulation.ViewControl.TableLayoutPanelExtended();
      this.tblNoPaybackTimeCalculation = new Gardavik.Plugin.BuildingSimulation.ViewControl.TableLayoutPanelExtended();
      this.lblNoPaybackTimeCalculation1 = new System.Windows.Forms.Label();
      this.lblNoPaybackTimeCalculation2 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
      this.toolbar.SuspendLayout();
      this.tblGeneral.SuspendLayout();
      this.tblNoPaybackTimeCalculation.SuspendLayout();
      this.SuspendLayout();
      // 
      // chart
      // 
      resources.ApplyResources(this.chart, "chart");
      chartArea1.Name = "ChartArea1";
      this.chart.ChartAreas.Add(chartArea1);
      legend1.Name = "Legend1";
      this.chart.Legends.Add(legend1);
      this.chart.Name = "chart";
      series1.ChartArea = "ChartArea1";
      series1.Legend = "Legend1";
      series1.Name = "Series1";
      this.chart.Series.Add(series1);
      // 
      // toolbar
      // 
      resources.ApplyResources(this.toolbar, "toolbar");
      this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveTable,
            this.btnSaveChart});
      this.toolbar.Name = "toolbar";
      // 
      // btnSaveTable
      // 
      resources.ApplyResources(this.btnSaveTable, "btnSaveTable");
      this.btnSaveTable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnSaveTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSaveTable.Name = "btnSaveTable";
      this.btnSaveTable.Click += new System.EventHandler(this.BtnSaveTableOnClick);
      // 
      // btnSaveChart
      // 
      resources.ApplyResources(this.btnSaveChart, "btnSaveChart");
      this.btnSaveChart.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.btnSaveChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSaveChart.Name = "btnSaveChart";
      this.btnSaveChart.Click += new System.EventHandler(this.BtnSaveChartOnClick);
      // 
      // tblGeneral
      // 
      resources.ApplyResources(this.tblGeneral, "tblGeneral");
      this.tblGeneral.Controls.Add(this.chart, 0, 1);
      this.tblGeneral.Controls.Add(this.tblNoPaybackTimeCalculation, 0, 0);
      this.tblGeneral.Name = "tblGeneral";
      // 
      // tblNoPaybackTimeCalculation
      // 
      resources.ApplyResources(this.tblNoPaybackTimeCalculation, "tblNoPaybackTimeCalculation");
      this.tblNoPaybackTimeCalculation.Controls.Add(this.lblNoPaybackTimeCalculation1, 1, 1);
      this.tblNoPaybackTimeCalculation.Controls.Add(this.lblNoPaybackTimeCalculation2, 1, 2);
      this.tblNoPaybackTimeCalculation.Name = "tblNoPaybackTimeCalculation";
      // 
      // lblNoPaybackTimeCalculation1
      // 
      resources.ApplyResources(this.lblNoPaybackTimeCalculation1, "lblNoPaybackTimeCalculation1");
      this.lblNoPaybackTimeCalculation1.ForeColor = System.Drawing.Color.Gray;
      this.lblNoPaybackTimeCalculation1.Name = "lblNoPaybackTimeCalculation1";
      // 
      // lblNoPaybackTimeCalculation2
      // 
      resources.ApplyResources(this.lblNoPaybackTimeCalculation2, "lblNoPaybackTimeCalculation2");
      this.lblNoPaybackTimeCalculation2.ForeColor = System.Drawing.Color.Gray;
      this.lblNoPaybackTimeCalculation2.Name = "lblNoPaybackTimeCalculation2";
      // 
      // this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tblGeneral);
      this.Controls.Add(this.toolbar);
      this.Name = "PaybackTimeChartReportControl";
      ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
      this.toolbar.ResumeLayout(false);
      this.toolbar.PerformLayout();
      this.tblGeneral.ResumeLayout(false);
      this.tblNoPaybackTimeCalculation.ResumeLayout(false);
      this.tblNoPaybackTimeCalculation.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
