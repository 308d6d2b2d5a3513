using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.Library.TemperatureGrid
{
	partial class TemperatureGridUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureGridUserControl));
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
			Infragistics.UltraChart.Resources.Appearance.ScatterChartAppearance scatterChartAppearance1 = new Infragistics.UltraChart.Resources.Appearance.ScatterChartAppearance();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect2 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
			Infragistics.UltraChart.Resources.Appearance.ScatterChartAppearance scatterChartAppearance2 = new Infragistics.UltraChart.Resources.Appearance.ScatterChartAppearance();
			this.tblMain = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
			this.temperatureListUserControlNight = new GridListUserControl();
			this.lblNightOperation = new Infragistics.Win.Misc.UltraLabel();
			this.temperatureListUserControlDay = new GridListUserControl();
			this.lblDayOperation = new Infragistics.Win.Misc.UltraLabel();
			this.lblTemperatures = new Infragistics.Win.Misc.UltraLabel();
			this.lblDayOperationUnit = new Infragistics.Win.Misc.UltraLabel();
			this.cmbTemperatures = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.uneDayOperation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblNightOperationUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneNightOperation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.chaNight = new Infragistics.Win.UltraWinChart.UltraChart();
			this.chaDay = new Infragistics.Win.UltraWinChart.UltraChart();
			this.lblDayOperationDefault = new Infragistics.Win.Misc.UltraLabel();
			this.lblNightOperationDefault = new Infragistics.Win.Misc.UltraLabel();
			this.lblDayOperationUnitDefault = new Infragistics.Win.Misc.UltraLabel();
			this.lblNightOperationUnitDefault = new Infragistics.Win.Misc.UltraLabel();
			this.uneDayOperationDefault = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneNightOperationDefault = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tblMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTemperatures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDayOperation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneNightOperation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaNight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDayOperationDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneNightOperationDefault)).BeginInit();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			resources.ApplyResources(this.tblMain, "tblMain");
			this.tblMain.BackColor = System.Drawing.Color.Transparent;
			this.tblMain.Controls.Add(this.temperatureListUserControlNight, 3, 3);
			this.tblMain.Controls.Add(this.lblNightOperation, 3, 1);
			this.tblMain.Controls.Add(this.temperatureListUserControlDay, 0, 3);
			this.tblMain.Controls.Add(this.lblDayOperation, 0, 1);
			this.tblMain.Controls.Add(this.lblTemperatures, 0, 0);
			this.tblMain.Controls.Add(this.lblDayOperationUnit, 2, 1);
			this.tblMain.Controls.Add(this.cmbTemperatures, 1, 0);
			this.tblMain.Controls.Add(this.uneDayOperation, 1, 1);
			this.tblMain.Controls.Add(this.lblNightOperationUnit, 5, 1);
			this.tblMain.Controls.Add(this.uneNightOperation, 4, 1);
			this.tblMain.Controls.Add(this.chaNight, 3, 4);
			this.tblMain.Controls.Add(this.chaDay, 0, 4);
			this.tblMain.Controls.Add(this.lblDayOperationDefault, 0, 2);
			this.tblMain.Controls.Add(this.lblNightOperationDefault, 3, 2);
			this.tblMain.Controls.Add(this.lblDayOperationUnitDefault, 2, 2);
			this.tblMain.Controls.Add(this.lblNightOperationUnitDefault, 5, 2);
			this.tblMain.Controls.Add(this.uneDayOperationDefault, 1, 2);
			this.tblMain.Controls.Add(this.uneNightOperationDefault, 4, 2);
			this.tblMain.Name = "tblMain";
			// 
			// temperatureListUserControlNight
			// 
			this.tblMain.SetColumnSpan(this.temperatureListUserControlNight, 3);
			resources.ApplyResources(this.temperatureListUserControlNight, "temperatureListUserControlNight");
			this.temperatureListUserControlNight.Name = "temperatureListUserControlNight";
			// 
			// lblNightOperation
			// 
			resources.ApplyResources(this.lblNightOperation, "lblNightOperation");
			this.lblNightOperation.Name = "lblNightOperation";
			// 
			// temperatureListUserControlDay
			// 
			this.tblMain.SetColumnSpan(this.temperatureListUserControlDay, 3);
			resources.ApplyResources(this.temperatureListUserControlDay, "temperatureListUserControlDay");
			this.temperatureListUserControlDay.Name = "temperatureListUserControlDay";
			// 
			// lblDayOperation
			// 
			resources.ApplyResources(this.lblDayOperation, "lblDayOperation");
			this.lblDayOperation.Name = "lblDayOperation";
			// 
			// lblTemperatures
			// 
			resources.ApplyResources(this.lblTemperatures, "lblTemperatures");
			this.lblTemperatures.Name = "lblTemperatures";
			// 
			// lblDayOperationUnit
			// 
			resources.ApplyResources(this.lblDayOperationUnit, "lblDayOperationUnit");
			this.lblDayOperationUnit.Name = "lblDayOperationUnit";
			// 
			// cmbTemperatures
			// 
			this.tblMain.SetColumnSpan(this.cmbTemperatures, 4);
			this.cmbTemperatures.DropDownListWidth = -1;
			this.cmbTemperatures.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this.cmbTemperatures, "cmbTemperatures");
			this.cmbTemperatures.Name = "cmbTemperatures";
			this.cmbTemperatures.SelectionChanged += new System.EventHandler(this.cmbTemperatures_SelectionChanged);
			// 
			// uneDayOperation
			// 
			resources.ApplyResources(this.uneDayOperation, "uneDayOperation");
			this.uneDayOperation.MaskInput = "nn.n";
			this.uneDayOperation.MaxValue = 99.9D;
			this.uneDayOperation.MinValue = 0;
			this.uneDayOperation.Name = "uneDayOperation";
			this.uneDayOperation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDayOperation.PromptChar = ' ';
			// 
			// lblNightOperationUnit
			// 
			resources.ApplyResources(this.lblNightOperationUnit, "lblNightOperationUnit");
			this.lblNightOperationUnit.Name = "lblNightOperationUnit";
			// 
			// uneNightOperation
			// 
			resources.ApplyResources(this.uneNightOperation, "uneNightOperation");
			this.uneNightOperation.MaskInput = "nn.n";
			this.uneNightOperation.MaxValue = 99.9D;
			this.uneNightOperation.MinValue = 0;
			this.uneNightOperation.Name = "uneNightOperation";
			this.uneNightOperation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneNightOperation.PromptChar = ' ';
			// 
			// chaNight
			// 
			this.chaNight.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart;
			resources.ApplyResources(this.chaNight, "chaNight");
			this.chaNight.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.chaNight.Axis.PE = paintElement1;
			this.chaNight.Axis.X.Extent = 20;
			this.chaNight.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaNight.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaNight.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
			this.chaNight.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaNight.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.chaNight.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaNight.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaNight.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.X.LineThickness = 1;
			this.chaNight.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaNight.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.X.MajorGridLines.Visible = true;
			this.chaNight.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaNight.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.X.MinorGridLines.Visible = false;
			this.chaNight.Axis.X.RangeMax = 30D;
			this.chaNight.Axis.X.RangeMin = -10D;
			this.chaNight.Axis.X.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			this.chaNight.Axis.X.TickmarkInterval = 10;
			this.chaNight.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaNight.Axis.X.Visible = true;
			this.chaNight.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaNight.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaNight.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
			this.chaNight.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaNight.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaNight.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.chaNight.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaNight.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaNight.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.X2.Labels.Visible = false;
			this.chaNight.Axis.X2.LineThickness = 1;
			this.chaNight.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaNight.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.X2.MajorGridLines.Visible = true;
			this.chaNight.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaNight.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.X2.MinorGridLines.Visible = false;
			this.chaNight.Axis.X2.TickmarkInterval = 1;
			this.chaNight.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaNight.Axis.X2.Visible = false;
			this.chaNight.Axis.Y.Extent = 17;
			this.chaNight.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaNight.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaNight.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
			this.chaNight.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaNight.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.chaNight.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaNight.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.Y.LineThickness = 1;
			this.chaNight.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaNight.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.Y.MajorGridLines.Visible = true;
			this.chaNight.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaNight.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.Y.MinorGridLines.Visible = false;
			this.chaNight.Axis.Y.RangeMax = 30D;
			this.chaNight.Axis.Y.RangeMin = -10D;
			this.chaNight.Axis.Y.TickmarkInterval = 10;
			this.chaNight.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaNight.Axis.Y.Visible = true;
			this.chaNight.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaNight.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaNight.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
			this.chaNight.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaNight.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.chaNight.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaNight.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.Y2.Labels.Visible = false;
			this.chaNight.Axis.Y2.LineThickness = 1;
			this.chaNight.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaNight.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.Y2.MajorGridLines.Visible = true;
			this.chaNight.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaNight.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.Y2.MinorGridLines.Visible = false;
			this.chaNight.Axis.Y2.TickmarkInterval = 10;
			this.chaNight.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaNight.Axis.Y2.Visible = false;
			this.chaNight.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaNight.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaNight.Axis.Z.Labels.ItemFormatString = "";
			this.chaNight.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaNight.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaNight.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.Z.Labels.Visible = false;
			this.chaNight.Axis.Z.LineThickness = 1;
			this.chaNight.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaNight.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.Z.MajorGridLines.Visible = true;
			this.chaNight.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaNight.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.Z.MinorGridLines.Visible = false;
			this.chaNight.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaNight.Axis.Z.Visible = false;
			this.chaNight.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaNight.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaNight.Axis.Z2.Labels.ItemFormatString = "";
			this.chaNight.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaNight.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaNight.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaNight.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaNight.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaNight.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaNight.Axis.Z2.Labels.Visible = false;
			this.chaNight.Axis.Z2.LineThickness = 1;
			this.chaNight.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaNight.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.Z2.MajorGridLines.Visible = true;
			this.chaNight.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaNight.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaNight.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaNight.Axis.Z2.MinorGridLines.Visible = false;
			this.chaNight.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaNight.Axis.Z2.Visible = false;
			this.chaNight.Border.Thickness = 0;
			this.chaNight.ColorModel.AlphaLevel = ((byte)(150));
			this.chaNight.ColorModel.ColorBegin = System.Drawing.Color.Pink;
			this.chaNight.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
			this.chaNight.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.tblMain.SetColumnSpan(this.chaNight, 3);
			this.chaNight.Effects.Effects.Add(gradientEffect1);
			this.chaNight.Name = "chaNight";
			scatterChartAppearance1.ColumnX = 0;
			scatterChartAppearance1.ColumnY = 1;
			scatterChartAppearance1.ConnectWithLines = true;
			scatterChartAppearance1.Icon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.Cross;
			scatterChartAppearance1.IconSize = Infragistics.UltraChart.Shared.Styles.SymbolIconSize.Size12x12;
			scatterChartAppearance1.LineAppearance.SplineTension = 0F;
			this.chaNight.ScatterChart = scatterChartAppearance1;
			this.chaNight.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
			this.chaNight.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
			this.chaDay.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart;
			resources.ApplyResources(this.chaDay, "chaDay");
			this.chaDay.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			paintElement2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			paintElement2.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.chaDay.Axis.PE = paintElement2;
			this.chaDay.Axis.X.Extent = 20;
			this.chaDay.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaDay.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaDay.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
			this.chaDay.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaDay.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.chaDay.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaDay.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaDay.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.X.LineThickness = 1;
			this.chaDay.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaDay.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.X.MajorGridLines.Visible = true;
			this.chaDay.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaDay.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.X.MinorGridLines.Visible = false;
			this.chaDay.Axis.X.RangeMax = 30D;
			this.chaDay.Axis.X.RangeMin = -10D;
			this.chaDay.Axis.X.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			this.chaDay.Axis.X.TickmarkInterval = 10;
			this.chaDay.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaDay.Axis.X.Visible = true;
			this.chaDay.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaDay.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaDay.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
			this.chaDay.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaDay.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaDay.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.chaDay.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaDay.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaDay.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.X2.Labels.Visible = false;
			this.chaDay.Axis.X2.LineThickness = 1;
			this.chaDay.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaDay.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.X2.MajorGridLines.Visible = true;
			this.chaDay.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaDay.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.X2.MinorGridLines.Visible = false;
			this.chaDay.Axis.X2.TickmarkInterval = 1;
			this.chaDay.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaDay.Axis.X2.Visible = false;
			this.chaDay.Axis.Y.Extent = 17;
			this.chaDay.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaDay.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaDay.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
			this.chaDay.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaDay.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.chaDay.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaDay.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.Y.LineThickness = 1;
			this.chaDay.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaDay.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.Y.MajorGridLines.Visible = true;
			this.chaDay.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaDay.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.Y.MinorGridLines.Visible = false;
			this.chaDay.Axis.Y.RangeMax = 30D;
			this.chaDay.Axis.Y.RangeMin = -10D;
			this.chaDay.Axis.Y.TickmarkInterval = 10;
			this.chaDay.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaDay.Axis.Y.Visible = true;
			this.chaDay.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaDay.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaDay.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
			this.chaDay.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaDay.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.chaDay.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaDay.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.Y2.Labels.Visible = false;
			this.chaDay.Axis.Y2.LineThickness = 1;
			this.chaDay.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaDay.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.Y2.MajorGridLines.Visible = true;
			this.chaDay.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaDay.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.Y2.MinorGridLines.Visible = false;
			this.chaDay.Axis.Y2.TickmarkInterval = 10;
			this.chaDay.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaDay.Axis.Y2.Visible = false;
			this.chaDay.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaDay.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaDay.Axis.Z.Labels.ItemFormatString = "";
			this.chaDay.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaDay.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaDay.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.Z.Labels.Visible = false;
			this.chaDay.Axis.Z.LineThickness = 1;
			this.chaDay.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaDay.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.Z.MajorGridLines.Visible = true;
			this.chaDay.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaDay.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.Z.MinorGridLines.Visible = false;
			this.chaDay.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaDay.Axis.Z.Visible = false;
			this.chaDay.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaDay.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaDay.Axis.Z2.Labels.ItemFormatString = "";
			this.chaDay.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaDay.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaDay.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaDay.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
			this.chaDay.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Stacked90CCW;
			this.chaDay.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaDay.Axis.Z2.Labels.Visible = false;
			this.chaDay.Axis.Z2.LineThickness = 1;
			this.chaDay.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaDay.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.Z2.MajorGridLines.Visible = true;
			this.chaDay.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaDay.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaDay.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.chaDay.Axis.Z2.MinorGridLines.Visible = false;
			this.chaDay.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaDay.Axis.Z2.Visible = false;
			this.chaDay.Border.Thickness = 0;
			this.chaDay.ColorModel.AlphaLevel = ((byte)(150));
			this.chaDay.ColorModel.ColorBegin = System.Drawing.Color.Pink;
			this.chaDay.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
			this.chaDay.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.tblMain.SetColumnSpan(this.chaDay, 3);
			this.chaDay.Effects.Effects.Add(gradientEffect2);
			this.chaDay.Name = "chaDay";
			scatterChartAppearance2.ColumnX = 0;
			scatterChartAppearance2.ColumnY = 1;
			scatterChartAppearance2.ConnectWithLines = true;
			scatterChartAppearance2.Icon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.Cross;
			scatterChartAppearance2.IconSize = Infragistics.UltraChart.Shared.Styles.SymbolIconSize.Size12x12;
			scatterChartAppearance2.LineAppearance.SplineTension = 0F;
			this.chaDay.ScatterChart = scatterChartAppearance2;
			this.chaDay.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
			this.chaDay.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
			// 
			// lblDayOperationDefault
			// 
			resources.ApplyResources(this.lblDayOperationDefault, "lblDayOperationDefault");
			this.lblDayOperationDefault.Name = "lblDayOperationDefault";
			// 
			// lblNightOperationDefault
			// 
			resources.ApplyResources(this.lblNightOperationDefault, "lblNightOperationDefault");
			this.lblNightOperationDefault.Name = "lblNightOperationDefault";
			// 
			// lblDayOperationUnitDefault
			// 
			resources.ApplyResources(this.lblDayOperationUnitDefault, "lblDayOperationUnitDefault");
			this.lblDayOperationUnitDefault.Name = "lblDayOperationUnitDefault";
			// 
			// lblNightOperationUnitDefault
			// 
			resources.ApplyResources(this.lblNightOperationUnitDefault, "lblNightOperationUnitDefault");
			this.lblNightOperationUnitDefault.Name = "lblNightOperationUnitDefault";
			// 
			// uneDayOperationDefault
			// 
			resources.ApplyResources(this.uneDayOperationDefault, "uneDayOperationDefault");
			this.uneDayOperationDefault.MaskInput = "nn.n";
			this.uneDayOperationDefault.MaxValue = 99.9D;
			this.uneDayOperationDefault.MinValue = 0;
			this.uneDayOperationDefault.Name = "uneDayOperationDefault";
			this.uneDayOperationDefault.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDayOperationDefault.PromptChar = ' ';
			this.uneDayOperationDefault.ReadOnly = true;
			// 
			// uneNightOperationDefault
			// 
			resources.ApplyResources(this.uneNightOperationDefault, "uneNightOperationDefault");
			this.uneNightOperationDefault.MaskInput = "nn.n";
			this.uneNightOperationDefault.MaxValue = 99.9D;
			this.uneNightOperationDefault.MinValue = 0;
			this.uneNightOperationDefault.Name = "uneNightOperationDefault";
			this.uneNightOperationDefault.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneNightOperationDefault.PromptChar = ' ';
			this.uneNightOperationDefault.ReadOnly = true;
			// 
			// TemperatureGridUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblMain);
			this.Name = "TemperatureGridUserControl";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tblMain.ResumeLayout(false);
			this.tblMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTemperatures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDayOperation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneNightOperation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaNight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDayOperationDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneNightOperationDefault)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tblMain;
		protected Infragistics.Win.Misc.UltraLabel lblNightOperation;
		protected Infragistics.Win.Misc.UltraLabel lblDayOperation;
		protected Infragistics.Win.Misc.UltraLabel lblTemperatures;
		protected Infragistics.Win.Misc.UltraLabel lblDayOperationUnit;
		protected Infragistics.Win.Misc.UltraLabel lblNightOperationUnit;
		protected Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDayOperation;
		protected Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneNightOperation;
		protected Infragistics.Win.UltraWinChart.UltraChart chaNight;
		protected Infragistics.Win.UltraWinChart.UltraChart chaDay;
		protected GridListUserControl temperatureListUserControlDay;
		protected GridListUserControl temperatureListUserControlNight;
		protected Infragistics.Win.Misc.UltraLabel lblDayOperationDefault;
		protected Infragistics.Win.Misc.UltraLabel lblNightOperationDefault;
		protected Infragistics.Win.Misc.UltraLabel lblDayOperationUnitDefault;
		protected Infragistics.Win.Misc.UltraLabel lblNightOperationUnitDefault;
		protected Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDayOperationDefault;
		protected Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneNightOperationDefault;
		protected Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTemperatures;
	}
}
