namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    partial class EnergyUseChartsReportControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnergyUseChartsReportControl));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.cmbEnergyDisplay = new System.Windows.Forms.ToolStripComboBox();
            this.lblBy = new System.Windows.Forms.ToolStripLabel();
            this.cmbEnergy = new System.Windows.Forms.ToolStripComboBox();
            this.btnSaveTable = new System.Windows.Forms.ToolStripButton();
            this.btnSaveChart = new System.Windows.Forms.ToolStripButton();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbEnergyDisplay,
            this.lblBy,
            this.cmbEnergy,
            this.btnSaveTable,
            this.btnSaveChart});
            resources.ApplyResources(this.toolbar, "toolbar");
            this.toolbar.Name = "toolbar";
            // 
            // cmbEnergyDisplay
            // 
            this.cmbEnergyDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnergyDisplay.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.cmbEnergyDisplay.Name = "cmbEnergyDisplay";
            resources.ApplyResources(this.cmbEnergyDisplay, "cmbEnergyDisplay");
            // 
            // lblBy
            // 
            this.lblBy.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.lblBy.Name = "lblBy";
            resources.ApplyResources(this.lblBy, "lblBy");
            // 
            // cmbEnergy
            // 
            this.cmbEnergy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnergy.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.cmbEnergy.Name = "cmbEnergy";
            resources.ApplyResources(this.cmbEnergy, "cmbEnergy");
            // 
            // btnSaveTable
            // 
            this.btnSaveTable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.btnSaveTable, "btnSaveTable");
            this.btnSaveTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveTable.Name = "btnSaveTable";
            this.btnSaveTable.Click += new System.EventHandler(this.BtnSaveTableOnClick);
            // 
            // btnSaveChart
            // 
            this.btnSaveChart.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.btnSaveChart, "btnSaveChart");
            this.btnSaveChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveChart.Name = "btnSaveChart";
            this.btnSaveChart.Click += new System.EventHandler(this.BtnSaveChartOnClick);
            // 
            // chart
            // 
            chartArea1.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chart, "chart");
            legend1.Name = "Legend1";
            this.chart.Legends.Add(legend1);
            this.chart.Name = "chart";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart.Series.Add(series1);
            // 
            // EnergyUseChartsReportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chart);
            this.Controls.Add(this.toolbar);
            this.Name = "EnergyUseChartsReportControl";
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolbar;
        private System.Windows.Forms.ToolStripComboBox cmbEnergyDisplay;
        private System.Windows.Forms.ToolStripLabel lblBy;
        private System.Windows.Forms.ToolStripComboBox cmbEnergy;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private System.Windows.Forms.ToolStripButton btnSaveChart;
        private System.Windows.Forms.ToolStripButton btnSaveTable;
    }
}
