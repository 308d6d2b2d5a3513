namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
  partial class ResultsFrequencyTemperatureUserControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be discarded; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsFrequencyTemperatureUserControl));
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblError = new Infragistics.Win.Misc.UltraLabel();
            this.egbRoomnumber = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblRoomnumber = new System.Windows.Forms.TableLayoutPanel();
            this.lblRoomnumber = new Infragistics.Win.Misc.UltraLabel();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.egbChart = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.frequencyDistributionUserControl = new Gardavik.NuoGui.Views.GuiComponents.ResultsView.FrequencyDistributionUserControl();
            this.egbData = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.optData = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.egbPeriod = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.optPeriod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.egbLoadceiling = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblLoadceiling = new System.Windows.Forms.TableLayoutPanel();
            this.trbLoadCeiling = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.lblLoadCeilingStart = new Infragistics.Win.Misc.UltraLabel();
            this.lblLoadCeilingCurrent = new Infragistics.Win.Misc.UltraLabel();
            this.lblLoadCeilingEnd = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbRoomnumber)).BeginInit();
            this.egbRoomnumber.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblRoomnumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).BeginInit();
            this.egbChart.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbData)).BeginInit();
            this.egbData.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPeriod)).BeginInit();
            this.egbPeriod.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbLoadceiling)).BeginInit();
            this.egbLoadceiling.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            this.tblLoadceiling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbLoadCeiling)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblError, 0, 0);
            this.tblMain.Controls.Add(this.egbRoomnumber, 0, 1);
            this.tblMain.Controls.Add(this.egbChart, 0, 2);
            this.tblMain.Controls.Add(this.egbData, 0, 3);
            this.tblMain.Controls.Add(this.egbPeriod, 0, 4);
            this.tblMain.Controls.Add(this.egbLoadceiling, 0, 5);
            this.helpProvider1.SetHelpKeyword(this.tblMain, resources.GetString("tblMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblMain.HelpNavigator"))));
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.helpProvider1.SetHelpKeyword(this.lblError, resources.GetString("lblError.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblError, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblError.HelpNavigator"))));
            this.lblError.Name = "lblError";
            this.helpProvider1.SetShowHelp(this.lblError, ((bool)(resources.GetObject("lblError.ShowHelp"))));
            // 
            // egbRoomnumber
            // 
            this.egbRoomnumber.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this.egbRoomnumber, "egbRoomnumber");
            this.egbRoomnumber.ExpandedSize = new System.Drawing.Size(440, 50);
            this.egbRoomnumber.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this.helpProvider1.SetHelpKeyword(this.egbRoomnumber, resources.GetString("egbRoomnumber.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbRoomnumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbRoomnumber.HelpNavigator"))));
            this.egbRoomnumber.Name = "egbRoomnumber";
            this.egbRoomnumber.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbRoomnumber, ((bool)(resources.GetObject("egbRoomnumber.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblRoomnumber);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tblRoomnumber
            // 
            resources.ApplyResources(this.tblRoomnumber, "tblRoomnumber");
            this.tblRoomnumber.Controls.Add(this.lblRoomnumber, 0, 0);
            this.tblRoomnumber.Controls.Add(this.cmbRoom, 1, 0);
            this.helpProvider1.SetHelpKeyword(this.tblRoomnumber, resources.GetString("tblRoomnumber.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblRoomnumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblRoomnumber.HelpNavigator"))));
            this.tblRoomnumber.Name = "tblRoomnumber";
            this.helpProvider1.SetShowHelp(this.tblRoomnumber, ((bool)(resources.GetObject("tblRoomnumber.ShowHelp"))));
            // 
            // lblRoomnumber
            // 
            this.helpProvider1.SetHelpKeyword(this.lblRoomnumber, resources.GetString("lblRoomnumber.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblRoomnumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRoomnumber.HelpNavigator"))));
            resources.ApplyResources(this.lblRoomnumber, "lblRoomnumber");
            this.lblRoomnumber.Name = "lblRoomnumber";
            this.helpProvider1.SetShowHelp(this.lblRoomnumber, ((bool)(resources.GetObject("lblRoomnumber.ShowHelp"))));
            // 
            // cmbRoom
            // 
            resources.ApplyResources(this.cmbRoom, "cmbRoom");
            this.cmbRoom.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cmbRoom, resources.GetString("cmbRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoom.HelpNavigator"))));
            this.cmbRoom.Name = "cmbRoom";
            this.helpProvider1.SetShowHelp(this.cmbRoom, ((bool)(resources.GetObject("cmbRoom.ShowHelp"))));
            this.cmbRoom.SelectedIndexChanged += new System.EventHandler(this.OnControlValueChanged);
            // 
            // egbChart
            // 
            this.egbChart.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this.egbChart, "egbChart");
            this.egbChart.ExpandedSize = new System.Drawing.Size(440, 138);
            this.egbChart.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this.helpProvider1.SetHelpKeyword(this.egbChart, resources.GetString("egbChart.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbChart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbChart.HelpNavigator"))));
            this.egbChart.Name = "egbChart";
            this.egbChart.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbChart, ((bool)(resources.GetObject("egbChart.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.frequencyDistributionUserControl);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel2.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // frequencyDistributionUserControl
            // 
            resources.ApplyResources(this.frequencyDistributionUserControl, "frequencyDistributionUserControl");
            this.frequencyDistributionUserControl.Name = "frequencyDistributionUserControl";
            this.frequencyDistributionUserControl.Presenter = null;
            this.frequencyDistributionUserControl.SaveChartIsAllowed = true;
            this.frequencyDistributionUserControl.SaveTableIsAllowed = true;
            // 
            // egbData
            // 
            this.egbData.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this.egbData, "egbData");
            this.egbData.ExpandedSize = new System.Drawing.Size(440, 50);
            this.egbData.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this.helpProvider1.SetHelpKeyword(this.egbData, resources.GetString("egbData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbData.HelpNavigator"))));
            this.egbData.Name = "egbData";
            this.egbData.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbData, ((bool)(resources.GetObject("egbData.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.optData);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel3.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // optData
            // 
            this.optData.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.optData, "optData");
            this.helpProvider1.SetHelpKeyword(this.optData, resources.GetString("optData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.optData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optData.HelpNavigator"))));
            valueListItem4.DataValue = "vliAirTemperature";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = "vliComfortTemperature";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            this.optData.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.optData.Name = "optData";
            this.helpProvider1.SetShowHelp(this.optData, ((bool)(resources.GetObject("optData.ShowHelp"))));
            this.optData.ValueChanged += new System.EventHandler(this.OnControlValueChanged);
            // 
            // egbPeriod
            // 
            this.egbPeriod.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this.egbPeriod, "egbPeriod");
            this.egbPeriod.ExpandedSize = new System.Drawing.Size(440, 50);
            this.egbPeriod.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this.helpProvider1.SetHelpKeyword(this.egbPeriod, resources.GetString("egbPeriod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbPeriod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbPeriod.HelpNavigator"))));
            this.egbPeriod.Name = "egbPeriod";
            this.egbPeriod.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbPeriod, ((bool)(resources.GetObject("egbPeriod.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.optPeriod);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel4.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            // 
            // optPeriod
            // 
            this.optPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.optPeriod, "optPeriod");
            this.helpProvider1.SetHelpKeyword(this.optPeriod, resources.GetString("optPeriod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.optPeriod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optPeriod.HelpNavigator"))));
            valueListItem6.DataValue = "vliTotalPeriod";
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            valueListItem7.DataValue = "vliUtilizationPeriod";
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            this.optPeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7});
            this.optPeriod.Name = "optPeriod";
            this.helpProvider1.SetShowHelp(this.optPeriod, ((bool)(resources.GetObject("optPeriod.ShowHelp"))));
            this.optPeriod.ValueChanged += new System.EventHandler(this.OnControlValueChanged);
            // 
            // egbLoadceiling
            // 
            this.egbLoadceiling.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            resources.ApplyResources(this.egbLoadceiling, "egbLoadceiling");
            this.egbLoadceiling.ExpandedSize = new System.Drawing.Size(440, 80);
            this.egbLoadceiling.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this.helpProvider1.SetHelpKeyword(this.egbLoadceiling, resources.GetString("egbLoadceiling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbLoadceiling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbLoadceiling.HelpNavigator"))));
            this.egbLoadceiling.Name = "egbLoadceiling";
            this.egbLoadceiling.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbLoadceiling, ((bool)(resources.GetObject("egbLoadceiling.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tblLoadceiling);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel5, resources.GetString("ultraExpandableGroupBoxPanel5.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel5.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
            // 
            // tblLoadceiling
            // 
            resources.ApplyResources(this.tblLoadceiling, "tblLoadceiling");
            this.tblLoadceiling.Controls.Add(this.trbLoadCeiling, 0, 1);
            this.tblLoadceiling.Controls.Add(this.lblLoadCeilingStart, 0, 0);
            this.tblLoadceiling.Controls.Add(this.lblLoadCeilingCurrent, 1, 0);
            this.tblLoadceiling.Controls.Add(this.lblLoadCeilingEnd, 2, 0);
            this.helpProvider1.SetHelpKeyword(this.tblLoadceiling, resources.GetString("tblLoadceiling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblLoadceiling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblLoadceiling.HelpNavigator"))));
            this.tblLoadceiling.Name = "tblLoadceiling";
            this.helpProvider1.SetShowHelp(this.tblLoadceiling, ((bool)(resources.GetObject("tblLoadceiling.ShowHelp"))));
            // 
            // trbLoadCeiling
            // 
            this.tblLoadceiling.SetColumnSpan(this.trbLoadCeiling, 3);
            resources.ApplyResources(this.trbLoadCeiling, "trbLoadCeiling");
            this.helpProvider1.SetHelpKeyword(this.trbLoadCeiling, resources.GetString("trbLoadCeiling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.trbLoadCeiling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("trbLoadCeiling.HelpNavigator"))));
            this.trbLoadCeiling.Name = "trbLoadCeiling";
            this.helpProvider1.SetShowHelp(this.trbLoadCeiling, ((bool)(resources.GetObject("trbLoadCeiling.ShowHelp"))));
            this.trbLoadCeiling.TickmarkSettingsMajor.Visible = Infragistics.Win.DefaultableBoolean.False;
            this.trbLoadCeiling.TickmarkSettingsMinor.Visible = Infragistics.Win.DefaultableBoolean.False;
            this.trbLoadCeiling.ValueChanged += new System.EventHandler(this.TrbLoadCeilingValueChanged);
            // 
            // lblLoadCeilingStart
            // 
            resources.ApplyResources(this.lblLoadCeilingStart, "lblLoadCeilingStart");
            this.helpProvider1.SetHelpKeyword(this.lblLoadCeilingStart, resources.GetString("lblLoadCeilingStart.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLoadCeilingStart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLoadCeilingStart.HelpNavigator"))));
            this.lblLoadCeilingStart.Name = "lblLoadCeilingStart";
            this.helpProvider1.SetShowHelp(this.lblLoadCeilingStart, ((bool)(resources.GetObject("lblLoadCeilingStart.ShowHelp"))));
            // 
            // lblLoadCeilingCurrent
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblLoadCeilingCurrent.Appearance = appearance1;
            resources.ApplyResources(this.lblLoadCeilingCurrent, "lblLoadCeilingCurrent");
            this.helpProvider1.SetHelpKeyword(this.lblLoadCeilingCurrent, resources.GetString("lblLoadCeilingCurrent.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLoadCeilingCurrent, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLoadCeilingCurrent.HelpNavigator"))));
            this.lblLoadCeilingCurrent.Name = "lblLoadCeilingCurrent";
            this.helpProvider1.SetShowHelp(this.lblLoadCeilingCurrent, ((bool)(resources.GetObject("lblLoadCeilingCurrent.ShowHelp"))));
            // 
            // lblLoadCeilingEnd
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblLoadCeilingEnd.Appearance = appearance2;
            this.helpProvider1.SetHelpKeyword(this.lblLoadCeilingEnd, resources.GetString("lblLoadCeilingEnd.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLoadCeilingEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLoadCeilingEnd.HelpNavigator"))));
            resources.ApplyResources(this.lblLoadCeilingEnd, "lblLoadCeilingEnd");
            this.lblLoadCeilingEnd.Name = "lblLoadCeilingEnd";
            this.helpProvider1.SetShowHelp(this.lblLoadCeilingEnd, ((bool)(resources.GetObject("lblLoadCeilingEnd.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ResultsFrequencyTemperatureUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "ResultsFrequencyTemperatureUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbRoomnumber)).EndInit();
            this.egbRoomnumber.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.tblRoomnumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).EndInit();
            this.egbChart.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbData)).EndInit();
            this.egbData.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPeriod)).EndInit();
            this.egbPeriod.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbLoadceiling)).EndInit();
            this.egbLoadceiling.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            this.tblLoadceiling.ResumeLayout(false);
            this.tblLoadceiling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbLoadCeiling)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Infragistics.Win.Misc.UltraLabel lblError;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbRoomnumber;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbData;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbPeriod;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbLoadceiling;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private System.Windows.Forms.TableLayoutPanel tblRoomnumber;
        private Infragistics.Win.Misc.UltraLabel lblRoomnumber;
        private System.Windows.Forms.ComboBox cmbRoom;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optData;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optPeriod;
        private System.Windows.Forms.TableLayoutPanel tblLoadceiling;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar trbLoadCeiling;
        private Infragistics.Win.Misc.UltraLabel lblLoadCeilingStart;
        private Infragistics.Win.Misc.UltraLabel lblLoadCeilingCurrent;
        private Infragistics.Win.Misc.UltraLabel lblLoadCeilingEnd;
        private FrequencyDistributionUserControl frequencyDistributionUserControl;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
