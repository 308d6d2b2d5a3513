using Gardavik.NuoGui.Views.Library.Charts;
using Gardavik.NuoGui.Views.Library.Spreadsheets;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    partial class ResultsATGUserControl
    {
        /// <summary>
        /// Vereiste ontwerpervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Alle gebruikte resources opschonen.
        /// </summary>
        /// <param name="disposing">True als beheerde resources moeten worden verwijderd; anders onwaar.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Vereiste methode voor ontwerpondersteuning. Wijzig de inhoud
        /// van deze methode niet met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsATGUserControl));
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.egbRoomnumber = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblRoomnumber = new System.Windows.Forms.TableLayoutPanel();
            this.cmbRoomnumber = new System.Windows.Forms.ComboBox();
            this.lblRoomnumber = new Infragistics.Win.Misc.UltraLabel();
            this.egbSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblSettings = new System.Windows.Forms.TableLayoutPanel();
            this.optPeriod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.optTemperature = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.optBuildingtype = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uCtrlBuildingclasses = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
            this.optVisualizationType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.egbChart = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblData = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHourlist = new System.Windows.Forms.Panel();
            this.tblHourlist = new System.Windows.Forms.TableLayoutPanel();
            this.uCtrlHourlist = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
            this.optHourlistType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.optBuildingClass = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.btnExportToExcel = new Infragistics.Win.Misc.UltraButton();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.pnlChart = new System.Windows.Forms.Panel();
            this.chaMain = new Gardavik.NuoGui.Views.Library.Charts.ChartUserControl();
            this.lblError = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbRoomnumber)).BeginInit();
            this.egbRoomnumber.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblRoomnumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).BeginInit();
            this.egbSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tblSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optBuildingtype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optVisualizationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).BeginInit();
            this.egbChart.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblData.SuspendLayout();
            this.pnlHourlist.SuspendLayout();
            this.tblHourlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optHourlistType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optBuildingClass)).BeginInit();
            this.pnlChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.egbRoomnumber, 0, 1);
            this.tblMain.Controls.Add(this.egbSettings, 0, 3);
            this.tblMain.Controls.Add(this.egbChart, 0, 2);
            this.tblMain.Controls.Add(this.lblError, 0, 0);
            this.tblMain.Name = "tblMain";
            // 
            // egbRoomnumber
            // 
            this.egbRoomnumber.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this.egbRoomnumber, "egbRoomnumber");
            this.egbRoomnumber.ExpandedSize = new System.Drawing.Size(478, 50);
            this.egbRoomnumber.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CollapsedEx;
            this.egbRoomnumber.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbRoomnumber.Name = "egbRoomnumber";
            this.egbRoomnumber.ShowFocus = false;
            this.egbRoomnumber.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblRoomnumber);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // tblRoomnumber
            // 
            resources.ApplyResources(this.tblRoomnumber, "tblRoomnumber");
            this.tblRoomnumber.Controls.Add(this.cmbRoomnumber, 1, 0);
            this.tblRoomnumber.Controls.Add(this.lblRoomnumber, 0, 0);
            this.tblRoomnumber.Name = "tblRoomnumber";
            // 
            // cmbRoomnumber
            // 
            resources.ApplyResources(this.cmbRoomnumber, "cmbRoomnumber");
            this.cmbRoomnumber.FormattingEnabled = true;
            this.cmbRoomnumber.Name = "cmbRoomnumber";
            this.cmbRoomnumber.SelectedValueChanged += new System.EventHandler(this.UpdateData);
            // 
            // lblRoomnumber
            // 
            resources.ApplyResources(this.lblRoomnumber, "lblRoomnumber");
            this.lblRoomnumber.Name = "lblRoomnumber";
            // 
            // egbSettings
            // 
            this.egbSettings.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this.egbSettings, "egbSettings");
            this.egbSettings.ExpandedSize = new System.Drawing.Size(478, 135);
            this.egbSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CollapsedEx;
            this.egbSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbSettings.Name = "egbSettings";
            this.egbSettings.ShowFocus = false;
            this.egbSettings.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblSettings);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // tblSettings
            // 
            resources.ApplyResources(this.tblSettings, "tblSettings");
            this.tblSettings.Controls.Add(this.optPeriod, 0, 0);
            this.tblSettings.Controls.Add(this.optTemperature, 0, 1);
            this.tblSettings.Controls.Add(this.optBuildingtype, 0, 2);
            this.tblSettings.Controls.Add(this.uCtrlBuildingclasses, 1, 0);
            this.tblSettings.Controls.Add(this.optVisualizationType, 0, 3);
            this.tblSettings.Name = "tblSettings";
            // 
            // optPeriod
            // 
            this.optPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            resources.ApplyResources(this.optPeriod, "optPeriod");
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "vliTotalperiod";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "vliUtilizationperiod";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.optPeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3});
            this.optPeriod.ItemSpacingHorizontal = 32;
            this.optPeriod.Name = "optPeriod";
            this.optPeriod.ValueChanged += new System.EventHandler(this.UpdateData);
            // 
            // optTemperature
            // 
            this.optTemperature.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            resources.ApplyResources(this.optTemperature, "optTemperature");
            valueListItem5.DataValue = "vliComfort";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem7.DataValue = "vliAir";
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            this.optTemperature.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem7});
            this.optTemperature.Name = "optTemperature";
            this.optTemperature.ValueChanged += new System.EventHandler(this.UpdateData);
            // 
            // optBuildingtype
            // 
            this.optBuildingtype.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            resources.ApplyResources(this.optBuildingtype, "optBuildingtype");
            valueListItem8.DataValue = "vliAlpha";
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            valueListItem9.DataValue = "vliBeta";
            resources.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            this.optBuildingtype.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9});
            this.optBuildingtype.ItemSpacingHorizontal = 85;
            this.optBuildingtype.Name = "optBuildingtype";
            this.optBuildingtype.ValueChanged += new System.EventHandler(this.UpdateData);
            // 
            // uCtrlBuildingclasses
            // 
            resources.ApplyResources(this.uCtrlBuildingclasses, "uCtrlBuildingclasses");
            this.uCtrlBuildingclasses.Name = "uCtrlBuildingclasses";
            this.tblSettings.SetRowSpan(this.uCtrlBuildingclasses, 3);
            // 
            // optVisualizationType
            // 
            this.optVisualizationType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            resources.ApplyResources(this.optVisualizationType, "optVisualizationType");
            valueListItem1.DataValue = "vliChart";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem4.DataValue = "vliHourlist";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.optVisualizationType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem4});
            this.optVisualizationType.ItemSpacingHorizontal = 68;
            this.optVisualizationType.Name = "optVisualizationType";
            this.optVisualizationType.ValueChanged += new System.EventHandler(this.optVisualizationType_ValueChanged);
            // 
            // egbChart
            // 
            this.egbChart.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this.egbChart, "egbChart");
            this.egbChart.ExpandedSize = new System.Drawing.Size(478, 151);
            this.egbChart.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CollapsedEx;
            this.egbChart.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbChart.Name = "egbChart";
            this.egbChart.ShowFocus = false;
            this.egbChart.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblData);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // tblData
            // 
            resources.ApplyResources(this.tblData, "tblData");
            this.tblData.Controls.Add(this.pnlHourlist, 0, 1);
            this.tblData.Controls.Add(this.pnlChart, 0, 0);
            this.tblData.Name = "tblData";
            // 
            // pnlHourlist
            // 
            this.pnlHourlist.Controls.Add(this.tblHourlist);
            resources.ApplyResources(this.pnlHourlist, "pnlHourlist");
            this.pnlHourlist.Name = "pnlHourlist";
            this.tblData.SetRowSpan(this.pnlHourlist, 2);
            // 
            // tblHourlist
            // 
            resources.ApplyResources(this.tblHourlist, "tblHourlist");
            this.tblHourlist.Controls.Add(this.uCtrlHourlist, 0, 2);
            this.tblHourlist.Controls.Add(this.optHourlistType, 0, 0);
            this.tblHourlist.Controls.Add(this.optBuildingClass, 0, 1);
            this.tblHourlist.Controls.Add(this.btnExportToExcel, 1, 0);
            this.tblHourlist.Name = "tblHourlist";
            // 
            // uCtrlHourlist
            // 
            resources.ApplyResources(this.uCtrlHourlist, "uCtrlHourlist");
            this.tblHourlist.SetColumnSpan(this.uCtrlHourlist, 2);
            this.uCtrlHourlist.Name = "uCtrlHourlist";
            // 
            // optHourlistType
            // 
            this.optHourlistType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            resources.ApplyResources(this.optHourlistType, "optHourlistType");
            valueListItem6.DataValue = "vliTooCold";
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            valueListItem10.DataValue = "vliTooWarm";
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            this.optHourlistType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem10});
            this.optHourlistType.Name = "optHourlistType";
            this.optHourlistType.ValueChanged += new System.EventHandler(this.UpdateData);
            // 
            // optBuildingClass
            // 
            this.optBuildingClass.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            resources.ApplyResources(this.optBuildingClass, "optBuildingClass");
            valueListItem11.DataValue = "vliClassC";
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = "vliClassB";
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            valueListItem13.DataValue = "vliClassA";
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            this.optBuildingClass.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.optBuildingClass.Name = "optBuildingClass";
            this.optBuildingClass.ValueChanged += new System.EventHandler(this.UpdateData);
            // 
            // btnExportToExcel
            // 
            appearance1.Image = "table.ico";
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.btnExportToExcel.Appearance = appearance1;
            this.btnExportToExcel.ImageList = this.imageListLarge;
            this.btnExportToExcel.ImageSize = new System.Drawing.Size(32, 32);
            resources.ApplyResources(this.btnExportToExcel, "btnExportToExcel");
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.tblHourlist.SetRowSpan(this.btnExportToExcel, 2);
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "table.ico");
            // 
            // pnlChart
            // 
            resources.ApplyResources(this.pnlChart, "pnlChart");
            this.pnlChart.Controls.Add(this.chaMain);
            this.pnlChart.Name = "pnlChart";
            this.tblData.SetRowSpan(this.pnlChart, 2);
            // 
            // chaMain
            // 
            this.chaMain.Caption = null;
            this.chaMain.ChartDisplayType = Gardavik.NuoGui.Views.Library.Charts.ChartDisplayType.PNGImage;
            resources.ApplyResources(this.chaMain, "chaMain");
            this.chaMain.ExportIsAllowed = true;
            this.chaMain.Name = "chaMain";
            this.chaMain.Project = null;
            this.chaMain.ShowLegend = false;
            this.chaMain.ShowLegendOnSave = false;
            this.chaMain.ShowProjectTree = false;
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ResultsATGUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "ResultsATGUserControl";
            this.Title = "ATG grafiek";
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbRoomnumber)).EndInit();
            this.egbRoomnumber.ResumeLayout(false);
            this.egbRoomnumber.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tblRoomnumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).EndInit();
            this.egbSettings.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.tblSettings.ResumeLayout(false);
            this.tblSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optBuildingtype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optVisualizationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).EndInit();
            this.egbChart.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.tblData.ResumeLayout(false);
            this.tblData.PerformLayout();
            this.pnlHourlist.ResumeLayout(false);
            this.tblHourlist.ResumeLayout(false);
            this.tblHourlist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optHourlistType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optBuildingClass)).EndInit();
            this.pnlChart.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbRoomnumber;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TableLayoutPanel tblRoomnumber;
        private System.Windows.Forms.ComboBox cmbRoomnumber;
        private Infragistics.Win.Misc.UltraLabel lblRoomnumber;
        private ChartUserControl chaMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private System.Windows.Forms.TableLayoutPanel tblSettings;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optPeriod;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optTemperature;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optBuildingtype;
        private SpreadsheetUserControl uCtrlBuildingclasses;
        private System.Windows.Forms.TableLayoutPanel tblData;
        private System.Windows.Forms.Panel pnlHourlist;
        private SpreadsheetUserControl uCtrlHourlist;
        private System.Windows.Forms.Panel pnlChart;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optVisualizationType;
        private System.Windows.Forms.TableLayoutPanel tblHourlist;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optHourlistType;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optBuildingClass;
        private Infragistics.Win.Misc.UltraButton btnExportToExcel;
        private Infragistics.Win.Misc.UltraLabel lblError;
        private System.Windows.Forms.ImageList imageListLarge;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    }
}
