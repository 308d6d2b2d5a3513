/*
 * Shows a line chart of absorption and reverberation time per frequency band for one room picked
 * from a toolbar combo box, and lets the user save the chart as an image or its values as an Excel
 * table. The constructor builds the controls first. If the module's host has rooms, it binds the
 * combo box and titles the axes; otherwise it disables both save buttons. Populate and each
 * committed combo selection rebuild the chart from the selected room's result data. The table
 * export reads back whatever series the chart currently holds rather than reading the result data
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Gardavik.Plugin.Common.Internal;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Reports.ViewControls;

namespace Gardavik.Plugin.ReverberationTime
{
  /// <summary>
  /// Report view for the IReportView interface; nothing is drawn until Populate or a user selection
  /// calls FillChart.
  /// </summary>
  public class ReverberationTimeChartsReportControl : UserControl, IReportView
  {
    #region Constants

    /// <summary>
    /// Unit shown in absorption tooltips; the exported table takes its unit labels from the
    /// resource class instead.
    /// </summary>
    private const string AbsorptionUnit = "m²o.r";
    private const string ReverberationTimeUnit = "s";

    #endregion

    #region Fields

    /// <summary>
    /// May be null, which RoomsAvailable treats the same as a host without rooms.
    /// </summary>
    private readonly Module _module;
    /// <summary>
    /// Holds a room-to-name dictionary, so the combo displays the Value and each item is a
    /// KeyValuePair that the data properties cast back.
    /// </summary>
    private readonly BindingSource _bsRooms = new BindingSource();
    /// <summary>
    /// Lets repeated Dispose calls release the resources only once.
    /// </summary>
    private bool _disposed;

    private System.ComponentModel.IContainer components;
    private ToolStrip toolbar;
    private ToolStripLabel lblRoom;
    private ToolStripComboBox cmbRoom;
    private Chart chart;
    private ToolStripButton btnSaveChart;
    private ToolStripButton btnSaveTable;

    #endregion

    #region Constructors

    public ReverberationTimeChartsReportControl(Module module)
    {
      InitializeComponent();

      _module = module;

      // When this is false, the combo stays unbound, so FillChart later finds no selection and
      // leaves the chart empty.
      if (RoomsAvailable)
      {
        InitializeRoomComboBox();
        InitializeChart();
        return;
      }

      btnSaveChart.Enabled = false;
      btnSaveTable.Enabled = false;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Needs a selected room, which FillChart checks first. An empty dictionary for a room without
    /// absorption results makes AddSeries skip the series.
    /// </summary>
    private IDictionary<string, double> AbsorptionData =>
      ((KeyValuePair<RoomBase, string>)cmbRoom.SelectedItem).Key.GetResultData<AbsorptionResultData>()?.Absorptions.ToDictionary(absorption => absorption.Key.GetShortName(), absorption => absorption.Value) ??
      new Dictionary<string, double>();

    /// <summary>
    /// Gives every absorption band the same single Requirement value, so the series draws flat;
    /// bands 125 and 250 with requirement 10 give {125: 10, 250: 10}.
    /// </summary>
    private IDictionary<string, double> RequirementAbsorptionData
    {
      get
      {
        var room = ((KeyValuePair<RoomBase, string>)cmbRoom.SelectedItem).Key;
        var absorptionResultData = room.GetResultData<AbsorptionResultData>();
        return absorptionResultData?.Absorptions.ToDictionary(absorption => absorption.Key.GetShortName(), absorption => absorptionResultData.Requirement)
          ?? new Dictionary<string, double>();
      }
    }

    private IDictionary<string, double> ReverberationTimeData =>
      ((KeyValuePair<RoomBase, string>)cmbRoom.SelectedItem).Key.GetResultData<ReverberationTimeResultData>()?.ReverberationTimes.ToDictionary(reverberationTime => reverberationTime.Key.GetShortName(), reverberationTime => reverberationTime.Value) ??
      new Dictionary<string, double>();

    /// <summary>
    /// Requirement is nullable here, and without a value the dashed reverberation line is left out
    /// entirely.
    /// </summary>
    private IDictionary<string, double> RequirementReverberationTimeData
    {
      get
      {
        var room = ((KeyValuePair<RoomBase, string>)cmbRoom.SelectedItem).Key;
        var reverberationTimeResultData = room.GetResultData<ReverberationTimeResultData>();
        return reverberationTimeResultData?.Requirement != null
          ? reverberationTimeResultData.ReverberationTimes.ToDictionary(reverberationTime => reverberationTime.Key.GetShortName(),
            reverberationTime => reverberationTimeResultData.Requirement.Value)
          : new Dictionary<string, double>();
      }
    }

    /// <summary>
    /// Builds a transposed table with one row per chart series and one column per frequency label,
    /// after a leading label column. For example, a series with points 125 and 250 gives columns
    /// "125" and "250", and its row holds the Y values formatted with two decimals.
    /// </summary>
    private DataTable ChartDataToDataTable
    {
      get
      {
        var dataTable = new DataTable();
        if (chart.Series.Any())
        {
          dataTable.Columns.Add(ReverberationTimeChartsReportControlResource.Frequency + " [" + ReverberationTimeChartsReportControlResource.FrequencyUnit + "]", typeof(string));
          foreach (var series in chart.Series)
          {
            var unit = series.Name.Equals(ReverberationTimeChartsReportControlResource.AbsorptionLegend) ||
                       series.Name.Equals(ReverberationTimeChartsReportControlResource.RequirementAbsorptionLegend)
              ? ReverberationTimeChartsReportControlResource.AbsorptionUnit
              : ReverberationTimeChartsReportControlResource.ReverberationTimeUnit;
            var dataRow = dataTable.NewRow();
            dataRow[0] = series.Name + " [" + unit + "]";
            // The row is added before its cells are filled; writing through the same row reference
            // afterwards still updates the table.
            dataTable.Rows.Add(dataRow);
            foreach (var dataPoint in series.Points)
            {
              if (dataPoint.IsEmpty)
              {
                continue;
              }

              var frequency = dataPoint.AxisLabel;
              // A band first seen in a later series gets a new column, and earlier rows keep no
              // value in that cell, as do skipped empty points.
              if (!dataTable.Columns.Contains(frequency))
              {
                dataTable.Columns.Add(frequency);
              }

              dataRow[frequency] = dataPoint.YValues[0].ToString("N2");
            }
          }
        }

        return dataTable;
      }
    }

    /// <summary>
    /// True even when no room passes the calculated filter, in which case the combo box is bound
    /// but empty.
    /// </summary>
    private bool RoomsAvailable => _module != null && _module.Host.Rooms.Any();

    #endregion

    #region Methods

    public void Populate()
    {
      FillChart();
    }

    protected override void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          // Mirrors the condition under which the constructor subscribed the handler.
          if (RoomsAvailable && cmbRoom.ComboBox != null)
          {
            cmbRoom.ComboBox.SelectionChangeCommitted -= ComboBoxSelectionChangeCommitted;
          }
          components?.Dispose();

          _bsRooms?.Dispose();
        }

        _disposed = true;
      }

      base.Dispose(disposing);
    }

    private void ComboBoxSelectionChangeCommitted(object sender, EventArgs e)
    {
      FillChart();
    }

    private void InitializeRoomComboBox()
    {
      if (cmbRoom.ComboBox == null)
      {
        return;
      }

      cmbRoom.ComboBox.DisplayMember = "Value";
      cmbRoom.ComboBox.ValueMember = "Key";

      // Lists only rooms for which CalculatedResolved returns true for this module.
      _bsRooms.DataSource = _module.Host.Rooms
        .Where(room => room.CalculatedResolved(_module))
        .ToDictionary(room => room, room => room.Name);

      cmbRoom.ComboBox.DataSource = _bsRooms;
      cmbRoom.ComboBox.SelectionChangeCommitted += ComboBoxSelectionChangeCommitted;

      // Selecting in code does not raise SelectionChangeCommitted, so the first room is charted
      // only once Populate runs.
      if (cmbRoom.ComboBox.Items.Cast<KeyValuePair<RoomBase, string>>().Any())
      {
        cmbRoom.ComboBox.SelectedItem = cmbRoom.ComboBox.Items.Cast<KeyValuePair<RoomBase, string>>().FirstOrDefault();
      }
    }

    private void InitializeChart()
    {
      chart.ChartAreas[0].AxisX.Title = ReverberationTimeChartsReportControlResource.FrequencyX1Label;
      chart.ChartAreas[0].AxisY.Title = ReverberationTimeChartsReportControlResource.AbsorptionY1Label;
      chart.ChartAreas[0].AxisY2.Title = ReverberationTimeChartsReportControlResource.ReverberationY2Label;

      chart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.LightGray;
      chart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.LightGray;
      chart.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
    }

    private void FillChart()
    {
      // Clearing first removes the previous room's series even when the new selection yields
      // nothing.
      chart.Series.Clear();

      // Without a room in the combo box (no rooms, or none calculated) the chart stays empty.
      if (cmbRoom.SelectedItem == null)
      {
        return;
      }

      // Absorption uses the primary Y axis and reverberation time the secondary one. Measured
      // values are solid and requirements dashed, in matching colours per quantity.
      AddSeries(ReverberationTimeChartsReportControlResource.AbsorptionLegend, AbsorptionData, AbsorptionUnit, Color.CornflowerBlue, AxisType.Primary, ChartDashStyle.Solid);

      AddSeries(ReverberationTimeChartsReportControlResource.RequirementAbsorptionLegend, RequirementAbsorptionData, AbsorptionUnit, Color.CornflowerBlue, AxisType.Primary,
        ChartDashStyle.Dash);

      AddSeries(ReverberationTimeChartsReportControlResource.ReverberationTimeLegend, ReverberationTimeData, ReverberationTimeUnit, Color.BurlyWood, AxisType.Secondary, ChartDashStyle.Solid);

      AddSeries(ReverberationTimeChartsReportControlResource.RequirementReverberationTimeLegend, RequirementReverberationTimeData, ReverberationTimeUnit, Color.BurlyWood,
        AxisType.Secondary, ChartDashStyle.Dash);
    }

    private void AddSeries(string name, IDictionary<string, double> data, string unit, Color color, AxisType yAxisType, ChartDashStyle dashStyle)
    {
      // An empty dictionary adds no series, so it is missing from the legend and from the exported
      // table.
      if (!data.Any())
      {
        return;
      }

      var series = chart.Series.Add(name);

      // The string keys become each point's axis label, which ChartDataToDataTable later uses as
      // the column name.
      series.Points.DataBindXY(data.Keys, data.Values);
      series.IsVisibleInLegend = true;
      series.ChartType = SeriesChartType.Line;
      series.BorderDashStyle = dashStyle;

      series.Color = color;
      series.BorderWidth = 2;

      series.MarkerStyle = MarkerStyle.Square;
      series.MarkerSize = 7;

      // The chart replaces #VALY{N2} with the hovered point's Y value at two decimals.
      series.ToolTip = name + ": #VALY{N2} " + unit;

      series.YAxisType = yAxisType;
    }

    private void BtnSaveChartOnClick(object sender, EventArgs e)
    {
      chart.SaveToImageFile();
    }

    private void BtnSaveTableOnClick(object sender, EventArgs e)
    {
      // The table only serves this export and is disposed right after it.
      using (var dataTable = ChartDataToDataTable)
      {
        dataTable.ExportToExcel(ReverberationTimeChartsReportControlResource.AbsorptionAndReverberationTime, PrologueData());
      }
    }

    /// <summary>
    /// Builds the single header line naming the selected room that goes ahead of the exported
    /// table.
    /// </summary>
    private IList<string> PrologueData()
    {
      return new List<string>
      {
        ReverberationTimeChartsReportControlResource.RoomLabel + " " + ((KeyValuePair<RoomBase, string>)cmbRoom.SelectedItem).Value
      };
    }

    /// <summary>
    /// Creates the toolbar, with the room label, a drop-down-list combo and two right-aligned image
    /// buttons wired to the save handlers, plus a chart with one area and one legend. It must run
    /// before the constructor touches any of these fields.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReverberationTimeChartsReportControl));
      var chartArea1 = new ChartArea();
      var legend1 = new Legend();
      toolbar = new ToolStrip();
      lblRoom = new ToolStripLabel();
      cmbRoom = new ToolStripComboBox();
      btnSaveTable = new ToolStripButton();
      btnSaveChart = new ToolStripButton();
      chart = new Chart();
      toolbar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)chart).BeginInit();
      SuspendLayout();

      resources.ApplyResources(toolbar, "toolbar");
      toolbar.GripStyle = ToolStripGripStyle.Hidden;
      toolbar.ImageScalingSize = new Size(24, 24);
      toolbar.Items.AddRange(new ToolStripItem[] { lblRoom, cmbRoom, btnSaveTable, btnSaveChart });
      toolbar.Name = "toolbar";

      resources.ApplyResources(lblRoom, "lblRoom");
      lblRoom.Name = "lblRoom";

      resources.ApplyResources(cmbRoom, "cmbRoom");
      cmbRoom.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbRoom.Margin = new Padding(10, 0, 1, 0);
      cmbRoom.Name = "cmbRoom";

      resources.ApplyResources(btnSaveTable, "btnSaveTable");
      btnSaveTable.Alignment = ToolStripItemAlignment.Right;
      btnSaveTable.DisplayStyle = ToolStripItemDisplayStyle.Image;
      btnSaveTable.Name = "btnSaveTable";
      btnSaveTable.Click += BtnSaveTableOnClick;

      resources.ApplyResources(btnSaveChart, "btnSaveChart");
      btnSaveChart.Alignment = ToolStripItemAlignment.Right;
      btnSaveChart.DisplayStyle = ToolStripItemDisplayStyle.Image;
      btnSaveChart.Name = "btnSaveChart";
      btnSaveChart.Click += BtnSaveChartOnClick;

      resources.ApplyResources(chart, "chart");
      chartArea1.Name = "ChartArea1";
      chart.ChartAreas.Add(chartArea1);
      legend1.Name = "Legend1";
      chart.Legends.Add(legend1);
      chart.Name = "chart";

      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(chart);
      Controls.Add(toolbar);
      Name = "ReverberationTimeChartsReportControl";
      toolbar.ResumeLayout(false);
      toolbar.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)chart).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
