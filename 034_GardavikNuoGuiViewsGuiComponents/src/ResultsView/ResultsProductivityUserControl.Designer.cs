using System;

using Gardavik.Elements.Common;
using Gardavik.NuoGui.Views.Library.CheckBoxTreeView;

using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using Gardavik.NuoGui.Views.GuiComponents.VariantsView;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public partial class ResultsProductivityUserControl : IResultsProductivityView
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsProductivityUserControl));
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.productivityChartUserControl = new Gardavik.NuoGui.Views.GuiComponents.ResultsView.ProductivityChartUserControl();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.pnlCheckBoxTreeView = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblError = new Infragistics.Win.Misc.UltraLabel();
            this.egbSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblUpperSettings = new System.Windows.Forms.TableLayoutPanel();
            this.tblRoomOrResultComboEditor = new System.Windows.Forms.TableLayoutPanel();
            this.cmbResultRoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tblRoomOrAhuLabel = new System.Windows.Forms.TableLayoutPanel();
            this.lblResults = new Infragistics.Win.Misc.UltraLabel();
            this.lblRoom = new Infragistics.Win.Misc.UltraLabel();
            this.cmbPeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLevel = new Infragistics.Win.Misc.UltraLabel();
            this.ccbCalendar = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.lblDate = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveGraph = new Infragistics.Win.Misc.UltraButton();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.btnSaveTable = new Infragistics.Win.Misc.UltraButton();
            this.cmbLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.lblAndVariants = new Infragistics.Win.Misc.UltraLabel();
            this.lstComparisonVariants = new Gardavik.NuoGui.Views.GuiComponents.VariantsView.VariantsListUserControl();
            this.txtBasicVariant = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblGraphicsSetting = new Infragistics.Win.Misc.UltraLabel();
            this.cmbGraphicsSetting = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbChart = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.pnlCheckBoxTreeView.SuspendLayout();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).BeginInit();
            this.egbSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tblUpperSettings.SuspendLayout();
            this.tblRoomOrResultComboEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResultRoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoom)).BeginInit();
            this.tblRoomOrAhuLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbCalendar)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBasicVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGraphicsSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).BeginInit();
            this.egbChart.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");

            // ultraPanel1.ClientArea
            resources.ApplyResources(this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
            this.ultraPanel1.ClientArea.Controls.Add(this.productivityChartUserControl);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraSplitter1);
            this.ultraPanel1.ClientArea.Controls.Add(this.pnlCheckBoxTreeView);
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpString"));
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1, resources.GetString("ultraPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraPanel1, resources.GetString("ultraPanel1.HelpString"));
            this.ultraPanel1.Name = "ultraPanel1";
            this.helpProvider1.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));

            resources.ApplyResources(this.productivityChartUserControl, "productivityChartUserControl");
            this.helpProvider1.SetHelpKeyword(this.productivityChartUserControl, resources.GetString("productivityChartUserControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.productivityChartUserControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("productivityChartUserControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.productivityChartUserControl, resources.GetString("productivityChartUserControl.HelpString"));
            this.productivityChartUserControl.Name = "productivityChartUserControl";
            this.productivityChartUserControl.Presenter = null;
            this.productivityChartUserControl.SaveChartIsAllowed = true;
            this.productivityChartUserControl.SaveTableIsAllowed = true;

            resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.helpProvider1.SetHelpKeyword(this.ultraSplitter1, resources.GetString("ultraSplitter1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraSplitter1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraSplitter1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraSplitter1, resources.GetString("ultraSplitter1.HelpString"));
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 0;
            this.helpProvider1.SetShowHelp(this.ultraSplitter1, ((bool)(resources.GetObject("ultraSplitter1.ShowHelp"))));

            resources.ApplyResources(this.pnlCheckBoxTreeView, "pnlCheckBoxTreeView");

            // pnlCheckBoxTreeView.ClientArea
            resources.ApplyResources(this.pnlCheckBoxTreeView.ClientArea, "pnlCheckBoxTreeView.ClientArea");
            this.helpProvider1.SetHelpKeyword(this.pnlCheckBoxTreeView.ClientArea, resources.GetString("pnlCheckBoxTreeView.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlCheckBoxTreeView.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlCheckBoxTreeView.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlCheckBoxTreeView.ClientArea, resources.GetString("pnlCheckBoxTreeView.ClientArea.HelpString"));
            this.helpProvider1.SetHelpKeyword(this.pnlCheckBoxTreeView, resources.GetString("pnlCheckBoxTreeView.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlCheckBoxTreeView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlCheckBoxTreeView.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlCheckBoxTreeView, resources.GetString("pnlCheckBoxTreeView.HelpString"));
            this.pnlCheckBoxTreeView.Name = "pnlCheckBoxTreeView";
            this.helpProvider1.SetShowHelp(this.pnlCheckBoxTreeView, ((bool)(resources.GetObject("pnlCheckBoxTreeView.ShowHelp"))));

            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpString"));
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";

            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblError, 0, 0);
            this.tblMain.Controls.Add(this.egbSettings, 0, 1);
            this.tblMain.Controls.Add(this.egbChart, 0, 2);
            this.helpProvider1.SetHelpKeyword(this.tblMain, resources.GetString("tblMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblMain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblMain, resources.GetString("tblMain.HelpString"));
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));

            resources.ApplyResources(this.lblError, "lblError");
            this.helpProvider1.SetHelpKeyword(this.lblError, resources.GetString("lblError.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblError, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblError.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblError, resources.GetString("lblError.HelpString"));
            this.lblError.Name = "lblError";
            this.helpProvider1.SetShowHelp(this.lblError, ((bool)(resources.GetObject("lblError.ShowHelp"))));

            resources.ApplyResources(this.egbSettings, "egbSettings");
            this.egbSettings.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbSettings.ExpandedSize = new System.Drawing.Size(1394, 130);
            this.egbSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbSettings, resources.GetString("egbSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbSettings.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbSettings, resources.GetString("egbSettings.HelpString"));
            this.egbSettings.Name = "egbSettings";
            this.egbSettings.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbSettings, ((bool)(resources.GetObject("egbSettings.ShowHelp"))));

            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblUpperSettings);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpString"));
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));

            resources.ApplyResources(this.tblUpperSettings, "tblUpperSettings");
            this.tblUpperSettings.Controls.Add(this.tblRoomOrResultComboEditor, 1, 1);
            this.tblUpperSettings.Controls.Add(this.tblRoomOrAhuLabel, 0, 1);
            this.tblUpperSettings.Controls.Add(this.cmbPeriod, 7, 0);
            this.tblUpperSettings.Controls.Add(this.lblLevel, 0, 0);
            this.tblUpperSettings.Controls.Add(this.ccbCalendar, 4, 0);
            this.tblUpperSettings.Controls.Add(this.lblDate, 3, 0);
            this.tblUpperSettings.Controls.Add(this.tableLayoutPanel2, 10, 0);
            this.tblUpperSettings.Controls.Add(this.cmbLevel, 1, 0);
            this.tblUpperSettings.Controls.Add(this.lblPeriod, 6, 0);
            this.tblUpperSettings.Controls.Add(this.lblAndVariants, 5, 1);
            this.tblUpperSettings.Controls.Add(this.lstComparisonVariants, 6, 1);
            this.tblUpperSettings.Controls.Add(this.txtBasicVariant, 3, 1);
            this.tblUpperSettings.Controls.Add(this.lblGraphicsSetting, 8, 0);
            this.tblUpperSettings.Controls.Add(this.cmbGraphicsSetting, 9, 0);
            this.helpProvider1.SetHelpKeyword(this.tblUpperSettings, resources.GetString("tblUpperSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblUpperSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblUpperSettings.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblUpperSettings, resources.GetString("tblUpperSettings.HelpString"));
            this.tblUpperSettings.Name = "tblUpperSettings";
            this.helpProvider1.SetShowHelp(this.tblUpperSettings, ((bool)(resources.GetObject("tblUpperSettings.ShowHelp"))));

            resources.ApplyResources(this.tblRoomOrResultComboEditor, "tblRoomOrResultComboEditor");
            this.tblRoomOrResultComboEditor.Controls.Add(this.cmbResultRoom, 1, 0);
            this.tblRoomOrResultComboEditor.Controls.Add(this.cmbRoom, 0, 0);
            this.helpProvider1.SetHelpKeyword(this.tblRoomOrResultComboEditor, resources.GetString("tblRoomOrResultComboEditor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblRoomOrResultComboEditor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblRoomOrResultComboEditor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblRoomOrResultComboEditor, resources.GetString("tblRoomOrResultComboEditor.HelpString"));
            this.tblRoomOrResultComboEditor.Name = "tblRoomOrResultComboEditor";
            this.helpProvider1.SetShowHelp(this.tblRoomOrResultComboEditor, ((bool)(resources.GetObject("tblRoomOrResultComboEditor.ShowHelp"))));

            resources.ApplyResources(this.cmbResultRoom, "cmbResultRoom");
            this.cmbResultRoom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbResultRoom, resources.GetString("cmbResultRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbResultRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbResultRoom.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbResultRoom, resources.GetString("cmbResultRoom.HelpString"));
            this.cmbResultRoom.Name = "cmbResultRoom";
            this.helpProvider1.SetShowHelp(this.cmbResultRoom, ((bool)(resources.GetObject("cmbResultRoom.ShowHelp"))));

            resources.ApplyResources(this.cmbRoom, "cmbRoom");
            this.cmbRoom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoom, resources.GetString("cmbRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoom.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbRoom, resources.GetString("cmbRoom.HelpString"));
            this.cmbRoom.Name = "cmbRoom";
            this.helpProvider1.SetShowHelp(this.cmbRoom, ((bool)(resources.GetObject("cmbRoom.ShowHelp"))));

            resources.ApplyResources(this.tblRoomOrAhuLabel, "tblRoomOrAhuLabel");
            this.tblRoomOrAhuLabel.Controls.Add(this.lblResults, 1, 0);
            this.tblRoomOrAhuLabel.Controls.Add(this.lblRoom, 0, 0);
            this.helpProvider1.SetHelpKeyword(this.tblRoomOrAhuLabel, resources.GetString("tblRoomOrAhuLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblRoomOrAhuLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblRoomOrAhuLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblRoomOrAhuLabel, resources.GetString("tblRoomOrAhuLabel.HelpString"));
            this.tblRoomOrAhuLabel.Name = "tblRoomOrAhuLabel";
            this.helpProvider1.SetShowHelp(this.tblRoomOrAhuLabel, ((bool)(resources.GetObject("tblRoomOrAhuLabel.ShowHelp"))));

            resources.ApplyResources(this.lblResults, "lblResults");
            this.helpProvider1.SetHelpKeyword(this.lblResults, resources.GetString("lblResults.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblResults, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblResults.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblResults, resources.GetString("lblResults.HelpString"));
            this.lblResults.Name = "lblResults";
            this.helpProvider1.SetShowHelp(this.lblResults, ((bool)(resources.GetObject("lblResults.ShowHelp"))));

            resources.ApplyResources(this.lblRoom, "lblRoom");
            this.helpProvider1.SetHelpKeyword(this.lblRoom, resources.GetString("lblRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRoom.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblRoom, resources.GetString("lblRoom.HelpString"));
            this.lblRoom.Name = "lblRoom";
            this.helpProvider1.SetShowHelp(this.lblRoom, ((bool)(resources.GetObject("lblRoom.ShowHelp"))));

            resources.ApplyResources(this.cmbPeriod, "cmbPeriod");
            this.cmbPeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbPeriod, resources.GetString("cmbPeriod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbPeriod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPeriod.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbPeriod, resources.GetString("cmbPeriod.HelpString"));
            this.cmbPeriod.Name = "cmbPeriod";
            this.helpProvider1.SetShowHelp(this.cmbPeriod, ((bool)(resources.GetObject("cmbPeriod.ShowHelp"))));

            resources.ApplyResources(this.lblLevel, "lblLevel");
            this.helpProvider1.SetHelpKeyword(this.lblLevel, resources.GetString("lblLevel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLevel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblLevel, resources.GetString("lblLevel.HelpString"));
            this.lblLevel.Name = "lblLevel";
            this.helpProvider1.SetShowHelp(this.lblLevel, ((bool)(resources.GetObject("lblLevel.ShowHelp"))));

            resources.ApplyResources(this.ccbCalendar, "ccbCalendar");
            this.ccbCalendar.DateButtons.Add(dateButton2);
            this.helpProvider1.SetHelpKeyword(this.ccbCalendar, resources.GetString("ccbCalendar.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ccbCalendar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ccbCalendar.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ccbCalendar, resources.GetString("ccbCalendar.HelpString"));
            this.ccbCalendar.Name = "ccbCalendar";
            this.ccbCalendar.NonAutoSizeHeight = 21;
            this.helpProvider1.SetShowHelp(this.ccbCalendar, ((bool)(resources.GetObject("ccbCalendar.ShowHelp"))));
            this.ccbCalendar.SpinButtonsVisible = true;
            this.ccbCalendar.Value = "";

            resources.ApplyResources(this.lblDate, "lblDate");
            this.helpProvider1.SetHelpKeyword(this.lblDate, resources.GetString("lblDate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDate, resources.GetString("lblDate.HelpString"));
            this.lblDate.Name = "lblDate";
            this.helpProvider1.SetShowHelp(this.lblDate, ((bool)(resources.GetObject("lblDate.ShowHelp"))));

            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnSaveGraph, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSaveTable, 1, 0);
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.HelpString"));
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tblUpperSettings.SetRowSpan(this.tableLayoutPanel2, 2);
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));

            resources.ApplyResources(this.btnSaveGraph, "btnSaveGraph");
            appearance3.Image = "Results.ico";
            resources.ApplyResources(appearance3, "appearance3");
            this.btnSaveGraph.Appearance = appearance3;
            this.helpProvider1.SetHelpKeyword(this.btnSaveGraph, resources.GetString("btnSaveGraph.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSaveGraph, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveGraph.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnSaveGraph, resources.GetString("btnSaveGraph.HelpString"));
            this.btnSaveGraph.ImageList = this.imageListLarge;
            this.btnSaveGraph.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSaveGraph.Name = "btnSaveGraph";
            this.helpProvider1.SetShowHelp(this.btnSaveGraph, ((bool)(resources.GetObject("btnSaveGraph.ShowHelp"))));
            this.btnSaveGraph.Click += new System.EventHandler(this.SaveGraphClick);

            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Results.ico");
            this.imageListLarge.Images.SetKeyName(1, "table.ico");

            resources.ApplyResources(this.btnSaveTable, "btnSaveTable");
            appearance1.Image = "table.ico";
            resources.ApplyResources(appearance1, "appearance1");
            this.btnSaveTable.Appearance = appearance1;
            this.helpProvider1.SetHelpKeyword(this.btnSaveTable, resources.GetString("btnSaveTable.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSaveTable, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveTable.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnSaveTable, resources.GetString("btnSaveTable.HelpString"));
            this.btnSaveTable.ImageList = this.imageListLarge;
            this.btnSaveTable.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSaveTable.Name = "btnSaveTable";
            this.helpProvider1.SetShowHelp(this.btnSaveTable, ((bool)(resources.GetObject("btnSaveTable.ShowHelp"))));
            this.btnSaveTable.Click += new System.EventHandler(this.SaveTableClick);

            resources.ApplyResources(this.cmbLevel, "cmbLevel");
            this.cmbLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbLevel, resources.GetString("cmbLevel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbLevel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbLevel, resources.GetString("cmbLevel.HelpString"));
            this.cmbLevel.Name = "cmbLevel";
            this.helpProvider1.SetShowHelp(this.cmbLevel, ((bool)(resources.GetObject("cmbLevel.ShowHelp"))));

            resources.ApplyResources(this.lblPeriod, "lblPeriod");
            this.helpProvider1.SetHelpKeyword(this.lblPeriod, resources.GetString("lblPeriod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPeriod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPeriod.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPeriod, resources.GetString("lblPeriod.HelpString"));
            this.lblPeriod.Name = "lblPeriod";
            this.helpProvider1.SetShowHelp(this.lblPeriod, ((bool)(resources.GetObject("lblPeriod.ShowHelp"))));

            resources.ApplyResources(this.lblAndVariants, "lblAndVariants");
            this.helpProvider1.SetHelpKeyword(this.lblAndVariants, resources.GetString("lblAndVariants.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAndVariants, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAndVariants.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAndVariants, resources.GetString("lblAndVariants.HelpString"));
            this.lblAndVariants.Name = "lblAndVariants";
            this.helpProvider1.SetShowHelp(this.lblAndVariants, ((bool)(resources.GetObject("lblAndVariants.ShowHelp"))));

            resources.ApplyResources(this.lstComparisonVariants, "lstComparisonVariants");
            this.tblUpperSettings.SetColumnSpan(this.lstComparisonVariants, 2);
            this.helpProvider1.SetHelpKeyword(this.lstComparisonVariants, resources.GetString("lstComparisonVariants.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lstComparisonVariants, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lstComparisonVariants.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lstComparisonVariants, resources.GetString("lstComparisonVariants.HelpString"));
            this.lstComparisonVariants.Name = "lstComparisonVariants";
            this.helpProvider1.SetShowHelp(this.lstComparisonVariants, ((bool)(resources.GetObject("lstComparisonVariants.ShowHelp"))));

            resources.ApplyResources(this.txtBasicVariant, "txtBasicVariant");
            this.tblUpperSettings.SetColumnSpan(this.txtBasicVariant, 2);
            this.helpProvider1.SetHelpKeyword(this.txtBasicVariant, resources.GetString("txtBasicVariant.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtBasicVariant, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtBasicVariant.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtBasicVariant, resources.GetString("txtBasicVariant.HelpString"));
            this.txtBasicVariant.Name = "txtBasicVariant";
            this.helpProvider1.SetShowHelp(this.txtBasicVariant, ((bool)(resources.GetObject("txtBasicVariant.ShowHelp"))));

            resources.ApplyResources(this.lblGraphicsSetting, "lblGraphicsSetting");
            this.helpProvider1.SetHelpKeyword(this.lblGraphicsSetting, resources.GetString("lblGraphicsSetting.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGraphicsSetting, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGraphicsSetting.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblGraphicsSetting, resources.GetString("lblGraphicsSetting.HelpString"));
            this.lblGraphicsSetting.Name = "lblGraphicsSetting";
            this.helpProvider1.SetShowHelp(this.lblGraphicsSetting, ((bool)(resources.GetObject("lblGraphicsSetting.ShowHelp"))));

            resources.ApplyResources(this.cmbGraphicsSetting, "cmbGraphicsSetting");
            this.cmbGraphicsSetting.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbGraphicsSetting, resources.GetString("cmbGraphicsSetting.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbGraphicsSetting, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbGraphicsSetting.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbGraphicsSetting, resources.GetString("cmbGraphicsSetting.HelpString"));
            this.cmbGraphicsSetting.Name = "cmbGraphicsSetting";
            this.helpProvider1.SetShowHelp(this.cmbGraphicsSetting, ((bool)(resources.GetObject("cmbGraphicsSetting.ShowHelp"))));

            resources.ApplyResources(this.egbChart, "egbChart");
            this.egbChart.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.egbChart.ExpandedSize = new System.Drawing.Size(1394, 416);
            this.egbChart.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbChart, resources.GetString("egbChart.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbChart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbChart.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbChart, resources.GetString("egbChart.HelpString"));
            this.egbChart.Name = "egbChart";
            this.egbChart.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbChart, ((bool)(resources.GetObject("egbChart.ShowHelp"))));

            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraPanel1);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpString"));
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));

            // ultraToolTipManager
            this.ultraToolTipManager.ContainingControl = this;

            resources.ApplyResources(this.helpProvider1, "helpProvider1");

            // ResultsProductivityUserControl
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "ResultsProductivityUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.pnlCheckBoxTreeView.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).EndInit();
            this.egbSettings.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.tblUpperSettings.ResumeLayout(false);
            this.tblUpperSettings.PerformLayout();
            this.tblRoomOrResultComboEditor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbResultRoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoom)).EndInit();
            this.tblRoomOrAhuLabel.ResumeLayout(false);
            this.tblRoomOrAhuLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbCalendar)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBasicVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGraphicsSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).EndInit();
            this.egbChart.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private System.Windows.Forms.TableLayoutPanel tblUpperSettings;
        private Infragistics.Win.Misc.UltraLabel lblDate;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ccbCalendar;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraLabel lblError;
        private ImageList imageListLarge;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraButton btnSaveGraph;
        private Infragistics.Win.Misc.UltraButton btnSaveTable;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLevel;
        private Infragistics.Win.Misc.UltraLabel lblLevel;
        private Infragistics.Win.Misc.UltraLabel lblPeriod;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPeriod;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBasicVariant;
        private Infragistics.Win.Misc.UltraLabel lblAndVariants;
        private VariantsListUserControl lstComparisonVariants;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.Misc.UltraPanel pnlCheckBoxTreeView;
        private Infragistics.Win.Misc.UltraLabel lblGraphicsSetting;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGraphicsSetting;
        private TableLayoutPanel tblRoomOrAhuLabel;
        private Infragistics.Win.Misc.UltraLabel lblResults;
        private Infragistics.Win.Misc.UltraLabel lblRoom;
        private TableLayoutPanel tblRoomOrResultComboEditor;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbResultRoom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoom;
        private HelpProvider helpProvider1;
        private ProductivityChartUserControl productivityChartUserControl;
    }
}
