namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    partial class ResultsDailyGraphsUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsDailyGraphsUserControl));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.pnlSingleroom = new Infragistics.Win.Misc.UltraPanel();
            this.tblSingleroom = new System.Windows.Forms.TableLayoutPanel();
            this.chkOutsidetemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAirtemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkComforttemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAirsupplytemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkLocalcooling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCentralcooling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkLocalheating = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCentralheating = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSolarGain = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkInternalheatingload = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlMultiroom = new Infragistics.Win.Misc.UltraPanel();
            this.tblMultiplerooms = new System.Windows.Forms.TableLayoutPanel();
            this.flpRoomnumbers = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCentralData = new System.Windows.Forms.Label();
            this.chkMultipleOutsideTemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMultipleCentralCooling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMultipleAirsupplyTemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMultipleCentralHeating = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbDatatype = new System.Windows.Forms.ComboBox();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.egbChart = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblChart = new System.Windows.Forms.TableLayoutPanel();
            this.chaMain = new Gardavik.NuoGui.Views.Library.Charts.ChartUserControl();
            this.tblDataSettings = new System.Windows.Forms.TableLayoutPanel();
            this.egbSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblSettings = new System.Windows.Forms.TableLayoutPanel();
            this.optRoomsetting = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblDate = new Infragistics.Win.Misc.UltraLabel();
            this.ccbCalendar = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.lblPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.cmbPeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoomnumber = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveGraph = new Infragistics.Win.Misc.UltraButton();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.btnSaveTable = new Infragistics.Win.Misc.UltraButton();
            this.lblError = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.pnlSingleroom.ClientArea.SuspendLayout();
            this.pnlSingleroom.SuspendLayout();
            this.tblSingleroom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutsidetemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirtemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComforttemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirsupplytemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocalcooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCentralcooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocalheating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCentralheating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSolarGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInternalheatingload)).BeginInit();
            this.pnlMultiroom.ClientArea.SuspendLayout();
            this.pnlMultiroom.SuspendLayout();
            this.tblMultiplerooms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleOutsideTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleCentralCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleAirsupplyTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleCentralHeating)).BeginInit();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).BeginInit();
            this.egbChart.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblChart.SuspendLayout();
            this.tblDataSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).BeginInit();
            this.egbSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tblSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optRoomsetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomnumber)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSingleroom
            // 
            resources.ApplyResources(this.pnlSingleroom, "pnlSingleroom");
            // 
            // pnlSingleroom.ClientArea
            // 
            this.pnlSingleroom.ClientArea.Controls.Add(this.tblSingleroom);
            this.pnlSingleroom.Name = "pnlSingleroom";
            // 
            // tblSingleroom
            // 
            resources.ApplyResources(this.tblSingleroom, "tblSingleroom");
            this.tblSingleroom.Controls.Add(this.chkOutsidetemperature, 0, 0);
            this.tblSingleroom.Controls.Add(this.chkAirtemperature, 0, 1);
            this.tblSingleroom.Controls.Add(this.chkComforttemperature, 0, 2);
            this.tblSingleroom.Controls.Add(this.chkAirsupplytemperature, 0, 3);
            this.tblSingleroom.Controls.Add(this.chkLocalcooling, 0, 4);
            this.tblSingleroom.Controls.Add(this.chkCentralcooling, 0, 5);
            this.tblSingleroom.Controls.Add(this.chkLocalheating, 0, 6);
            this.tblSingleroom.Controls.Add(this.chkCentralheating, 0, 7);
            this.tblSingleroom.Controls.Add(this.chkSolarGain, 0, 8);
            this.tblSingleroom.Controls.Add(this.chkInternalheatingload, 0, 9);
            this.tblSingleroom.Name = "tblSingleroom";
            // 
            // chkOutsidetemperature
            // 
            appearance11.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.chkOutsidetemperature.Appearance = appearance11;
            this.chkOutsidetemperature.Checked = true;
            this.chkOutsidetemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkOutsidetemperature, "chkOutsidetemperature");
            this.chkOutsidetemperature.Name = "chkOutsidetemperature";
            this.chkOutsidetemperature.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkAirtemperature
            // 
            appearance12.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.chkAirtemperature.Appearance = appearance12;
            this.chkAirtemperature.Checked = true;
            this.chkAirtemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkAirtemperature, "chkAirtemperature");
            this.chkAirtemperature.Name = "chkAirtemperature";
            this.chkAirtemperature.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkComforttemperature
            // 
            appearance13.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            this.chkComforttemperature.Appearance = appearance13;
            this.chkComforttemperature.Checked = true;
            this.chkComforttemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkComforttemperature, "chkComforttemperature");
            this.chkComforttemperature.Name = "chkComforttemperature";
            this.chkComforttemperature.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkAirsupplytemperature
            // 
            appearance14.ForeColor = System.Drawing.Color.Green;
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            this.chkAirsupplytemperature.Appearance = appearance14;
            resources.ApplyResources(this.chkAirsupplytemperature, "chkAirsupplytemperature");
            this.chkAirsupplytemperature.Name = "chkAirsupplytemperature";
            this.chkAirsupplytemperature.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkLocalcooling
            // 
            appearance15.ForeColor = System.Drawing.Color.SeaGreen;
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            this.chkLocalcooling.Appearance = appearance15;
            resources.ApplyResources(this.chkLocalcooling, "chkLocalcooling");
            this.chkLocalcooling.Name = "chkLocalcooling";
            this.chkLocalcooling.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkCentralcooling
            // 
            appearance16.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            this.chkCentralcooling.Appearance = appearance16;
            resources.ApplyResources(this.chkCentralcooling, "chkCentralcooling");
            this.chkCentralcooling.Name = "chkCentralcooling";
            this.chkCentralcooling.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkLocalheating
            // 
            appearance17.ForeColor = System.Drawing.Color.BurlyWood;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            this.chkLocalheating.Appearance = appearance17;
            resources.ApplyResources(this.chkLocalheating, "chkLocalheating");
            this.chkLocalheating.Name = "chkLocalheating";
            this.chkLocalheating.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkCentralheating
            // 
            appearance18.ForeColor = System.Drawing.Color.Brown;
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            this.chkCentralheating.Appearance = appearance18;
            resources.ApplyResources(this.chkCentralheating, "chkCentralheating");
            this.chkCentralheating.Name = "chkCentralheating";
            this.chkCentralheating.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkSolarGain
            // 
            appearance19.ForeColor = System.Drawing.Color.Purple;
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.ForceApplyResources = "FontData|";
            this.chkSolarGain.Appearance = appearance19;
            resources.ApplyResources(this.chkSolarGain, "chkSolarGain");
            this.chkSolarGain.Name = "chkSolarGain";
            this.chkSolarGain.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkInternalheatingload
            // 
            appearance20.ForeColor = System.Drawing.Color.Orange;
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            this.chkInternalheatingload.Appearance = appearance20;
            resources.ApplyResources(this.chkInternalheatingload, "chkInternalheatingload");
            this.chkInternalheatingload.Name = "chkInternalheatingload";
            this.chkInternalheatingload.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // pnlMultiroom
            // 
            resources.ApplyResources(this.pnlMultiroom, "pnlMultiroom");
            // 
            // pnlMultiroom.ClientArea
            // 
            this.pnlMultiroom.ClientArea.Controls.Add(this.tblMultiplerooms);
            this.pnlMultiroom.Name = "pnlMultiroom";
            // 
            // tblMultiplerooms
            // 
            resources.ApplyResources(this.tblMultiplerooms, "tblMultiplerooms");
            this.tblMultiplerooms.Controls.Add(this.flpRoomnumbers, 0, 1);
            this.tblMultiplerooms.Controls.Add(this.lblCentralData, 0, 2);
            this.tblMultiplerooms.Controls.Add(this.chkMultipleOutsideTemperature, 0, 3);
            this.tblMultiplerooms.Controls.Add(this.chkMultipleCentralCooling, 0, 5);
            this.tblMultiplerooms.Controls.Add(this.chkMultipleAirsupplyTemperature, 0, 4);
            this.tblMultiplerooms.Controls.Add(this.chkMultipleCentralHeating, 0, 6);
            this.tblMultiplerooms.Controls.Add(this.cmbDatatype, 0, 0);
            this.tblMultiplerooms.Name = "tblMultiplerooms";
            // 
            // flpRoomnumbers
            // 
            resources.ApplyResources(this.flpRoomnumbers, "flpRoomnumbers");
            this.flpRoomnumbers.Name = "flpRoomnumbers";
            // 
            // lblCentralData
            // 
            resources.ApplyResources(this.lblCentralData, "lblCentralData");
            this.lblCentralData.Name = "lblCentralData";
            // 
            // chkMultipleOutsideTemperature
            // 
            resources.ApplyResources(this.chkMultipleOutsideTemperature, "chkMultipleOutsideTemperature");
            this.chkMultipleOutsideTemperature.Name = "chkMultipleOutsideTemperature";
            this.chkMultipleOutsideTemperature.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkMultipleCentralCooling
            // 
            resources.ApplyResources(this.chkMultipleCentralCooling, "chkMultipleCentralCooling");
            this.chkMultipleCentralCooling.Name = "chkMultipleCentralCooling";
            this.chkMultipleCentralCooling.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkMultipleAirsupplyTemperature
            // 
            resources.ApplyResources(this.chkMultipleAirsupplyTemperature, "chkMultipleAirsupplyTemperature");
            this.chkMultipleAirsupplyTemperature.Name = "chkMultipleAirsupplyTemperature";
            this.chkMultipleAirsupplyTemperature.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // chkMultipleCentralHeating
            // 
            resources.ApplyResources(this.chkMultipleCentralHeating, "chkMultipleCentralHeating");
            this.chkMultipleCentralHeating.Name = "chkMultipleCentralHeating";
            this.chkMultipleCentralHeating.CheckedChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // cmbDatatype
            // 
            resources.ApplyResources(this.cmbDatatype, "cmbDatatype");
            this.cmbDatatype.FormattingEnabled = true;
            this.cmbDatatype.Items.AddRange(new object[] {
            resources.GetString("cmbDatatype.Items"),
            resources.GetString("cmbDatatype.Items1"),
            resources.GetString("cmbDatatype.Items2"),
            resources.GetString("cmbDatatype.Items3"),
            resources.GetString("cmbDatatype.Items4"),
            resources.GetString("cmbDatatype.Items5")});
            this.cmbDatatype.Name = "cmbDatatype";
            this.cmbDatatype.SelectedIndexChanged += new System.EventHandler(this.ChkDataSelectionChanged);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.egbChart, 0, 2);
            this.tblMain.Controls.Add(this.egbSettings, 0, 1);
            this.tblMain.Controls.Add(this.lblError, 0, 0);
            this.tblMain.Name = "tblMain";
            // 
            // egbChart
            // 
            this.egbChart.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this.egbChart, "egbChart");
            this.egbChart.ExpandedSize = new System.Drawing.Size(793, 369);
            this.egbChart.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.egbChart.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbChart.Name = "egbChart";
            this.egbChart.ShowFocus = false;
            this.egbChart.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblChart);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // tblChart
            // 
            resources.ApplyResources(this.tblChart, "tblChart");
            this.tblChart.Controls.Add(this.chaMain, 0, 0);
            this.tblChart.Controls.Add(this.tblDataSettings, 1, 0);
            this.tblChart.Name = "tblChart";
            // 
            // chaMain
            // 
            this.chaMain.Caption = null;
            this.chaMain.ChartDisplayType = Gardavik.NuoGui.Views.Library.Charts.ChartDisplayType.Composite;
            resources.ApplyResources(this.chaMain, "chaMain");
            this.chaMain.ExportIsAllowed = true;
            this.chaMain.Name = "chaMain";
            this.chaMain.Project = null;
            this.chaMain.ShowLegend = true;
            this.chaMain.ShowLegendOnSave = false;
            this.chaMain.ShowProjectTree = false;
            // 
            // tblDataSettings
            // 
            resources.ApplyResources(this.tblDataSettings, "tblDataSettings");
            this.tblDataSettings.Controls.Add(this.pnlSingleroom, 0, 0);
            this.tblDataSettings.Controls.Add(this.pnlMultiroom, 0, 1);
            this.tblDataSettings.Name = "tblDataSettings";
            // 
            // egbSettings
            // 
            this.egbSettings.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this.egbSettings, "egbSettings");
            this.egbSettings.ExpandedSize = new System.Drawing.Size(793, 80);
            this.egbSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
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
            this.tblSettings.Controls.Add(this.optRoomsetting, 0, 0);
            this.tblSettings.Controls.Add(this.lblDate, 2, 0);
            this.tblSettings.Controls.Add(this.ccbCalendar, 3, 0);
            this.tblSettings.Controls.Add(this.lblPeriod, 2, 1);
            this.tblSettings.Controls.Add(this.cmbPeriod, 3, 1);
            this.tblSettings.Controls.Add(this.cmbRoomnumber, 1, 0);
            this.tblSettings.Controls.Add(this.tableLayoutPanel2, 4, 0);
            this.tblSettings.Name = "tblSettings";
            // 
            // optRoomsetting
            // 
            this.optRoomsetting.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "vliSingleroom";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "vliMultiplerooms";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.optRoomsetting.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3});
            this.optRoomsetting.ItemSpacingVertical = 10;
            resources.ApplyResources(this.optRoomsetting, "optRoomsetting");
            this.optRoomsetting.Name = "optRoomsetting";
            this.tblSettings.SetRowSpan(this.optRoomsetting, 2);
            this.optRoomsetting.ValueChanged += new System.EventHandler(this.OptRoomsettingValueChanged);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // ccbCalendar
            // 
            resources.ApplyResources(this.ccbCalendar, "ccbCalendar");
            this.ccbCalendar.DateButtons.Add(dateButton1);
            this.ccbCalendar.Name = "ccbCalendar";
            this.ccbCalendar.NonAutoSizeHeight = 21;
            this.ccbCalendar.SpinButtonsVisible = true;
            this.ccbCalendar.ValueChanged += new System.EventHandler(this.CcbCalendarValueChanged);
            // 
            // lblPeriod
            // 
            resources.ApplyResources(this.lblPeriod, "lblPeriod");
            this.lblPeriod.Name = "lblPeriod";
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = "vliDay";
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = "vliWeek";
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            valueListItem9.DataValue = "vliMonth";
            resources.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            valueListItem10.DataValue = "vliYear";
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            this.cmbPeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            resources.ApplyResources(this.cmbPeriod, "cmbPeriod");
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.ValueChanged += new System.EventHandler(this.CmbPeriodValueChanged);
            // 
            // cmbRoomnumber
            // 
            this.cmbRoomnumber.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.cmbRoomnumber, "cmbRoomnumber");
            this.cmbRoomnumber.Name = "cmbRoomnumber";
            this.cmbRoomnumber.ValueChanged += new System.EventHandler(this.CmbRoomnumberValueChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnSaveGraph, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSaveTable, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tblSettings.SetRowSpan(this.tableLayoutPanel2, 2);
            // 
            // btnSaveGraph
            // 
            appearance1.Image = "Results.ico";
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.btnSaveGraph.Appearance = appearance1;
            resources.ApplyResources(this.btnSaveGraph, "btnSaveGraph");
            this.btnSaveGraph.ImageList = this.imageListLarge;
            this.btnSaveGraph.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSaveGraph.Name = "btnSaveGraph";
            this.btnSaveGraph.Click += new System.EventHandler(this.BtnSaveGraphClick);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Results.ico");
            this.imageListLarge.Images.SetKeyName(1, "table.ico");
            // 
            // btnSaveTable
            // 
            appearance2.Image = "table.ico";
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.btnSaveTable.Appearance = appearance2;
            resources.ApplyResources(this.btnSaveTable, "btnSaveTable");
            this.btnSaveTable.ImageList = this.imageListLarge;
            this.btnSaveTable.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSaveTable.Name = "btnSaveTable";
            this.btnSaveTable.Click += new System.EventHandler(this.BtnSaveTableClick);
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
            // ResultsDailyGraphsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "ResultsDailyGraphsUserControl";
            this.Title = ResultsDailyGraphsUserControlResources.ResultsDailyGraphsUserControl_ResultsDailyGraphs;
            this.pnlSingleroom.ClientArea.ResumeLayout(false);
            this.pnlSingleroom.ResumeLayout(false);
            this.pnlSingleroom.PerformLayout();
            this.tblSingleroom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkOutsidetemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirtemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComforttemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirsupplytemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocalcooling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCentralcooling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocalheating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCentralheating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSolarGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInternalheatingload)).EndInit();
            this.pnlMultiroom.ClientArea.ResumeLayout(false);
            this.pnlMultiroom.ResumeLayout(false);
            this.pnlMultiroom.PerformLayout();
            this.tblMultiplerooms.ResumeLayout(false);
            this.tblMultiplerooms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleOutsideTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleCentralCooling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleAirsupplyTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultipleCentralHeating)).EndInit();
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).EndInit();
            this.egbChart.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tblChart.ResumeLayout(false);
            this.tblDataSettings.ResumeLayout(false);
            this.tblDataSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).EndInit();
            this.egbSettings.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            this.tblSettings.ResumeLayout(false);
            this.tblSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optRoomsetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomnumber)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TableLayoutPanel tblChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private System.Windows.Forms.TableLayoutPanel tblSettings;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optRoomsetting;
        private Infragistics.Win.Misc.UltraLabel lblDate;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ccbCalendar;
        private System.Windows.Forms.TableLayoutPanel tblDataSettings;
        private Infragistics.Win.Misc.UltraPanel pnlSingleroom;
        private Infragistics.Win.Misc.UltraPanel pnlMultiroom;
        private System.Windows.Forms.TableLayoutPanel tblSingleroom;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkOutsidetemperature;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAirtemperature;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkComforttemperature;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAirsupplytemperature;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLocalcooling;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCentralcooling;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLocalheating;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCentralheating;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSolarGain;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInternalheatingload;
        private System.Windows.Forms.TableLayoutPanel tblMultiplerooms;
        private System.Windows.Forms.FlowLayoutPanel flpRoomnumbers;
        private System.Windows.Forms.Label lblCentralData;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultipleOutsideTemperature;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultipleCentralCooling;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultipleAirsupplyTemperature;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultipleCentralHeating;
        private System.Windows.Forms.ComboBox cmbDatatype;
        private Gardavik.NuoGui.Views.Library.Charts.ChartUserControl chaMain;
        private Infragistics.Win.Misc.UltraLabel lblError;
        private Infragistics.Win.Misc.UltraLabel lblPeriod;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPeriod;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomnumber;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraButton btnSaveGraph;
        private Infragistics.Win.Misc.UltraButton btnSaveTable;
        private System.Windows.Forms.ImageList imageListLarge;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    }
}
