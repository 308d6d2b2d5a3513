using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.Charts
{
	public partial class ChartUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private UltraChart chaMain;
		private ContextMenuStrip cmsChart;
		private ToolStripMenuItem tsmSaveChart;
		private ToolStripMenuItem tsmZoomIn;
		private ToolStripMenuItem tsmZoomOut;
		private ToolStripSeparator tssSeperator;
		private ToolStripMenuItem tsmSaveTable;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartUserControl));
			Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
			Infragistics.UltraChart.Resources.Appearance.View3DAppearance view3DAppearance1 = new Infragistics.UltraChart.Resources.Appearance.View3DAppearance();
			this.chaMain = new Infragistics.Win.UltraWinChart.UltraChart();
			this.cmsChart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmSaveChart = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSaveTable = new System.Windows.Forms.ToolStripMenuItem();
			this.tssSeperator = new System.Windows.Forms.ToolStripSeparator();
			this.tsmZoomIn = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmZoomOut = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.chaMain)).BeginInit();
			this.cmsChart.SuspendLayout();
			this.SuspendLayout();
			// 
			// chaMain
			// 
			this.chaMain.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.Bar3D;
			this.chaMain.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.chaMain.Axis.PE = paintElement1;
			this.chaMain.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 8F);
			this.chaMain.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaMain.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaMain.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.chaMain.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaMain.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaMain.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaMain.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.chaMain.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaMain.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaMain.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.X.Labels.SeriesLabels.Visible = true;
			this.chaMain.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.X.Labels.Visible = true;
			this.chaMain.Axis.X.LineThickness = 1;
			this.chaMain.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaMain.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.X.MajorGridLines.Visible = true;
			this.chaMain.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaMain.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.X.MinorGridLines.Visible = false;
			this.chaMain.Axis.X.TickmarkInterval = 40;
			this.chaMain.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaMain.Axis.X.Visible = true;
			this.chaMain.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 8F);
			this.chaMain.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaMain.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaMain.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.chaMain.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaMain.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaMain.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaMain.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.chaMain.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaMain.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.chaMain.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.X2.Labels.SeriesLabels.Visible = true;
			this.chaMain.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.X2.Labels.Visible = false;
			this.chaMain.Axis.X2.LineThickness = 1;
			this.chaMain.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaMain.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.X2.MajorGridLines.Visible = true;
			this.chaMain.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaMain.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.X2.MinorGridLines.Visible = false;
			this.chaMain.Axis.X2.TickmarkInterval = 40;
			this.chaMain.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaMain.Axis.X2.Visible = false;
			this.chaMain.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 8F);
			this.chaMain.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaMain.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaMain.Axis.Y.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.chaMain.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.chaMain.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaMain.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaMain.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.chaMain.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaMain.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.chaMain.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.Y.Labels.SeriesLabels.Visible = true;
			this.chaMain.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.Y.Labels.Visible = true;
			this.chaMain.Axis.Y.LineThickness = 1;
			this.chaMain.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaMain.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.Y.MajorGridLines.Visible = true;
			this.chaMain.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaMain.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.Y.MinorGridLines.Visible = false;
			this.chaMain.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaMain.Axis.Y.Visible = true;
			this.chaMain.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 8F);
			this.chaMain.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaMain.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaMain.Axis.Y2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.chaMain.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.chaMain.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaMain.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaMain.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.chaMain.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaMain.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.chaMain.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.Y2.Labels.SeriesLabels.Visible = true;
			this.chaMain.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.Y2.Labels.Visible = false;
			this.chaMain.Axis.Y2.LineThickness = 1;
			this.chaMain.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaMain.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.Y2.MajorGridLines.Visible = true;
			this.chaMain.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaMain.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.Y2.MinorGridLines.Visible = false;
			this.chaMain.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaMain.Axis.Y2.Visible = false;
			this.chaMain.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 8F);
			this.chaMain.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
			this.chaMain.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaMain.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.chaMain.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.chaMain.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaMain.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.chaMain.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.chaMain.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.chaMain.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.Z.Labels.SeriesLabels.Visible = true;
			this.chaMain.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.Z.Labels.Visible = true;
			this.chaMain.Axis.Z.LineThickness = 1;
			this.chaMain.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaMain.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.Z.MajorGridLines.Visible = true;
			this.chaMain.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaMain.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.Z.MinorGridLines.Visible = false;
			this.chaMain.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaMain.Axis.Z.Visible = true;
			this.chaMain.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 8F);
			this.chaMain.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
			this.chaMain.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaMain.Axis.Z2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.chaMain.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.chaMain.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
			this.chaMain.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.chaMain.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.chaMain.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.chaMain.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.chaMain.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.Z2.Labels.SeriesLabels.Visible = true;
			this.chaMain.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.chaMain.Axis.Z2.Labels.Visible = false;
			this.chaMain.Axis.Z2.LineThickness = 1;
			this.chaMain.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.chaMain.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.Z2.MajorGridLines.Visible = true;
			this.chaMain.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.chaMain.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.chaMain.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.chaMain.Axis.Z2.MinorGridLines.Visible = false;
			this.chaMain.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.chaMain.Axis.Z2.Visible = false;
			resources.ApplyResources(this.chaMain, "chaMain");
			this.chaMain.ColorModel.AlphaLevel = ((byte)(255));
			this.chaMain.ColorModel.ColorBegin = System.Drawing.Color.Pink;
			this.chaMain.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
			this.chaMain.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
			this.chaMain.Data.ZeroAligned = true;
			this.chaMain.Effects.Effects.Add(gradientEffect1);
			this.chaMain.Name = "chaMain";
			this.chaMain.TitleBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.chaMain.TitleLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.chaMain.TitleRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.chaMain.TitleTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.chaMain.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
			this.chaMain.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
			view3DAppearance1.YRotation = 21F;
			this.chaMain.Transform3D = view3DAppearance1;
			this.chaMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChaMainKeyDown);
			this.chaMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ChaMainMouseDoubleClick);
			this.chaMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChaMainMouseDown);
			this.chaMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChaMainMouseMove);
			// 
			// cmsChart
			// 
			this.cmsChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSaveChart,
            this.tsmSaveTable,
            this.tssSeperator,
            this.tsmZoomIn,
            this.tsmZoomOut});
			this.cmsChart.Name = "cmsChart";
			resources.ApplyResources(this.cmsChart, "cmsChart");
			// 
			// tsmSaveChart
			// 
			resources.ApplyResources(this.tsmSaveChart, "tsmSaveChart");
			this.tsmSaveChart.Name = "tsmSaveChart";
			this.tsmSaveChart.Click += new System.EventHandler(this.TsmSaveChartClick);
			// 
			// tsmSaveTable
			// 
			resources.ApplyResources(this.tsmSaveTable, "tsmSaveTable");
			this.tsmSaveTable.Name = "tsmSaveTable";
			this.tsmSaveTable.Click += new System.EventHandler(this.TsmSaveTableClick);
			// 
			// tssSeperator
			// 
			this.tssSeperator.Name = "tssSeperator";
			resources.ApplyResources(this.tssSeperator, "tssSeperator");
			// 
			// tsmZoomIn
			// 
			resources.ApplyResources(this.tsmZoomIn, "tsmZoomIn");
			this.tsmZoomIn.Name = "tsmZoomIn";
			this.tsmZoomIn.Click += new System.EventHandler(this.TsmZoomInClick);
			// 
			// tsmZoomOut
			// 
			resources.ApplyResources(this.tsmZoomOut, "tsmZoomOut");
			this.tsmZoomOut.Name = "tsmZoomOut";
			this.tsmZoomOut.Click += new System.EventHandler(this.TsmZoomOutClick);
			// 
			// ChartUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.cmsChart;
			this.Controls.Add(this.chaMain);
			this.Name = "ChartUserControl";
			((System.ComponentModel.ISupportInitialize)(this.chaMain)).EndInit();
			this.cmsChart.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
