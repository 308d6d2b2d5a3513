namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    partial class ResultsChartsUserControl
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Gardavik.NuoGui.Views.Library.Charts.ChartUserControl UctrlChart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblInfo;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Column 0");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Column 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Column 2");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsChartsUserControl));
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.UctrlChart = new Gardavik.NuoGui.Views.Library.Charts.ChartUserControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfo = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn2.DataType = typeof(int);
            ultraDataColumn3.DataType = typeof(int);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Column 0",
                        20,
                        "Column 1",
                        75,
                        "Column 2",
                        44}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Column 0",
                        25,
                        "Column 1",
                        54,
                        "Column 2",
                        43}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Column 0",
                        67,
                        "Column 1",
                        4,
                        "Column 2",
                        73}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Column 0",
                        43,
                        "Column 1",
                        53,
                        "Column 2",
                        35}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Column 0",
                        3,
                        "Column 1",
                        5,
                        "Column 2",
                        37}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Column 0",
                        65,
                        "Column 1",
                        4,
                        "Column 2",
                        54})});
            // 
            // UctrlChart
            // 
            resources.ApplyResources(this.UctrlChart, "UctrlChart");
            this.UctrlChart.ChartDisplayType = Gardavik.NuoGui.Views.Library.Charts.ChartDisplayType.Bar3D;
            this.UctrlChart.SaveChartIsAllowed = true;
            this.UctrlChart.Name = "UctrlChart";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.UctrlChart, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // ResultsChartsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ResultsChartsUserControl";
            this.Title = ResultsChartsUserControlResources.ResultsChartsUserControl_ResultsCharts;
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
