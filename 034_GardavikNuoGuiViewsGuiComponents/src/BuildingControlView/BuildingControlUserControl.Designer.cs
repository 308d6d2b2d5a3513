namespace Gardavik.NuoGui.Views.GuiComponents.BuildingControlView;

public partial class BuildingControlUserControl
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new(typeof(BuildingControlUserControl));
        pnlTimeSchedule = new Infragistics.Win.Misc.UltraPanel();
        ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(components);
        egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
        ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
        tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        lblDescription = new Infragistics.Win.Misc.UltraLabel();
        lblName = new Infragistics.Win.Misc.UltraLabel();
        lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
        txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
        egbBlinds = new Infragistics.Win.Misc.UltraExpandableGroupBox();
        egbpBlinds = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
        tblBlinds = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        doubleBufferedTableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        lblDayOpeningModeManual = new Infragistics.Win.Misc.UltraLabel();
        lblDayOpeningModeAutomaticSwitchLevel = new Infragistics.Win.Misc.UltraLabel();
        lblDayOpeningModeManualSwitchLevel = new Infragistics.Win.Misc.UltraLabel();
        cmbDayOpeningModeManual = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        lblDayOpeningModeManualSwitchLevelUnit = new Infragistics.Win.Misc.UltraLabel();
        uneDayOpeningModeManualSwitchLevel = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        cmbDayOpeningModeAutomatic = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        lblDayOpeningModeAutomatic = new Infragistics.Win.Misc.UltraLabel();
        lblDayOpeningMode = new Infragistics.Win.Misc.UltraLabel();
        lblDayOpeningModeAutomaticSwitchLevelUnit = new Infragistics.Win.Misc.UltraLabel();
        uneDayOpeningModeAutomaticSwitchLevel = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        doubleBufferedTableLayoutPanel4 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        lblNightOpeningModeManual = new Infragistics.Win.Misc.UltraLabel();
        lblNightOpeningModeAutomaticSwitchLevel = new Infragistics.Win.Misc.UltraLabel();
        lblNightOpeningModeManualSwitchLevel = new Infragistics.Win.Misc.UltraLabel();
        cmbNightOpeningModeManual = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        lblNightOpeningModeManualSwitchLevelUnit = new Infragistics.Win.Misc.UltraLabel();
        uneNightOpeningModeManualSwitchLevel = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        cmbNightOpeningModeAutomatic = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        lblNightOpeningModeAutomatic = new Infragistics.Win.Misc.UltraLabel();
        lblNightOpeningMode = new Infragistics.Win.Misc.UltraLabel();
        lblNightOpeningModeAutomaticSwitchLevelUnit = new Infragistics.Win.Misc.UltraLabel();
        uneNightOpeningModeAutomaticSwitchLevel = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        egbWindowPositions = new Infragistics.Win.Misc.UltraExpandableGroupBox();
        ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
        tableLayoutPanel20 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        uneWPPercentage2 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWPPosition = new Infragistics.Win.Misc.UltraLabel();
        lblWPPosition1 = new Infragistics.Win.Misc.UltraLabel();
        lblWPPercentageOpen = new Infragistics.Win.Misc.UltraLabel();
        lblWPPosition2 = new Infragistics.Win.Misc.UltraLabel();
        lblWPPosition3 = new Infragistics.Win.Misc.UltraLabel();
        lblWPPosition4 = new Infragistics.Win.Misc.UltraLabel();
        lblWPPosition5 = new Infragistics.Win.Misc.UltraLabel();
        lblWPPercentage1 = new Infragistics.Win.Misc.UltraLabel();
        lblWPPercentage5 = new Infragistics.Win.Misc.UltraLabel();
        uneWPPercentage3 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        uneWPPercentage4 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        egbOpenableWindows = new Infragistics.Win.Misc.UltraExpandableGroupBox();
        egbpOpenableWindows = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
        tblOpenableWindows = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        lblWCOutsideLeeWindSpeed = new Infragistics.Win.Misc.UltraLabel();
        lblWCOutsideWindowPositions = new Infragistics.Win.Misc.UltraLabel();
        cmbWCOutsideWindowPositions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        lblWCOutsideLuffWindSpeed = new Infragistics.Win.Misc.UltraLabel();
        lblWCOutsideTemperatureDifference = new Infragistics.Win.Misc.UltraLabel();
        lblWCOutsideOutsideTemperature = new Infragistics.Win.Misc.UltraLabel();
        uneWCOutsideLeeWindSpeed = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        uneWCOutsideLuffWindSpeed = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        uneWCOutsideTemperatureDifference = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        uneWCOutsideOutsideTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWCOutsideInsideTemperature = new Infragistics.Win.Misc.UltraLabel();
        uneWCOutsideInsideTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWCOutsideLeeWindSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
        lblWCOutsideLuffWindSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
        lblWCOutsideTemperatureDifferenceUnit = new Infragistics.Win.Misc.UltraLabel();
        lblWCOutsideOutsideTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
        lblWCOutsideInsideTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
        lblWCDuringLeeWindSpeed = new Infragistics.Win.Misc.UltraLabel();
        lblWCDuringWindowPositions = new Infragistics.Win.Misc.UltraLabel();
        cmbWCDuringWindowPositions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        uneWCDuringLeeWindSpeed = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWCDuringLuffWindSpeed = new Infragistics.Win.Misc.UltraLabel();
        uneWCDuringLuffWindSpeed = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWCDuringLeeWindSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
        lblWCDuringTemperatureDifference = new Infragistics.Win.Misc.UltraLabel();
        uneWCDuringTemperatureDifference = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWCDuringLuffWindSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
        lblWCDuringOutsideTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
        uneWCDuringOutsideTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWCDuringTemperatureDifferenceUnit = new Infragistics.Win.Misc.UltraLabel();
        uneWCDuringInsideTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWCDuringOutsideTemperature = new Infragistics.Win.Misc.UltraLabel();
        lblWCDuringUsagePeriod = new Infragistics.Win.Misc.UltraLabel();
        lblWCDuringInsideTemperature = new Infragistics.Win.Misc.UltraLabel();
        lblWCOutsideUsagePeriod = new Infragistics.Win.Misc.UltraLabel();
        lblWCDuringInsideTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
        lblWCDuringWindowPositionsUnit = new Infragistics.Win.Misc.UltraLabel();
        uneWCDuringWindowPositions = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblWCOutsideWindowPositionsUnit = new Infragistics.Win.Misc.UltraLabel();
        uneWCOutsideWindowPositions = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        chkWCDuringClosedByGeneralRestrictions = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        chkWCOutsideClosedByGeneralRestrictions = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        helpProvider1 = new System.Windows.Forms.HelpProvider();
        egbPhotoVoltaic = new Infragistics.Win.Misc.UltraExpandableGroupBox();
        egbpPhotoVoltaic = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
        tblPhotoVoltaic = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        egbProperties = new Infragistics.Win.Misc.UltraExpandableGroupBox();
        egbpProperties = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
        tblProperties = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        uneNumPvPanels = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
        lblNumPvPanels = new Infragistics.Win.Misc.UltraLabel();
        lblPvPanel = new Infragistics.Win.Misc.UltraLabel();
        lnk2PvPanel = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
        lstPhotoVoltaic = new Gardavik.NuoGui.Views.Library.List.ListUserControl();
        egbUseSchedule = new Infragistics.Win.Misc.UltraExpandableGroupBox();
        ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
        tblRoomRequirements = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
        lblAveragePercentage = new Infragistics.Win.Misc.UltraLabel();
        lblTimescheduleInput = new Infragistics.Win.Misc.UltraLabel();
        lnk2TimescheduleLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
        ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
        pnlTimeSchedule.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(ultraFlowLayoutManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(egbDescription)).BeginInit();
        egbDescription.SuspendLayout();
        ultraExpandableGroupBoxPanel10.SuspendLayout();
        tblDescription.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(txtDescription)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(txtName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(colVisualisation)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(egbBlinds)).BeginInit();
        egbBlinds.SuspendLayout();
        egbpBlinds.SuspendLayout();
        tblBlinds.SuspendLayout();
        doubleBufferedTableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(cmbDayOpeningModeManual)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneDayOpeningModeManualSwitchLevel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cmbDayOpeningModeAutomatic)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneDayOpeningModeAutomaticSwitchLevel)).BeginInit();
        doubleBufferedTableLayoutPanel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(cmbNightOpeningModeManual)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneNightOpeningModeManualSwitchLevel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cmbNightOpeningModeAutomatic)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneNightOpeningModeAutomaticSwitchLevel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(egbWindowPositions)).BeginInit();
        egbWindowPositions.SuspendLayout();
        ultraExpandableGroupBoxPanel2.SuspendLayout();
        tableLayoutPanel20.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(uneWPPercentage2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWPPercentage3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWPPercentage4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(egbOpenableWindows)).BeginInit();
        egbOpenableWindows.SuspendLayout();
        egbpOpenableWindows.SuspendLayout();
        tblOpenableWindows.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(cmbWCOutsideWindowPositions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideLeeWindSpeed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideLuffWindSpeed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideTemperatureDifference)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideOutsideTemperature)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideInsideTemperature)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cmbWCDuringWindowPositions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringLeeWindSpeed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringLuffWindSpeed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringTemperatureDifference)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringOutsideTemperature)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringInsideTemperature)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringWindowPositions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideWindowPositions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkWCDuringClosedByGeneralRestrictions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(chkWCOutsideClosedByGeneralRestrictions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(egbPhotoVoltaic)).BeginInit();
        egbPhotoVoltaic.SuspendLayout();
        egbpPhotoVoltaic.SuspendLayout();
        tblPhotoVoltaic.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(egbProperties)).BeginInit();
        egbProperties.SuspendLayout();
        egbpProperties.SuspendLayout();
        tblProperties.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(uneNumPvPanels)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(egbUseSchedule)).BeginInit();
        egbUseSchedule.SuspendLayout();
        ultraExpandableGroupBoxPanel3.SuspendLayout();
        tblRoomRequirements.SuspendLayout();
        SuspendLayout();
        // 
        // pnlTimeSchedule
        // 
        resources.ApplyResources(pnlTimeSchedule, "pnlTimeSchedule");
        pnlTimeSchedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        helpProvider1.SetShowHelp(pnlTimeSchedule.ClientArea, (bool)resources.GetObject("pnlTimeSchedule.ClientArea.ShowHelp"));
        pnlTimeSchedule.Name = "pnlTimeSchedule";
        helpProvider1.SetShowHelp(pnlTimeSchedule, (bool)resources.GetObject("pnlTimeSchedule.ShowHelp"));
        // 
        // ultraFlowLayoutManager1
        // 
        ultraFlowLayoutManager1.ContainerControl = this;
        ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
        ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
        ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
        ultraFlowLayoutManager1.WrapItems = false;
        // 
        // egbDescription
        // 
        egbDescription.Controls.Add(ultraExpandableGroupBoxPanel10);
        egbDescription.ExpandedSize = new System.Drawing.Size(625, 109);
        egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
        resources.ApplyResources(egbDescription, "egbDescription");
        egbDescription.Name = "egbDescription";
        egbDescription.ShowFocus = false;
        helpProvider1.SetShowHelp(egbDescription, (bool)resources.GetObject("egbDescription.ShowHelp"));
        egbDescription.TabStop = false;
        // 
        // ultraExpandableGroupBoxPanel10
        // 
        resources.ApplyResources(ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
        ultraExpandableGroupBoxPanel10.Controls.Add(tblDescription);
        ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
        helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel10, (bool)resources.GetObject("ultraExpandableGroupBoxPanel10.ShowHelp"));
        // 
        // tblDescription
        // 
        resources.ApplyResources(tblDescription, "tblDescription");
        tblDescription.BackColor = System.Drawing.Color.Transparent;
        tblDescription.Controls.Add(txtDescription, 1, 1);
        tblDescription.Controls.Add(lblDescription, 0, 1);
        tblDescription.Controls.Add(lblName, 0, 0);
        tblDescription.Controls.Add(lblVisualisation, 0, 2);
        tblDescription.Controls.Add(txtName, 1, 0);
        tblDescription.Controls.Add(colVisualisation, 1, 2);
        tblDescription.Name = "tblDescription";
        helpProvider1.SetShowHelp(tblDescription, (bool)resources.GetObject("tblDescription.ShowHelp"));
        // 
        // txtDescription
        // 
        helpProvider1.SetHelpKeyword(txtDescription, resources.GetString("txtDescription.HelpKeyword"));
        helpProvider1.SetHelpNavigator(txtDescription, (System.Windows.Forms.HelpNavigator)resources.GetObject("txtDescription.HelpNavigator"));
        resources.ApplyResources(txtDescription, "txtDescription");
        txtDescription.Name = "txtDescription";
        helpProvider1.SetShowHelp(txtDescription, (bool)resources.GetObject("txtDescription.ShowHelp"));
        // 
        // lblDescription
        // 
        resources.ApplyResources(lblDescription, "lblDescription");
        lblDescription.Name = "lblDescription";
        helpProvider1.SetShowHelp(lblDescription, (bool)resources.GetObject("lblDescription.ShowHelp"));
        // 
        // lblName
        // 
        resources.ApplyResources(lblName, "lblName");
        lblName.Name = "lblName";
        helpProvider1.SetShowHelp(lblName, (bool)resources.GetObject("lblName.ShowHelp"));
        // 
        // lblVisualisation
        // 
        resources.ApplyResources(lblVisualisation, "lblVisualisation");
        lblVisualisation.Name = "lblVisualisation";
        helpProvider1.SetShowHelp(lblVisualisation, (bool)resources.GetObject("lblVisualisation.ShowHelp"));
        // 
        // txtName
        // 
        helpProvider1.SetHelpKeyword(txtName, resources.GetString("txtName.HelpKeyword"));
        helpProvider1.SetHelpNavigator(txtName, (System.Windows.Forms.HelpNavigator)resources.GetObject("txtName.HelpNavigator"));
        resources.ApplyResources(txtName, "txtName");
        txtName.Name = "txtName";
        helpProvider1.SetShowHelp(txtName, (bool)resources.GetObject("txtName.ShowHelp"));
        // 
        // colVisualisation
        // 
        helpProvider1.SetHelpKeyword(colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
        helpProvider1.SetHelpNavigator(colVisualisation, (System.Windows.Forms.HelpNavigator)resources.GetObject("colVisualisation.HelpNavigator"));
        resources.ApplyResources(colVisualisation, "colVisualisation");
        colVisualisation.Name = "colVisualisation";
        helpProvider1.SetShowHelp(colVisualisation, (bool)resources.GetObject("colVisualisation.ShowHelp"));
        // 
        // egbBlinds
        // 
        egbBlinds.Controls.Add(egbpBlinds);
        egbBlinds.ExpandedSize = new System.Drawing.Size(625, 159);
        egbBlinds.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
        resources.ApplyResources(egbBlinds, "egbBlinds");
        egbBlinds.Name = "egbBlinds";
        egbBlinds.ShowFocus = false;
        helpProvider1.SetShowHelp(egbBlinds, (bool)resources.GetObject("egbBlinds.ShowHelp"));
        egbBlinds.TabStop = false;
        // 
        // egbpBlinds
        // 
        resources.ApplyResources(egbpBlinds, "egbpBlinds");
        egbpBlinds.Controls.Add(tblBlinds);
        egbpBlinds.Name = "egbpBlinds";
        helpProvider1.SetShowHelp(egbpBlinds, (bool)resources.GetObject("egbpBlinds.ShowHelp"));
        // 
        // tblBlinds
        // 
        resources.ApplyResources(tblBlinds, "tblBlinds");
        tblBlinds.BackColor = System.Drawing.Color.Transparent;
        tblBlinds.Controls.Add(doubleBufferedTableLayoutPanel1, 0, 0);
        tblBlinds.Controls.Add(doubleBufferedTableLayoutPanel4, 1, 0);
        tblBlinds.Name = "tblBlinds";
        helpProvider1.SetShowHelp(tblBlinds, (bool)resources.GetObject("tblBlinds.ShowHelp"));
        // 
        // doubleBufferedTableLayoutPanel1
        // 
        resources.ApplyResources(doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
        doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
        doubleBufferedTableLayoutPanel1.Controls.Add(lblDayOpeningModeManual, 0, 3);
        doubleBufferedTableLayoutPanel1.Controls.Add(lblDayOpeningModeAutomaticSwitchLevel, 0, 2);
        doubleBufferedTableLayoutPanel1.Controls.Add(lblDayOpeningModeManualSwitchLevel, 0, 4);
        doubleBufferedTableLayoutPanel1.Controls.Add(cmbDayOpeningModeManual, 1, 3);
        doubleBufferedTableLayoutPanel1.Controls.Add(lblDayOpeningModeManualSwitchLevelUnit, 2, 4);
        doubleBufferedTableLayoutPanel1.Controls.Add(uneDayOpeningModeManualSwitchLevel, 1, 4);
        doubleBufferedTableLayoutPanel1.Controls.Add(cmbDayOpeningModeAutomatic, 1, 1);
        doubleBufferedTableLayoutPanel1.Controls.Add(lblDayOpeningModeAutomatic, 0, 1);
        doubleBufferedTableLayoutPanel1.Controls.Add(lblDayOpeningMode, 0, 0);
        doubleBufferedTableLayoutPanel1.Controls.Add(lblDayOpeningModeAutomaticSwitchLevelUnit, 2, 2);
        doubleBufferedTableLayoutPanel1.Controls.Add(uneDayOpeningModeAutomaticSwitchLevel, 1, 2);
        doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
        helpProvider1.SetShowHelp(doubleBufferedTableLayoutPanel1, (bool)resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"));
        // 
        // lblDayOpeningModeManual
        // 
        resources.ApplyResources(lblDayOpeningModeManual, "lblDayOpeningModeManual");
        lblDayOpeningModeManual.Name = "lblDayOpeningModeManual";
        helpProvider1.SetShowHelp(lblDayOpeningModeManual, (bool)resources.GetObject("lblDayOpeningModeManual.ShowHelp"));
        // 
        // lblDayOpeningModeAutomaticSwitchLevel
        // 
        resources.ApplyResources(lblDayOpeningModeAutomaticSwitchLevel, "lblDayOpeningModeAutomaticSwitchLevel");
        lblDayOpeningModeAutomaticSwitchLevel.Name = "lblDayOpeningModeAutomaticSwitchLevel";
        helpProvider1.SetShowHelp(lblDayOpeningModeAutomaticSwitchLevel, (bool)resources.GetObject("lblDayOpeningModeAutomaticSwitchLevel.ShowHelp"));
        // 
        // lblDayOpeningModeManualSwitchLevel
        // 
        resources.ApplyResources(lblDayOpeningModeManualSwitchLevel, "lblDayOpeningModeManualSwitchLevel");
        lblDayOpeningModeManualSwitchLevel.Name = "lblDayOpeningModeManualSwitchLevel";
        helpProvider1.SetShowHelp(lblDayOpeningModeManualSwitchLevel, (bool)resources.GetObject("lblDayOpeningModeManualSwitchLevel.ShowHelp"));
        // 
        // cmbDayOpeningModeManual
        // 
        doubleBufferedTableLayoutPanel1.SetColumnSpan(cmbDayOpeningModeManual, 2);
        cmbDayOpeningModeManual.DropDownListWidth = -1;
        cmbDayOpeningModeManual.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        helpProvider1.SetHelpKeyword(cmbDayOpeningModeManual, resources.GetString("cmbDayOpeningModeManual.HelpKeyword"));
        helpProvider1.SetHelpNavigator(cmbDayOpeningModeManual, (System.Windows.Forms.HelpNavigator)resources.GetObject("cmbDayOpeningModeManual.HelpNavigator"));
        resources.ApplyResources(cmbDayOpeningModeManual, "cmbDayOpeningModeManual");
        cmbDayOpeningModeManual.Name = "cmbDayOpeningModeManual";
        helpProvider1.SetShowHelp(cmbDayOpeningModeManual, (bool)resources.GetObject("cmbDayOpeningModeManual.ShowHelp"));
        // 
        // lblDayOpeningModeManualSwitchLevelUnit
        // 
        resources.ApplyResources(lblDayOpeningModeManualSwitchLevelUnit, "lblDayOpeningModeManualSwitchLevelUnit");
        lblDayOpeningModeManualSwitchLevelUnit.Name = "lblDayOpeningModeManualSwitchLevelUnit";
        helpProvider1.SetShowHelp(lblDayOpeningModeManualSwitchLevelUnit, (bool)resources.GetObject("lblDayOpeningModeManualSwitchLevelUnit.ShowHelp"));
        // 
        // uneDayOpeningModeManualSwitchLevel
        // 
        helpProvider1.SetHelpKeyword(uneDayOpeningModeManualSwitchLevel, resources.GetString("uneDayOpeningModeManualSwitchLevel.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneDayOpeningModeManualSwitchLevel, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneDayOpeningModeManualSwitchLevel.HelpNavigator"));
        resources.ApplyResources(uneDayOpeningModeManualSwitchLevel, "uneDayOpeningModeManualSwitchLevel");
        uneDayOpeningModeManualSwitchLevel.MaskInput = "nnnn";
        uneDayOpeningModeManualSwitchLevel.MaxValue = 1200;
        uneDayOpeningModeManualSwitchLevel.MinValue = 0;
        uneDayOpeningModeManualSwitchLevel.Name = "uneDayOpeningModeManualSwitchLevel";
        uneDayOpeningModeManualSwitchLevel.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneDayOpeningModeManualSwitchLevel.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneDayOpeningModeManualSwitchLevel, (bool)resources.GetObject("uneDayOpeningModeManualSwitchLevel.ShowHelp"));
        uneDayOpeningModeManualSwitchLevel.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // cmbDayOpeningModeAutomatic
        // 
        doubleBufferedTableLayoutPanel1.SetColumnSpan(cmbDayOpeningModeAutomatic, 2);
        cmbDayOpeningModeAutomatic.DropDownListWidth = -1;
        cmbDayOpeningModeAutomatic.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        helpProvider1.SetHelpKeyword(cmbDayOpeningModeAutomatic, resources.GetString("cmbDayOpeningModeAutomatic.HelpKeyword"));
        helpProvider1.SetHelpNavigator(cmbDayOpeningModeAutomatic, (System.Windows.Forms.HelpNavigator)resources.GetObject("cmbDayOpeningModeAutomatic.HelpNavigator"));
        resources.ApplyResources(cmbDayOpeningModeAutomatic, "cmbDayOpeningModeAutomatic");
        cmbDayOpeningModeAutomatic.Name = "cmbDayOpeningModeAutomatic";
        helpProvider1.SetShowHelp(cmbDayOpeningModeAutomatic, (bool)resources.GetObject("cmbDayOpeningModeAutomatic.ShowHelp"));
        // 
        // lblDayOpeningModeAutomatic
        // 
        resources.ApplyResources(lblDayOpeningModeAutomatic, "lblDayOpeningModeAutomatic");
        lblDayOpeningModeAutomatic.Name = "lblDayOpeningModeAutomatic";
        helpProvider1.SetShowHelp(lblDayOpeningModeAutomatic, (bool)resources.GetObject("lblDayOpeningModeAutomatic.ShowHelp"));
        // 
        // lblDayOpeningMode
        // 
        resources.ApplyResources(lblDayOpeningMode, "lblDayOpeningMode");
        doubleBufferedTableLayoutPanel1.SetColumnSpan(lblDayOpeningMode, 3);
        lblDayOpeningMode.Name = "lblDayOpeningMode";
        helpProvider1.SetShowHelp(lblDayOpeningMode, (bool)resources.GetObject("lblDayOpeningMode.ShowHelp"));
        // 
        // lblDayOpeningModeAutomaticSwitchLevelUnit
        // 
        resources.ApplyResources(lblDayOpeningModeAutomaticSwitchLevelUnit, "lblDayOpeningModeAutomaticSwitchLevelUnit");
        lblDayOpeningModeAutomaticSwitchLevelUnit.Name = "lblDayOpeningModeAutomaticSwitchLevelUnit";
        helpProvider1.SetShowHelp(lblDayOpeningModeAutomaticSwitchLevelUnit, (bool)resources.GetObject("lblDayOpeningModeAutomaticSwitchLevelUnit.ShowHelp"));
        // 
        // uneDayOpeningModeAutomaticSwitchLevel
        // 
        helpProvider1.SetHelpKeyword(uneDayOpeningModeAutomaticSwitchLevel, resources.GetString("uneDayOpeningModeAutomaticSwitchLevel.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneDayOpeningModeAutomaticSwitchLevel, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneDayOpeningModeAutomaticSwitchLevel.HelpNavigator"));
        resources.ApplyResources(uneDayOpeningModeAutomaticSwitchLevel, "uneDayOpeningModeAutomaticSwitchLevel");
        uneDayOpeningModeAutomaticSwitchLevel.MaskInput = "nnnn";
        uneDayOpeningModeAutomaticSwitchLevel.MaxValue = 1200;
        uneDayOpeningModeAutomaticSwitchLevel.MinValue = 0;
        uneDayOpeningModeAutomaticSwitchLevel.Name = "uneDayOpeningModeAutomaticSwitchLevel";
        uneDayOpeningModeAutomaticSwitchLevel.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneDayOpeningModeAutomaticSwitchLevel.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneDayOpeningModeAutomaticSwitchLevel, (bool)resources.GetObject("uneDayOpeningModeAutomaticSwitchLevel.ShowHelp"));
        uneDayOpeningModeAutomaticSwitchLevel.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // doubleBufferedTableLayoutPanel4
        // 
        resources.ApplyResources(doubleBufferedTableLayoutPanel4, "doubleBufferedTableLayoutPanel4");
        doubleBufferedTableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
        doubleBufferedTableLayoutPanel4.Controls.Add(lblNightOpeningModeManual, 0, 3);
        doubleBufferedTableLayoutPanel4.Controls.Add(lblNightOpeningModeAutomaticSwitchLevel, 0, 2);
        doubleBufferedTableLayoutPanel4.Controls.Add(lblNightOpeningModeManualSwitchLevel, 0, 4);
        doubleBufferedTableLayoutPanel4.Controls.Add(cmbNightOpeningModeManual, 1, 3);
        doubleBufferedTableLayoutPanel4.Controls.Add(lblNightOpeningModeManualSwitchLevelUnit, 2, 4);
        doubleBufferedTableLayoutPanel4.Controls.Add(uneNightOpeningModeManualSwitchLevel, 1, 4);
        doubleBufferedTableLayoutPanel4.Controls.Add(cmbNightOpeningModeAutomatic, 1, 1);
        doubleBufferedTableLayoutPanel4.Controls.Add(lblNightOpeningModeAutomatic, 0, 1);
        doubleBufferedTableLayoutPanel4.Controls.Add(lblNightOpeningMode, 0, 0);
        doubleBufferedTableLayoutPanel4.Controls.Add(lblNightOpeningModeAutomaticSwitchLevelUnit, 2, 2);
        doubleBufferedTableLayoutPanel4.Controls.Add(uneNightOpeningModeAutomaticSwitchLevel, 1, 2);
        doubleBufferedTableLayoutPanel4.Name = "doubleBufferedTableLayoutPanel4";
        helpProvider1.SetShowHelp(doubleBufferedTableLayoutPanel4, (bool)resources.GetObject("doubleBufferedTableLayoutPanel4.ShowHelp"));
        // 
        // lblNightOpeningModeManual
        // 
        resources.ApplyResources(lblNightOpeningModeManual, "lblNightOpeningModeManual");
        lblNightOpeningModeManual.Name = "lblNightOpeningModeManual";
        helpProvider1.SetShowHelp(lblNightOpeningModeManual, (bool)resources.GetObject("lblNightOpeningModeManual.ShowHelp"));
        // 
        // lblNightOpeningModeAutomaticSwitchLevel
        // 
        resources.ApplyResources(lblNightOpeningModeAutomaticSwitchLevel, "lblNightOpeningModeAutomaticSwitchLevel");
        lblNightOpeningModeAutomaticSwitchLevel.Name = "lblNightOpeningModeAutomaticSwitchLevel";
        helpProvider1.SetShowHelp(lblNightOpeningModeAutomaticSwitchLevel, (bool)resources.GetObject("lblNightOpeningModeAutomaticSwitchLevel.ShowHelp"));
        // 
        // lblNightOpeningModeManualSwitchLevel
        // 
        resources.ApplyResources(lblNightOpeningModeManualSwitchLevel, "lblNightOpeningModeManualSwitchLevel");
        lblNightOpeningModeManualSwitchLevel.Name = "lblNightOpeningModeManualSwitchLevel";
        helpProvider1.SetShowHelp(lblNightOpeningModeManualSwitchLevel, (bool)resources.GetObject("lblNightOpeningModeManualSwitchLevel.ShowHelp"));
        // 
        // cmbNightOpeningModeManual
        // 
        doubleBufferedTableLayoutPanel4.SetColumnSpan(cmbNightOpeningModeManual, 2);
        cmbNightOpeningModeManual.DropDownListWidth = -1;
        cmbNightOpeningModeManual.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        helpProvider1.SetHelpKeyword(cmbNightOpeningModeManual, resources.GetString("cmbNightOpeningModeManual.HelpKeyword"));
        helpProvider1.SetHelpNavigator(cmbNightOpeningModeManual, (System.Windows.Forms.HelpNavigator)resources.GetObject("cmbNightOpeningModeManual.HelpNavigator"));
        resources.ApplyResources(cmbNightOpeningModeManual, "cmbNightOpeningModeManual");
        cmbNightOpeningModeManual.Name = "cmbNightOpeningModeManual";
        helpProvider1.SetShowHelp(cmbNightOpeningModeManual, (bool)resources.GetObject("cmbNightOpeningModeManual.ShowHelp"));
        // 
        // lblNightOpeningModeManualSwitchLevelUnit
        // 
        resources.ApplyResources(lblNightOpeningModeManualSwitchLevelUnit, "lblNightOpeningModeManualSwitchLevelUnit");
        lblNightOpeningModeManualSwitchLevelUnit.Name = "lblNightOpeningModeManualSwitchLevelUnit";
        helpProvider1.SetShowHelp(lblNightOpeningModeManualSwitchLevelUnit, (bool)resources.GetObject("lblNightOpeningModeManualSwitchLevelUnit.ShowHelp"));
        // 
        // uneNightOpeningModeManualSwitchLevel
        // 
        helpProvider1.SetHelpKeyword(uneNightOpeningModeManualSwitchLevel, resources.GetString("uneNightOpeningModeManualSwitchLevel.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneNightOpeningModeManualSwitchLevel, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneNightOpeningModeManualSwitchLevel.HelpNavigator"));
        resources.ApplyResources(uneNightOpeningModeManualSwitchLevel, "uneNightOpeningModeManualSwitchLevel");
        uneNightOpeningModeManualSwitchLevel.MaskInput = "nnnn";
        uneNightOpeningModeManualSwitchLevel.MaxValue = 1200;
        uneNightOpeningModeManualSwitchLevel.MinValue = 0;
        uneNightOpeningModeManualSwitchLevel.Name = "uneNightOpeningModeManualSwitchLevel";
        uneNightOpeningModeManualSwitchLevel.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneNightOpeningModeManualSwitchLevel.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneNightOpeningModeManualSwitchLevel, (bool)resources.GetObject("uneNightOpeningModeManualSwitchLevel.ShowHelp"));
        uneNightOpeningModeManualSwitchLevel.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // cmbNightOpeningModeAutomatic
        // 
        doubleBufferedTableLayoutPanel4.SetColumnSpan(cmbNightOpeningModeAutomatic, 2);
        cmbNightOpeningModeAutomatic.DropDownListWidth = -1;
        cmbNightOpeningModeAutomatic.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        helpProvider1.SetHelpKeyword(cmbNightOpeningModeAutomatic, resources.GetString("cmbNightOpeningModeAutomatic.HelpKeyword"));
        helpProvider1.SetHelpNavigator(cmbNightOpeningModeAutomatic, (System.Windows.Forms.HelpNavigator)resources.GetObject("cmbNightOpeningModeAutomatic.HelpNavigator"));
        resources.ApplyResources(cmbNightOpeningModeAutomatic, "cmbNightOpeningModeAutomatic");
        cmbNightOpeningModeAutomatic.Name = "cmbNightOpeningModeAutomatic";
        helpProvider1.SetShowHelp(cmbNightOpeningModeAutomatic, (bool)resources.GetObject("cmbNightOpeningModeAutomatic.ShowHelp"));
        // 
        // lblNightOpeningModeAutomatic
        // 
        resources.ApplyResources(lblNightOpeningModeAutomatic, "lblNightOpeningModeAutomatic");
        lblNightOpeningModeAutomatic.Name = "lblNightOpeningModeAutomatic";
        helpProvider1.SetShowHelp(lblNightOpeningModeAutomatic, (bool)resources.GetObject("lblNightOpeningModeAutomatic.ShowHelp"));
        // 
        // lblNightOpeningMode
        // 
        resources.ApplyResources(lblNightOpeningMode, "lblNightOpeningMode");
        doubleBufferedTableLayoutPanel4.SetColumnSpan(lblNightOpeningMode, 3);
        lblNightOpeningMode.Name = "lblNightOpeningMode";
        helpProvider1.SetShowHelp(lblNightOpeningMode, (bool)resources.GetObject("lblNightOpeningMode.ShowHelp"));
        // 
        // lblNightOpeningModeAutomaticSwitchLevelUnit
        // 
        resources.ApplyResources(lblNightOpeningModeAutomaticSwitchLevelUnit, "lblNightOpeningModeAutomaticSwitchLevelUnit");
        lblNightOpeningModeAutomaticSwitchLevelUnit.Name = "lblNightOpeningModeAutomaticSwitchLevelUnit";
        helpProvider1.SetShowHelp(lblNightOpeningModeAutomaticSwitchLevelUnit, (bool)resources.GetObject("lblNightOpeningModeAutomaticSwitchLevelUnit.ShowHelp"));
        // 
        // uneNightOpeningModeAutomaticSwitchLevel
        // 
        helpProvider1.SetHelpKeyword(uneNightOpeningModeAutomaticSwitchLevel, resources.GetString("uneNightOpeningModeAutomaticSwitchLevel.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneNightOpeningModeAutomaticSwitchLevel, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneNightOpeningModeAutomaticSwitchLevel.HelpNavigator"));
        resources.ApplyResources(uneNightOpeningModeAutomaticSwitchLevel, "uneNightOpeningModeAutomaticSwitchLevel");
        uneNightOpeningModeAutomaticSwitchLevel.MaskInput = "nnnn";
        uneNightOpeningModeAutomaticSwitchLevel.MaxValue = 1200;
        uneNightOpeningModeAutomaticSwitchLevel.MinValue = 0;
        uneNightOpeningModeAutomaticSwitchLevel.Name = "uneNightOpeningModeAutomaticSwitchLevel";
        uneNightOpeningModeAutomaticSwitchLevel.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneNightOpeningModeAutomaticSwitchLevel.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneNightOpeningModeAutomaticSwitchLevel, (bool)resources.GetObject("uneNightOpeningModeAutomaticSwitchLevel.ShowHelp"));
        uneNightOpeningModeAutomaticSwitchLevel.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // egbWindowPositions
        // 
        egbWindowPositions.Controls.Add(ultraExpandableGroupBoxPanel2);
        egbWindowPositions.ExpandedSize = new System.Drawing.Size(625, 182);
        egbWindowPositions.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
        resources.ApplyResources(egbWindowPositions, "egbWindowPositions");
        egbWindowPositions.Name = "egbWindowPositions";
        egbWindowPositions.ShowFocus = false;
        helpProvider1.SetShowHelp(egbWindowPositions, (bool)resources.GetObject("egbWindowPositions.ShowHelp"));
        egbWindowPositions.TabStop = false;
        // 
        // ultraExpandableGroupBoxPanel2
        // 
        resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
        ultraExpandableGroupBoxPanel2.Controls.Add(tableLayoutPanel20);
        ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
        helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel2, (bool)resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"));
        // 
        // tableLayoutPanel20
        // 
        resources.ApplyResources(tableLayoutPanel20, "tableLayoutPanel20");
        tableLayoutPanel20.BackColor = System.Drawing.Color.Transparent;
        tableLayoutPanel20.Controls.Add(uneWPPercentage2, 1, 2);
        tableLayoutPanel20.Controls.Add(lblWPPosition, 0, 0);
        tableLayoutPanel20.Controls.Add(lblWPPosition1, 0, 1);
        tableLayoutPanel20.Controls.Add(lblWPPercentageOpen, 1, 0);
        tableLayoutPanel20.Controls.Add(lblWPPosition2, 0, 2);
        tableLayoutPanel20.Controls.Add(lblWPPosition3, 0, 3);
        tableLayoutPanel20.Controls.Add(lblWPPosition4, 0, 4);
        tableLayoutPanel20.Controls.Add(lblWPPosition5, 0, 5);
        tableLayoutPanel20.Controls.Add(lblWPPercentage1, 1, 1);
        tableLayoutPanel20.Controls.Add(lblWPPercentage5, 1, 5);
        tableLayoutPanel20.Controls.Add(uneWPPercentage3, 1, 3);
        tableLayoutPanel20.Controls.Add(uneWPPercentage4, 1, 4);
        tableLayoutPanel20.Name = "tableLayoutPanel20";
        helpProvider1.SetShowHelp(tableLayoutPanel20, (bool)resources.GetObject("tableLayoutPanel20.ShowHelp"));
        // 
        // uneWPPercentage2
        // 
        helpProvider1.SetHelpKeyword(uneWPPercentage2, resources.GetString("uneWPPercentage2.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWPPercentage2, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWPPercentage2.HelpNavigator"));
        resources.ApplyResources(uneWPPercentage2, "uneWPPercentage2");
        uneWPPercentage2.MaskInput = "nnn %";
        uneWPPercentage2.MaxValue = 100;
        uneWPPercentage2.MinValue = 0;
        uneWPPercentage2.Name = "uneWPPercentage2";
        uneWPPercentage2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWPPercentage2.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWPPercentage2, (bool)resources.GetObject("uneWPPercentage2.ShowHelp"));
        uneWPPercentage2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWPPosition
        // 
        resources.ApplyResources(lblWPPosition, "lblWPPosition");
        lblWPPosition.Name = "lblWPPosition";
        helpProvider1.SetShowHelp(lblWPPosition, (bool)resources.GetObject("lblWPPosition.ShowHelp"));
        // 
        // lblWPPosition1
        // 
        resources.ApplyResources(lblWPPosition1, "lblWPPosition1");
        lblWPPosition1.Name = "lblWPPosition1";
        helpProvider1.SetShowHelp(lblWPPosition1, (bool)resources.GetObject("lblWPPosition1.ShowHelp"));
        // 
        // lblWPPercentageOpen
        // 
        resources.ApplyResources(lblWPPercentageOpen, "lblWPPercentageOpen");
        lblWPPercentageOpen.Name = "lblWPPercentageOpen";
        helpProvider1.SetShowHelp(lblWPPercentageOpen, (bool)resources.GetObject("lblWPPercentageOpen.ShowHelp"));
        // 
        // lblWPPosition2
        // 
        resources.ApplyResources(lblWPPosition2, "lblWPPosition2");
        lblWPPosition2.Name = "lblWPPosition2";
        helpProvider1.SetShowHelp(lblWPPosition2, (bool)resources.GetObject("lblWPPosition2.ShowHelp"));
        // 
        // lblWPPosition3
        // 
        resources.ApplyResources(lblWPPosition3, "lblWPPosition3");
        lblWPPosition3.Name = "lblWPPosition3";
        helpProvider1.SetShowHelp(lblWPPosition3, (bool)resources.GetObject("lblWPPosition3.ShowHelp"));
        // 
        // lblWPPosition4
        // 
        resources.ApplyResources(lblWPPosition4, "lblWPPosition4");
        lblWPPosition4.Name = "lblWPPosition4";
        helpProvider1.SetShowHelp(lblWPPosition4, (bool)resources.GetObject("lblWPPosition4.ShowHelp"));
        // 
        // lblWPPosition5
        // 
        resources.ApplyResources(lblWPPosition5, "lblWPPosition5");
        lblWPPosition5.Name = "lblWPPosition5";
        helpProvider1.SetShowHelp(lblWPPosition5, (bool)resources.GetObject("lblWPPosition5.ShowHelp"));
        // 
        // lblWPPercentage1
        // 
        resources.ApplyResources(lblWPPercentage1, "lblWPPercentage1");
        lblWPPercentage1.Name = "lblWPPercentage1";
        helpProvider1.SetShowHelp(lblWPPercentage1, (bool)resources.GetObject("lblWPPercentage1.ShowHelp"));
        // 
        // lblWPPercentage5
        // 
        resources.ApplyResources(lblWPPercentage5, "lblWPPercentage5");
        lblWPPercentage5.Name = "lblWPPercentage5";
        helpProvider1.SetShowHelp(lblWPPercentage5, (bool)resources.GetObject("lblWPPercentage5.ShowHelp"));
        // 
        // uneWPPercentage3
        // 
        helpProvider1.SetHelpKeyword(uneWPPercentage3, resources.GetString("uneWPPercentage3.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWPPercentage3, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWPPercentage3.HelpNavigator"));
        resources.ApplyResources(uneWPPercentage3, "uneWPPercentage3");
        uneWPPercentage3.MaskInput = "nnn %";
        uneWPPercentage3.MaxValue = 100;
        uneWPPercentage3.MinValue = 0;
        uneWPPercentage3.Name = "uneWPPercentage3";
        uneWPPercentage3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWPPercentage3.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWPPercentage3, (bool)resources.GetObject("uneWPPercentage3.ShowHelp"));
        uneWPPercentage3.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // uneWPPercentage4
        // 
        helpProvider1.SetHelpKeyword(uneWPPercentage4, resources.GetString("uneWPPercentage4.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWPPercentage4, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWPPercentage4.HelpNavigator"));
        resources.ApplyResources(uneWPPercentage4, "uneWPPercentage4");
        uneWPPercentage4.MaskInput = "nnn %";
        uneWPPercentage4.MaxValue = 100;
        uneWPPercentage4.MinValue = 0;
        uneWPPercentage4.Name = "uneWPPercentage4";
        uneWPPercentage4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWPPercentage4.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWPPercentage4, (bool)resources.GetObject("uneWPPercentage4.ShowHelp"));
        uneWPPercentage4.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // egbOpenableWindows
        // 
        egbOpenableWindows.Controls.Add(egbpOpenableWindows);
        egbOpenableWindows.ExpandedSize = new System.Drawing.Size(625, 282);
        egbOpenableWindows.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
        resources.ApplyResources(egbOpenableWindows, "egbOpenableWindows");
        egbOpenableWindows.Name = "egbOpenableWindows";
        egbOpenableWindows.ShowFocus = false;
        helpProvider1.SetShowHelp(egbOpenableWindows, (bool)resources.GetObject("egbOpenableWindows.ShowHelp"));
        egbOpenableWindows.TabStop = false;
        // 
        // egbpOpenableWindows
        // 
        resources.ApplyResources(egbpOpenableWindows, "egbpOpenableWindows");
        egbpOpenableWindows.Controls.Add(tblOpenableWindows);
        egbpOpenableWindows.Name = "egbpOpenableWindows";
        helpProvider1.SetShowHelp(egbpOpenableWindows, (bool)resources.GetObject("egbpOpenableWindows.ShowHelp"));
        // 
        // tblOpenableWindows
        // 
        resources.ApplyResources(tblOpenableWindows, "tblOpenableWindows");
        tblOpenableWindows.BackColor = System.Drawing.Color.Transparent;
        tblOpenableWindows.Controls.Add(lblWCOutsideLeeWindSpeed, 4, 6);
        tblOpenableWindows.Controls.Add(lblWCOutsideWindowPositions, 4, 7);
        tblOpenableWindows.Controls.Add(cmbWCOutsideWindowPositions, 5, 7);
        tblOpenableWindows.Controls.Add(lblWCOutsideLuffWindSpeed, 4, 5);
        tblOpenableWindows.Controls.Add(lblWCOutsideTemperatureDifference, 4, 4);
        tblOpenableWindows.Controls.Add(lblWCOutsideOutsideTemperature, 4, 3);
        tblOpenableWindows.Controls.Add(uneWCOutsideLeeWindSpeed, 6, 6);
        tblOpenableWindows.Controls.Add(uneWCOutsideLuffWindSpeed, 6, 5);
        tblOpenableWindows.Controls.Add(uneWCOutsideTemperatureDifference, 6, 4);
        tblOpenableWindows.Controls.Add(uneWCOutsideOutsideTemperature, 6, 3);
        tblOpenableWindows.Controls.Add(lblWCOutsideInsideTemperature, 4, 2);
        tblOpenableWindows.Controls.Add(uneWCOutsideInsideTemperature, 6, 2);
        tblOpenableWindows.Controls.Add(lblWCOutsideLeeWindSpeedUnit, 7, 6);
        tblOpenableWindows.Controls.Add(lblWCOutsideLuffWindSpeedUnit, 7, 5);
        tblOpenableWindows.Controls.Add(lblWCOutsideTemperatureDifferenceUnit, 7, 4);
        tblOpenableWindows.Controls.Add(lblWCOutsideOutsideTemperatureUnit, 7, 3);
        tblOpenableWindows.Controls.Add(lblWCOutsideInsideTemperatureUnit, 7, 2);
        tblOpenableWindows.Controls.Add(lblWCDuringLeeWindSpeed, 0, 6);
        tblOpenableWindows.Controls.Add(lblWCDuringWindowPositions, 0, 7);
        tblOpenableWindows.Controls.Add(cmbWCDuringWindowPositions, 1, 7);
        tblOpenableWindows.Controls.Add(uneWCDuringLeeWindSpeed, 2, 6);
        tblOpenableWindows.Controls.Add(lblWCDuringLuffWindSpeed, 0, 5);
        tblOpenableWindows.Controls.Add(uneWCDuringLuffWindSpeed, 2, 5);
        tblOpenableWindows.Controls.Add(lblWCDuringLeeWindSpeedUnit, 3, 6);
        tblOpenableWindows.Controls.Add(lblWCDuringTemperatureDifference, 0, 4);
        tblOpenableWindows.Controls.Add(uneWCDuringTemperatureDifference, 2, 4);
        tblOpenableWindows.Controls.Add(lblWCDuringLuffWindSpeedUnit, 3, 5);
        tblOpenableWindows.Controls.Add(lblWCDuringOutsideTemperatureUnit, 3, 3);
        tblOpenableWindows.Controls.Add(uneWCDuringOutsideTemperature, 2, 3);
        tblOpenableWindows.Controls.Add(lblWCDuringTemperatureDifferenceUnit, 3, 4);
        tblOpenableWindows.Controls.Add(uneWCDuringInsideTemperature, 2, 2);
        tblOpenableWindows.Controls.Add(lblWCDuringOutsideTemperature, 0, 3);
        tblOpenableWindows.Controls.Add(lblWCDuringUsagePeriod, 0, 0);
        tblOpenableWindows.Controls.Add(lblWCDuringInsideTemperature, 0, 2);
        tblOpenableWindows.Controls.Add(lblWCOutsideUsagePeriod, 4, 0);
        tblOpenableWindows.Controls.Add(lblWCDuringInsideTemperatureUnit, 3, 2);
        tblOpenableWindows.Controls.Add(lblWCDuringWindowPositionsUnit, 3, 8);
        tblOpenableWindows.Controls.Add(uneWCDuringWindowPositions, 2, 8);
        tblOpenableWindows.Controls.Add(lblWCOutsideWindowPositionsUnit, 7, 8);
        tblOpenableWindows.Controls.Add(uneWCOutsideWindowPositions, 6, 8);
        tblOpenableWindows.Controls.Add(chkWCDuringClosedByGeneralRestrictions, 0, 1);
        tblOpenableWindows.Controls.Add(chkWCOutsideClosedByGeneralRestrictions, 4, 1);
        tblOpenableWindows.Name = "tblOpenableWindows";
        helpProvider1.SetShowHelp(tblOpenableWindows, (bool)resources.GetObject("tblOpenableWindows.ShowHelp"));
        // 
        // lblWCOutsideLeeWindSpeed
        // 
        tblOpenableWindows.SetColumnSpan(lblWCOutsideLeeWindSpeed, 2);
        resources.ApplyResources(lblWCOutsideLeeWindSpeed, "lblWCOutsideLeeWindSpeed");
        lblWCOutsideLeeWindSpeed.Name = "lblWCOutsideLeeWindSpeed";
        helpProvider1.SetShowHelp(lblWCOutsideLeeWindSpeed, (bool)resources.GetObject("lblWCOutsideLeeWindSpeed.ShowHelp"));
        // 
        // lblWCOutsideWindowPositions
        // 
        resources.ApplyResources(lblWCOutsideWindowPositions, "lblWCOutsideWindowPositions");
        lblWCOutsideWindowPositions.Name = "lblWCOutsideWindowPositions";
        helpProvider1.SetShowHelp(lblWCOutsideWindowPositions, (bool)resources.GetObject("lblWCOutsideWindowPositions.ShowHelp"));
        // 
        // cmbWCOutsideWindowPositions
        // 
        tblOpenableWindows.SetColumnSpan(cmbWCOutsideWindowPositions, 3);
        cmbWCOutsideWindowPositions.DropDownListWidth = -1;
        cmbWCOutsideWindowPositions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        helpProvider1.SetHelpKeyword(cmbWCOutsideWindowPositions, resources.GetString("cmbWCOutsideWindowPositions.HelpKeyword"));
        helpProvider1.SetHelpNavigator(cmbWCOutsideWindowPositions, (System.Windows.Forms.HelpNavigator)resources.GetObject("cmbWCOutsideWindowPositions.HelpNavigator"));
        resources.ApplyResources(cmbWCOutsideWindowPositions, "cmbWCOutsideWindowPositions");
        cmbWCOutsideWindowPositions.Name = "cmbWCOutsideWindowPositions";
        helpProvider1.SetShowHelp(cmbWCOutsideWindowPositions, (bool)resources.GetObject("cmbWCOutsideWindowPositions.ShowHelp"));
        // 
        // lblWCOutsideLuffWindSpeed
        // 
        tblOpenableWindows.SetColumnSpan(lblWCOutsideLuffWindSpeed, 2);
        resources.ApplyResources(lblWCOutsideLuffWindSpeed, "lblWCOutsideLuffWindSpeed");
        lblWCOutsideLuffWindSpeed.Name = "lblWCOutsideLuffWindSpeed";
        helpProvider1.SetShowHelp(lblWCOutsideLuffWindSpeed, (bool)resources.GetObject("lblWCOutsideLuffWindSpeed.ShowHelp"));
        // 
        // lblWCOutsideTemperatureDifference
        // 
        tblOpenableWindows.SetColumnSpan(lblWCOutsideTemperatureDifference, 2);
        resources.ApplyResources(lblWCOutsideTemperatureDifference, "lblWCOutsideTemperatureDifference");
        lblWCOutsideTemperatureDifference.Name = "lblWCOutsideTemperatureDifference";
        helpProvider1.SetShowHelp(lblWCOutsideTemperatureDifference, (bool)resources.GetObject("lblWCOutsideTemperatureDifference.ShowHelp"));
        // 
        // lblWCOutsideOutsideTemperature
        // 
        tblOpenableWindows.SetColumnSpan(lblWCOutsideOutsideTemperature, 2);
        resources.ApplyResources(lblWCOutsideOutsideTemperature, "lblWCOutsideOutsideTemperature");
        lblWCOutsideOutsideTemperature.Name = "lblWCOutsideOutsideTemperature";
        helpProvider1.SetShowHelp(lblWCOutsideOutsideTemperature, (bool)resources.GetObject("lblWCOutsideOutsideTemperature.ShowHelp"));
        // 
        // uneWCOutsideLeeWindSpeed
        // 
        helpProvider1.SetHelpKeyword(uneWCOutsideLeeWindSpeed, resources.GetString("uneWCOutsideLeeWindSpeed.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCOutsideLeeWindSpeed, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCOutsideLeeWindSpeed.HelpNavigator"));
        resources.ApplyResources(uneWCOutsideLeeWindSpeed, "uneWCOutsideLeeWindSpeed");
        uneWCOutsideLeeWindSpeed.MaskInput = "nn.n";
        uneWCOutsideLeeWindSpeed.MaxValue = 50;
        uneWCOutsideLeeWindSpeed.MinValue = 0;
        uneWCOutsideLeeWindSpeed.Name = "uneWCOutsideLeeWindSpeed";
        uneWCOutsideLeeWindSpeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCOutsideLeeWindSpeed.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCOutsideLeeWindSpeed, (bool)resources.GetObject("uneWCOutsideLeeWindSpeed.ShowHelp"));
        uneWCOutsideLeeWindSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // uneWCOutsideLuffWindSpeed
        // 
        helpProvider1.SetHelpKeyword(uneWCOutsideLuffWindSpeed, resources.GetString("uneWCOutsideLuffWindSpeed.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCOutsideLuffWindSpeed, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCOutsideLuffWindSpeed.HelpNavigator"));
        resources.ApplyResources(uneWCOutsideLuffWindSpeed, "uneWCOutsideLuffWindSpeed");
        uneWCOutsideLuffWindSpeed.MaskInput = "nn.n";
        uneWCOutsideLuffWindSpeed.MaxValue = 50;
        uneWCOutsideLuffWindSpeed.MinValue = 0;
        uneWCOutsideLuffWindSpeed.Name = "uneWCOutsideLuffWindSpeed";
        uneWCOutsideLuffWindSpeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCOutsideLuffWindSpeed.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCOutsideLuffWindSpeed, (bool)resources.GetObject("uneWCOutsideLuffWindSpeed.ShowHelp"));
        uneWCOutsideLuffWindSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // uneWCOutsideTemperatureDifference
        // 
        helpProvider1.SetHelpKeyword(uneWCOutsideTemperatureDifference, resources.GetString("uneWCOutsideTemperatureDifference.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCOutsideTemperatureDifference, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCOutsideTemperatureDifference.HelpNavigator"));
        resources.ApplyResources(uneWCOutsideTemperatureDifference, "uneWCOutsideTemperatureDifference");
        uneWCOutsideTemperatureDifference.MaskInput = "-nn.n";
        uneWCOutsideTemperatureDifference.MaxValue = 99.9;
        uneWCOutsideTemperatureDifference.MinValue = -99.9;
        uneWCOutsideTemperatureDifference.Name = "uneWCOutsideTemperatureDifference";
        uneWCOutsideTemperatureDifference.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCOutsideTemperatureDifference.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCOutsideTemperatureDifference, (bool)resources.GetObject("uneWCOutsideTemperatureDifference.ShowHelp"));
        uneWCOutsideTemperatureDifference.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // uneWCOutsideOutsideTemperature
        // 
        helpProvider1.SetHelpKeyword(uneWCOutsideOutsideTemperature, resources.GetString("uneWCOutsideOutsideTemperature.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCOutsideOutsideTemperature, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCOutsideOutsideTemperature.HelpNavigator"));
        resources.ApplyResources(uneWCOutsideOutsideTemperature, "uneWCOutsideOutsideTemperature");
        uneWCOutsideOutsideTemperature.MaskInput = "-nn.n";
        uneWCOutsideOutsideTemperature.MaxValue = 99.9;
        uneWCOutsideOutsideTemperature.MinValue = -99.9;
        uneWCOutsideOutsideTemperature.Name = "uneWCOutsideOutsideTemperature";
        uneWCOutsideOutsideTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCOutsideOutsideTemperature.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCOutsideOutsideTemperature, (bool)resources.GetObject("uneWCOutsideOutsideTemperature.ShowHelp"));
        uneWCOutsideOutsideTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWCOutsideInsideTemperature
        // 
        tblOpenableWindows.SetColumnSpan(lblWCOutsideInsideTemperature, 2);
        resources.ApplyResources(lblWCOutsideInsideTemperature, "lblWCOutsideInsideTemperature");
        lblWCOutsideInsideTemperature.Name = "lblWCOutsideInsideTemperature";
        helpProvider1.SetShowHelp(lblWCOutsideInsideTemperature, (bool)resources.GetObject("lblWCOutsideInsideTemperature.ShowHelp"));
        // 
        // uneWCOutsideInsideTemperature
        // 
        resources.ApplyResources(uneWCOutsideInsideTemperature, "uneWCOutsideInsideTemperature");
        helpProvider1.SetHelpKeyword(uneWCOutsideInsideTemperature, resources.GetString("uneWCOutsideInsideTemperature.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCOutsideInsideTemperature, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCOutsideInsideTemperature.HelpNavigator"));
        uneWCOutsideInsideTemperature.MaskInput = "-nn.n";
        uneWCOutsideInsideTemperature.MaxValue = 99.9;
        uneWCOutsideInsideTemperature.MinValue = -99.9;
        uneWCOutsideInsideTemperature.Name = "uneWCOutsideInsideTemperature";
        uneWCOutsideInsideTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCOutsideInsideTemperature.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCOutsideInsideTemperature, (bool)resources.GetObject("uneWCOutsideInsideTemperature.ShowHelp"));
        uneWCOutsideInsideTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWCOutsideLeeWindSpeedUnit
        // 
        resources.ApplyResources(lblWCOutsideLeeWindSpeedUnit, "lblWCOutsideLeeWindSpeedUnit");
        lblWCOutsideLeeWindSpeedUnit.Name = "lblWCOutsideLeeWindSpeedUnit";
        helpProvider1.SetShowHelp(lblWCOutsideLeeWindSpeedUnit, (bool)resources.GetObject("lblWCOutsideLeeWindSpeedUnit.ShowHelp"));
        // 
        // lblWCOutsideLuffWindSpeedUnit
        // 
        resources.ApplyResources(lblWCOutsideLuffWindSpeedUnit, "lblWCOutsideLuffWindSpeedUnit");
        lblWCOutsideLuffWindSpeedUnit.Name = "lblWCOutsideLuffWindSpeedUnit";
        helpProvider1.SetShowHelp(lblWCOutsideLuffWindSpeedUnit, (bool)resources.GetObject("lblWCOutsideLuffWindSpeedUnit.ShowHelp"));
        // 
        // lblWCOutsideTemperatureDifferenceUnit
        // 
        resources.ApplyResources(lblWCOutsideTemperatureDifferenceUnit, "lblWCOutsideTemperatureDifferenceUnit");
        lblWCOutsideTemperatureDifferenceUnit.Name = "lblWCOutsideTemperatureDifferenceUnit";
        helpProvider1.SetShowHelp(lblWCOutsideTemperatureDifferenceUnit, (bool)resources.GetObject("lblWCOutsideTemperatureDifferenceUnit.ShowHelp"));
        // 
        // lblWCOutsideOutsideTemperatureUnit
        // 
        resources.ApplyResources(lblWCOutsideOutsideTemperatureUnit, "lblWCOutsideOutsideTemperatureUnit");
        lblWCOutsideOutsideTemperatureUnit.Name = "lblWCOutsideOutsideTemperatureUnit";
        helpProvider1.SetShowHelp(lblWCOutsideOutsideTemperatureUnit, (bool)resources.GetObject("lblWCOutsideOutsideTemperatureUnit.ShowHelp"));
        // 
        // lblWCOutsideInsideTemperatureUnit
        // 
        resources.ApplyResources(lblWCOutsideInsideTemperatureUnit, "lblWCOutsideInsideTemperatureUnit");
        lblWCOutsideInsideTemperatureUnit.Name = "lblWCOutsideInsideTemperatureUnit";
        helpProvider1.SetShowHelp(lblWCOutsideInsideTemperatureUnit, (bool)resources.GetObject("lblWCOutsideInsideTemperatureUnit.ShowHelp"));
        // 
        // lblWCDuringLeeWindSpeed
        // 
        tblOpenableWindows.SetColumnSpan(lblWCDuringLeeWindSpeed, 2);
        resources.ApplyResources(lblWCDuringLeeWindSpeed, "lblWCDuringLeeWindSpeed");
        lblWCDuringLeeWindSpeed.Name = "lblWCDuringLeeWindSpeed";
        helpProvider1.SetShowHelp(lblWCDuringLeeWindSpeed, (bool)resources.GetObject("lblWCDuringLeeWindSpeed.ShowHelp"));
        // 
        // lblWCDuringWindowPositions
        // 
        resources.ApplyResources(lblWCDuringWindowPositions, "lblWCDuringWindowPositions");
        lblWCDuringWindowPositions.Name = "lblWCDuringWindowPositions";
        helpProvider1.SetShowHelp(lblWCDuringWindowPositions, (bool)resources.GetObject("lblWCDuringWindowPositions.ShowHelp"));
        // 
        // cmbWCDuringWindowPositions
        // 
        tblOpenableWindows.SetColumnSpan(cmbWCDuringWindowPositions, 3);
        cmbWCDuringWindowPositions.DropDownListWidth = -1;
        cmbWCDuringWindowPositions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        helpProvider1.SetHelpKeyword(cmbWCDuringWindowPositions, resources.GetString("cmbWCDuringWindowPositions.HelpKeyword"));
        helpProvider1.SetHelpNavigator(cmbWCDuringWindowPositions, (System.Windows.Forms.HelpNavigator)resources.GetObject("cmbWCDuringWindowPositions.HelpNavigator"));
        resources.ApplyResources(cmbWCDuringWindowPositions, "cmbWCDuringWindowPositions");
        cmbWCDuringWindowPositions.Name = "cmbWCDuringWindowPositions";
        helpProvider1.SetShowHelp(cmbWCDuringWindowPositions, (bool)resources.GetObject("cmbWCDuringWindowPositions.ShowHelp"));
        // 
        // uneWCDuringLeeWindSpeed
        // 
        helpProvider1.SetHelpKeyword(uneWCDuringLeeWindSpeed, resources.GetString("uneWCDuringLeeWindSpeed.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCDuringLeeWindSpeed, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCDuringLeeWindSpeed.HelpNavigator"));
        resources.ApplyResources(uneWCDuringLeeWindSpeed, "uneWCDuringLeeWindSpeed");
        uneWCDuringLeeWindSpeed.MaskInput = "nn.n";
        uneWCDuringLeeWindSpeed.MaxValue = 50;
        uneWCDuringLeeWindSpeed.MinValue = 0;
        uneWCDuringLeeWindSpeed.Name = "uneWCDuringLeeWindSpeed";
        uneWCDuringLeeWindSpeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCDuringLeeWindSpeed.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCDuringLeeWindSpeed, (bool)resources.GetObject("uneWCDuringLeeWindSpeed.ShowHelp"));
        uneWCDuringLeeWindSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWCDuringLuffWindSpeed
        // 
        tblOpenableWindows.SetColumnSpan(lblWCDuringLuffWindSpeed, 2);
        resources.ApplyResources(lblWCDuringLuffWindSpeed, "lblWCDuringLuffWindSpeed");
        lblWCDuringLuffWindSpeed.Name = "lblWCDuringLuffWindSpeed";
        helpProvider1.SetShowHelp(lblWCDuringLuffWindSpeed, (bool)resources.GetObject("lblWCDuringLuffWindSpeed.ShowHelp"));
        // 
        // uneWCDuringLuffWindSpeed
        // 
        helpProvider1.SetHelpKeyword(uneWCDuringLuffWindSpeed, resources.GetString("uneWCDuringLuffWindSpeed.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCDuringLuffWindSpeed, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCDuringLuffWindSpeed.HelpNavigator"));
        resources.ApplyResources(uneWCDuringLuffWindSpeed, "uneWCDuringLuffWindSpeed");
        uneWCDuringLuffWindSpeed.MaskInput = "nn.n";
        uneWCDuringLuffWindSpeed.MaxValue = 50;
        uneWCDuringLuffWindSpeed.MinValue = 0;
        uneWCDuringLuffWindSpeed.Name = "uneWCDuringLuffWindSpeed";
        uneWCDuringLuffWindSpeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCDuringLuffWindSpeed.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCDuringLuffWindSpeed, (bool)resources.GetObject("uneWCDuringLuffWindSpeed.ShowHelp"));
        uneWCDuringLuffWindSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWCDuringLeeWindSpeedUnit
        // 
        resources.ApplyResources(lblWCDuringLeeWindSpeedUnit, "lblWCDuringLeeWindSpeedUnit");
        lblWCDuringLeeWindSpeedUnit.Name = "lblWCDuringLeeWindSpeedUnit";
        helpProvider1.SetShowHelp(lblWCDuringLeeWindSpeedUnit, (bool)resources.GetObject("lblWCDuringLeeWindSpeedUnit.ShowHelp"));
        // 
        // lblWCDuringTemperatureDifference
        // 
        tblOpenableWindows.SetColumnSpan(lblWCDuringTemperatureDifference, 2);
        resources.ApplyResources(lblWCDuringTemperatureDifference, "lblWCDuringTemperatureDifference");
        lblWCDuringTemperatureDifference.Name = "lblWCDuringTemperatureDifference";
        helpProvider1.SetShowHelp(lblWCDuringTemperatureDifference, (bool)resources.GetObject("lblWCDuringTemperatureDifference.ShowHelp"));
        // 
        // uneWCDuringTemperatureDifference
        // 
        helpProvider1.SetHelpKeyword(uneWCDuringTemperatureDifference, resources.GetString("uneWCDuringTemperatureDifference.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCDuringTemperatureDifference, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCDuringTemperatureDifference.HelpNavigator"));
        resources.ApplyResources(uneWCDuringTemperatureDifference, "uneWCDuringTemperatureDifference");
        uneWCDuringTemperatureDifference.MaskInput = "-nn.n";
        uneWCDuringTemperatureDifference.MaxValue = 99.9;
        uneWCDuringTemperatureDifference.MinValue = -99.9;
        uneWCDuringTemperatureDifference.Name = "uneWCDuringTemperatureDifference";
        uneWCDuringTemperatureDifference.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCDuringTemperatureDifference.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCDuringTemperatureDifference, (bool)resources.GetObject("uneWCDuringTemperatureDifference.ShowHelp"));
        uneWCDuringTemperatureDifference.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWCDuringLuffWindSpeedUnit
        // 
        resources.ApplyResources(lblWCDuringLuffWindSpeedUnit, "lblWCDuringLuffWindSpeedUnit");
        lblWCDuringLuffWindSpeedUnit.Name = "lblWCDuringLuffWindSpeedUnit";
        helpProvider1.SetShowHelp(lblWCDuringLuffWindSpeedUnit, (bool)resources.GetObject("lblWCDuringLuffWindSpeedUnit.ShowHelp"));
        // 
        // lblWCDuringOutsideTemperatureUnit
        // 
        resources.ApplyResources(lblWCDuringOutsideTemperatureUnit, "lblWCDuringOutsideTemperatureUnit");
        lblWCDuringOutsideTemperatureUnit.Name = "lblWCDuringOutsideTemperatureUnit";
        helpProvider1.SetShowHelp(lblWCDuringOutsideTemperatureUnit, (bool)resources.GetObject("lblWCDuringOutsideTemperatureUnit.ShowHelp"));
        // 
        // uneWCDuringOutsideTemperature
        // 
        helpProvider1.SetHelpKeyword(uneWCDuringOutsideTemperature, resources.GetString("uneWCDuringOutsideTemperature.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCDuringOutsideTemperature, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCDuringOutsideTemperature.HelpNavigator"));
        resources.ApplyResources(uneWCDuringOutsideTemperature, "uneWCDuringOutsideTemperature");
        uneWCDuringOutsideTemperature.MaskInput = "-nn.n";
        uneWCDuringOutsideTemperature.MaxValue = 99.9;
        uneWCDuringOutsideTemperature.MinValue = -99.9;
        uneWCDuringOutsideTemperature.Name = "uneWCDuringOutsideTemperature";
        uneWCDuringOutsideTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCDuringOutsideTemperature.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCDuringOutsideTemperature, (bool)resources.GetObject("uneWCDuringOutsideTemperature.ShowHelp"));
        uneWCDuringOutsideTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWCDuringTemperatureDifferenceUnit
        // 
        resources.ApplyResources(lblWCDuringTemperatureDifferenceUnit, "lblWCDuringTemperatureDifferenceUnit");
        lblWCDuringTemperatureDifferenceUnit.Name = "lblWCDuringTemperatureDifferenceUnit";
        helpProvider1.SetShowHelp(lblWCDuringTemperatureDifferenceUnit, (bool)resources.GetObject("lblWCDuringTemperatureDifferenceUnit.ShowHelp"));
        // 
        // uneWCDuringInsideTemperature
        // 
        resources.ApplyResources(uneWCDuringInsideTemperature, "uneWCDuringInsideTemperature");
        helpProvider1.SetHelpKeyword(uneWCDuringInsideTemperature, resources.GetString("uneWCDuringInsideTemperature.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCDuringInsideTemperature, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCDuringInsideTemperature.HelpNavigator"));
        uneWCDuringInsideTemperature.MaskInput = "-nn.n";
        uneWCDuringInsideTemperature.MaxValue = 99.9;
        uneWCDuringInsideTemperature.MinValue = -99.9;
        uneWCDuringInsideTemperature.Name = "uneWCDuringInsideTemperature";
        uneWCDuringInsideTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCDuringInsideTemperature.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCDuringInsideTemperature, (bool)resources.GetObject("uneWCDuringInsideTemperature.ShowHelp"));
        uneWCDuringInsideTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWCDuringOutsideTemperature
        // 
        tblOpenableWindows.SetColumnSpan(lblWCDuringOutsideTemperature, 2);
        resources.ApplyResources(lblWCDuringOutsideTemperature, "lblWCDuringOutsideTemperature");
        lblWCDuringOutsideTemperature.Name = "lblWCDuringOutsideTemperature";
        helpProvider1.SetShowHelp(lblWCDuringOutsideTemperature, (bool)resources.GetObject("lblWCDuringOutsideTemperature.ShowHelp"));
        // 
        // lblWCDuringUsagePeriod
        // 
        resources.ApplyResources(lblWCDuringUsagePeriod, "lblWCDuringUsagePeriod");
        tblOpenableWindows.SetColumnSpan(lblWCDuringUsagePeriod, 4);
        lblWCDuringUsagePeriod.Name = "lblWCDuringUsagePeriod";
        helpProvider1.SetShowHelp(lblWCDuringUsagePeriod, (bool)resources.GetObject("lblWCDuringUsagePeriod.ShowHelp"));
        // 
        // lblWCDuringInsideTemperature
        // 
        resources.ApplyResources(lblWCDuringInsideTemperature, "lblWCDuringInsideTemperature");
        tblOpenableWindows.SetColumnSpan(lblWCDuringInsideTemperature, 2);
        lblWCDuringInsideTemperature.Name = "lblWCDuringInsideTemperature";
        helpProvider1.SetShowHelp(lblWCDuringInsideTemperature, (bool)resources.GetObject("lblWCDuringInsideTemperature.ShowHelp"));
        // 
        // lblWCOutsideUsagePeriod
        // 
        resources.ApplyResources(lblWCOutsideUsagePeriod, "lblWCOutsideUsagePeriod");
        tblOpenableWindows.SetColumnSpan(lblWCOutsideUsagePeriod, 4);
        lblWCOutsideUsagePeriod.Name = "lblWCOutsideUsagePeriod";
        helpProvider1.SetShowHelp(lblWCOutsideUsagePeriod, (bool)resources.GetObject("lblWCOutsideUsagePeriod.ShowHelp"));
        // 
        // lblWCDuringInsideTemperatureUnit
        // 
        resources.ApplyResources(lblWCDuringInsideTemperatureUnit, "lblWCDuringInsideTemperatureUnit");
        lblWCDuringInsideTemperatureUnit.Name = "lblWCDuringInsideTemperatureUnit";
        helpProvider1.SetShowHelp(lblWCDuringInsideTemperatureUnit, (bool)resources.GetObject("lblWCDuringInsideTemperatureUnit.ShowHelp"));
        // 
        // lblWCDuringWindowPositionsUnit
        // 
        resources.ApplyResources(lblWCDuringWindowPositionsUnit, "lblWCDuringWindowPositionsUnit");
        lblWCDuringWindowPositionsUnit.Name = "lblWCDuringWindowPositionsUnit";
        helpProvider1.SetShowHelp(lblWCDuringWindowPositionsUnit, (bool)resources.GetObject("lblWCDuringWindowPositionsUnit.ShowHelp"));
        // 
        // uneWCDuringWindowPositions
        // 
        helpProvider1.SetHelpKeyword(uneWCDuringWindowPositions, resources.GetString("uneWCDuringWindowPositions.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCDuringWindowPositions, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCDuringWindowPositions.HelpNavigator"));
        resources.ApplyResources(uneWCDuringWindowPositions, "uneWCDuringWindowPositions");
        uneWCDuringWindowPositions.MaskInput = "nn.n";
        uneWCDuringWindowPositions.MaxValue = 50;
        uneWCDuringWindowPositions.MinValue = 0;
        uneWCDuringWindowPositions.Name = "uneWCDuringWindowPositions";
        uneWCDuringWindowPositions.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCDuringWindowPositions.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCDuringWindowPositions, (bool)resources.GetObject("uneWCDuringWindowPositions.ShowHelp"));
        uneWCDuringWindowPositions.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // lblWCOutsideWindowPositionsUnit
        // 
        resources.ApplyResources(lblWCOutsideWindowPositionsUnit, "lblWCOutsideWindowPositionsUnit");
        lblWCOutsideWindowPositionsUnit.Name = "lblWCOutsideWindowPositionsUnit";
        helpProvider1.SetShowHelp(lblWCOutsideWindowPositionsUnit, (bool)resources.GetObject("lblWCOutsideWindowPositionsUnit.ShowHelp"));
        // 
        // uneWCOutsideWindowPositions
        // 
        helpProvider1.SetHelpKeyword(uneWCOutsideWindowPositions, resources.GetString("uneWCOutsideWindowPositions.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneWCOutsideWindowPositions, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneWCOutsideWindowPositions.HelpNavigator"));
        resources.ApplyResources(uneWCOutsideWindowPositions, "uneWCOutsideWindowPositions");
        uneWCOutsideWindowPositions.MaskInput = "nn.n";
        uneWCOutsideWindowPositions.MaxValue = 50;
        uneWCOutsideWindowPositions.MinValue = 0;
        uneWCOutsideWindowPositions.Name = "uneWCOutsideWindowPositions";
        uneWCOutsideWindowPositions.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        uneWCOutsideWindowPositions.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneWCOutsideWindowPositions, (bool)resources.GetObject("uneWCOutsideWindowPositions.ShowHelp"));
        uneWCOutsideWindowPositions.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        // 
        // chkWCDuringClosedByGeneralRestrictions
        // 
        tblOpenableWindows.SetColumnSpan(chkWCDuringClosedByGeneralRestrictions, 4);
        helpProvider1.SetHelpKeyword(chkWCDuringClosedByGeneralRestrictions, resources.GetString("chkWCDuringClosedByGeneralRestrictions.HelpKeyword"));
        helpProvider1.SetHelpNavigator(chkWCDuringClosedByGeneralRestrictions, (System.Windows.Forms.HelpNavigator)resources.GetObject("chkWCDuringClosedByGeneralRestrictions.HelpNavigator"));
        resources.ApplyResources(chkWCDuringClosedByGeneralRestrictions, "chkWCDuringClosedByGeneralRestrictions");
        chkWCDuringClosedByGeneralRestrictions.Name = "chkWCDuringClosedByGeneralRestrictions";
        helpProvider1.SetShowHelp(chkWCDuringClosedByGeneralRestrictions, (bool)resources.GetObject("chkWCDuringClosedByGeneralRestrictions.ShowHelp"));
        // 
        // chkWCOutsideClosedByGeneralRestrictions
        // 
        tblOpenableWindows.SetColumnSpan(chkWCOutsideClosedByGeneralRestrictions, 4);
        helpProvider1.SetHelpKeyword(chkWCOutsideClosedByGeneralRestrictions, resources.GetString("chkWCOutsideClosedByGeneralRestrictions.HelpKeyword"));
        helpProvider1.SetHelpNavigator(chkWCOutsideClosedByGeneralRestrictions, (System.Windows.Forms.HelpNavigator)resources.GetObject("chkWCOutsideClosedByGeneralRestrictions.HelpNavigator"));
        resources.ApplyResources(chkWCOutsideClosedByGeneralRestrictions, "chkWCOutsideClosedByGeneralRestrictions");
        chkWCOutsideClosedByGeneralRestrictions.Name = "chkWCOutsideClosedByGeneralRestrictions";
        helpProvider1.SetShowHelp(chkWCOutsideClosedByGeneralRestrictions, (bool)resources.GetObject("chkWCOutsideClosedByGeneralRestrictions.ShowHelp"));
        // 
        // helpProvider1
        // 
        resources.ApplyResources(helpProvider1, "helpProvider1");
        // 
        // egbPhotoVoltaic
        // 
        egbPhotoVoltaic.Controls.Add(egbpPhotoVoltaic);
        egbPhotoVoltaic.ExpandedSize = new System.Drawing.Size(625, 223);
        egbPhotoVoltaic.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
        resources.ApplyResources(egbPhotoVoltaic, "egbPhotoVoltaic");
        egbPhotoVoltaic.Name = "egbPhotoVoltaic";
        egbPhotoVoltaic.ShowFocus = false;
        helpProvider1.SetShowHelp(egbPhotoVoltaic, (bool)resources.GetObject("egbPhotoVoltaic.ShowHelp"));
        egbPhotoVoltaic.TabStop = false;
        // 
        // egbpPhotoVoltaic
        // 
        resources.ApplyResources(egbpPhotoVoltaic, "egbpPhotoVoltaic");
        egbpPhotoVoltaic.Controls.Add(tblPhotoVoltaic);
        egbpPhotoVoltaic.Name = "egbpPhotoVoltaic";
        helpProvider1.SetShowHelp(egbpPhotoVoltaic, (bool)resources.GetObject("egbpPhotoVoltaic.ShowHelp"));
        // 
        // tblPhotoVoltaic
        // 
        resources.ApplyResources(tblPhotoVoltaic, "tblPhotoVoltaic");
        tblPhotoVoltaic.BackColor = System.Drawing.Color.Transparent;
        tblPhotoVoltaic.Controls.Add(egbProperties, 1, 0);
        tblPhotoVoltaic.Controls.Add(lstPhotoVoltaic, 0, 0);
        tblPhotoVoltaic.Name = "tblPhotoVoltaic";
        helpProvider1.SetShowHelp(tblPhotoVoltaic, (bool)resources.GetObject("tblPhotoVoltaic.ShowHelp"));
        // 
        // egbProperties
        // 
        egbProperties.Controls.Add(egbpProperties);
        egbProperties.ExpandedSize = new System.Drawing.Size(365, 87);
        egbProperties.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
        helpProvider1.SetHelpNavigator(egbProperties, (System.Windows.Forms.HelpNavigator)resources.GetObject("egbProperties.HelpNavigator"));
        resources.ApplyResources(egbProperties, "egbProperties");
        egbProperties.Name = "egbProperties";
        egbProperties.ShowFocus = false;
        helpProvider1.SetShowHelp(egbProperties, (bool)resources.GetObject("egbProperties.ShowHelp"));
        egbProperties.TabStop = false;
        // 
        // egbpProperties
        // 
        resources.ApplyResources(egbpProperties, "egbpProperties");
        egbpProperties.Controls.Add(tblProperties);
        egbpProperties.Name = "egbpProperties";
        helpProvider1.SetShowHelp(egbpProperties, (bool)resources.GetObject("egbpProperties.ShowHelp"));
        // 
        // tblProperties
        // 
        resources.ApplyResources(tblProperties, "tblProperties");
        tblProperties.Controls.Add(uneNumPvPanels, 1, 1);
        tblProperties.Controls.Add(lblNumPvPanels, 0, 1);
        tblProperties.Controls.Add(lblPvPanel, 0, 0);
        tblProperties.Controls.Add(lnk2PvPanel, 1, 0);
        tblProperties.Name = "tblProperties";
        helpProvider1.SetShowHelp(tblProperties, (bool)resources.GetObject("tblProperties.ShowHelp"));
        // 
        // uneNumPvPanels
        // 
        helpProvider1.SetHelpKeyword(uneNumPvPanels, resources.GetString("uneNumPvPanels.HelpKeyword"));
        helpProvider1.SetHelpNavigator(uneNumPvPanels, (System.Windows.Forms.HelpNavigator)resources.GetObject("uneNumPvPanels.HelpNavigator"));
        resources.ApplyResources(uneNumPvPanels, "uneNumPvPanels");
        uneNumPvPanels.MaskInput = "nnnnnnnnnn";
        uneNumPvPanels.MinValue = 1;
        uneNumPvPanels.Name = "uneNumPvPanels";
        uneNumPvPanels.PromptChar = ' ';
        helpProvider1.SetShowHelp(uneNumPvPanels, (bool)resources.GetObject("uneNumPvPanels.ShowHelp"));
        uneNumPvPanels.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        // 
        // lblNumPvPanels
        // 
        resources.ApplyResources(lblNumPvPanels, "lblNumPvPanels");
        lblNumPvPanels.Name = "lblNumPvPanels";
        helpProvider1.SetShowHelp(lblNumPvPanels, (bool)resources.GetObject("lblNumPvPanels.ShowHelp"));
        // 
        // lblPvPanel
        // 
        resources.ApplyResources(lblPvPanel, "lblPvPanel");
        lblPvPanel.Name = "lblPvPanel";
        helpProvider1.SetShowHelp(lblPvPanel, (bool)resources.GetObject("lblPvPanel.ShowHelp"));
        // 
        // lnk2PvPanel
        // 
        lnk2PvPanel.BackColor = System.Drawing.Color.Transparent;
        helpProvider1.SetHelpKeyword(lnk2PvPanel, resources.GetString("lnk2PvPanel.HelpKeyword"));
        helpProvider1.SetHelpNavigator(lnk2PvPanel, (System.Windows.Forms.HelpNavigator)resources.GetObject("lnk2PvPanel.HelpNavigator"));
        resources.ApplyResources(lnk2PvPanel, "lnk2PvPanel");
        lnk2PvPanel.Name = "lnk2PvPanel";
        helpProvider1.SetShowHelp(lnk2PvPanel, (bool)resources.GetObject("lnk2PvPanel.ShowHelp"));
        // 
        // lstPhotoVoltaic
        // 
        lstPhotoVoltaic.CaptionField = null;
        lstPhotoVoltaic.DataMember = "";
        lstPhotoVoltaic.DataSource = null;
        lstPhotoVoltaic.Editable = true;
        helpProvider1.SetHelpKeyword(lstPhotoVoltaic, resources.GetString("lstPhotoVoltaic.HelpKeyword"));
        helpProvider1.SetHelpNavigator(lstPhotoVoltaic, (System.Windows.Forms.HelpNavigator)resources.GetObject("lstPhotoVoltaic.HelpNavigator"));
        resources.ApplyResources(lstPhotoVoltaic, "lstPhotoVoltaic");
        lstPhotoVoltaic.Name = "lstPhotoVoltaic";
        lstPhotoVoltaic.SelectedIndex = -1;
        lstPhotoVoltaic.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;
        lstPhotoVoltaic.ShowColumnHeaders = false;
        lstPhotoVoltaic.ShowCopyButton = true;
        lstPhotoVoltaic.ShowDeleteButton = true;
        lstPhotoVoltaic.ShowExchangeButton = false;
        lstPhotoVoltaic.ShowFilter = false;
        helpProvider1.SetShowHelp(lstPhotoVoltaic, (bool)resources.GetObject("lstPhotoVoltaic.ShowHelp"));
        lstPhotoVoltaic.ShowImportButton = false;
        lstPhotoVoltaic.ShowNewButton = true;
        lstPhotoVoltaic.ShowOpenButton = false;
        lstPhotoVoltaic.ShowOpenLibraryButton = false;
        lstPhotoVoltaic.ShowRenameButton = false;
        lstPhotoVoltaic.Value = null;
        // 
        // egbUseSchedule
        // 
        egbUseSchedule.Controls.Add(ultraExpandableGroupBoxPanel3);
        egbUseSchedule.ExpandedSize = new System.Drawing.Size(622, 86);
        egbUseSchedule.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
        resources.ApplyResources(egbUseSchedule, "egbUseSchedule");
        egbUseSchedule.Name = "egbUseSchedule";
        helpProvider1.SetShowHelp(egbUseSchedule, (bool)resources.GetObject("egbUseSchedule.ShowHelp"));
        egbUseSchedule.TabStop = false;
        // 
        // ultraExpandableGroupBoxPanel3
        // 
        ultraExpandableGroupBoxPanel3.Controls.Add(tblRoomRequirements);
        resources.ApplyResources(ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
        ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
        helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel3, (bool)resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"));
        // 
        // tblRoomRequirements
        // 
        resources.ApplyResources(tblRoomRequirements, "tblRoomRequirements");
        tblRoomRequirements.BackColor = System.Drawing.Color.Transparent;
        tblRoomRequirements.Controls.Add(lblAveragePercentage, 0, 2);
        tblRoomRequirements.Controls.Add(pnlTimeSchedule, 0, 1);
        // After the table's resources: Mono keeps a span in the table's settings, which its LayoutSettings entry replaces.
        tblRoomRequirements.SetColumnSpan(pnlTimeSchedule, 3);
        tblRoomRequirements.Controls.Add(lblTimescheduleInput, 0, 0);
        tblRoomRequirements.Controls.Add(lnk2TimescheduleLibrary, 1, 0);
        tblRoomRequirements.Name = "tblRoomRequirements";
        helpProvider1.SetShowHelp(tblRoomRequirements, (bool)resources.GetObject("tblRoomRequirements.ShowHelp"));
        // 
        // lblAveragePercentage
        // 
        resources.ApplyResources(lblAveragePercentage, "lblAveragePercentage");
        tblRoomRequirements.SetColumnSpan(lblAveragePercentage, 2);
        lblAveragePercentage.Name = "lblAveragePercentage";
        helpProvider1.SetShowHelp(lblAveragePercentage, (bool)resources.GetObject("lblAveragePercentage.ShowHelp"));
        // 
        // lblTimescheduleInput
        // 
        resources.ApplyResources(lblTimescheduleInput, "lblTimescheduleInput");
        lblTimescheduleInput.Name = "lblTimescheduleInput";
        helpProvider1.SetShowHelp(lblTimescheduleInput, (bool)resources.GetObject("lblTimescheduleInput.ShowHelp"));
        // 
        // lnk2TimescheduleLibrary
        // 
        resources.ApplyResources(lnk2TimescheduleLibrary, "lnk2TimescheduleLibrary");
        lnk2TimescheduleLibrary.BackColor = System.Drawing.Color.Transparent;
        helpProvider1.SetHelpKeyword(lnk2TimescheduleLibrary, resources.GetString("lnk2TimescheduleLibrary.HelpKeyword"));
        helpProvider1.SetHelpNavigator(lnk2TimescheduleLibrary, (System.Windows.Forms.HelpNavigator)resources.GetObject("lnk2TimescheduleLibrary.HelpNavigator"));
        lnk2TimescheduleLibrary.Name = "lnk2TimescheduleLibrary";
        helpProvider1.SetShowHelp(lnk2TimescheduleLibrary, (bool)resources.GetObject("lnk2TimescheduleLibrary.ShowHelp"));
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(egbDescription);
        Controls.Add(egbUseSchedule);
        Controls.Add(egbBlinds);
        Controls.Add(egbOpenableWindows);
        Controls.Add(egbWindowPositions);
        Controls.Add(egbPhotoVoltaic);
        Name = "BuildingControlUserControl";
        helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
        Title = BuildingControlViewResources.BuildingControlUserControl_BuildingControl;
        ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
        pnlTimeSchedule.ResumeLayout(false);
        pnlTimeSchedule.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(ultraFlowLayoutManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(egbDescription)).EndInit();
        egbDescription.ResumeLayout(false);
        egbDescription.PerformLayout();
        ultraExpandableGroupBoxPanel10.ResumeLayout(false);
        ultraExpandableGroupBoxPanel10.PerformLayout();
        tblDescription.ResumeLayout(false);
        tblDescription.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(txtDescription)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(txtName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(colVisualisation)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(egbBlinds)).EndInit();
        egbBlinds.ResumeLayout(false);
        egbBlinds.PerformLayout();
        egbpBlinds.ResumeLayout(false);
        egbpBlinds.PerformLayout();
        tblBlinds.ResumeLayout(false);
        tblBlinds.PerformLayout();
        doubleBufferedTableLayoutPanel1.ResumeLayout(false);
        doubleBufferedTableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(cmbDayOpeningModeManual)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneDayOpeningModeManualSwitchLevel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cmbDayOpeningModeAutomatic)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneDayOpeningModeAutomaticSwitchLevel)).EndInit();
        doubleBufferedTableLayoutPanel4.ResumeLayout(false);
        doubleBufferedTableLayoutPanel4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(cmbNightOpeningModeManual)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneNightOpeningModeManualSwitchLevel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cmbNightOpeningModeAutomatic)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneNightOpeningModeAutomaticSwitchLevel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(egbWindowPositions)).EndInit();
        egbWindowPositions.ResumeLayout(false);
        egbWindowPositions.PerformLayout();
        ultraExpandableGroupBoxPanel2.ResumeLayout(false);
        ultraExpandableGroupBoxPanel2.PerformLayout();
        tableLayoutPanel20.ResumeLayout(false);
        tableLayoutPanel20.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(uneWPPercentage2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWPPercentage3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWPPercentage4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(egbOpenableWindows)).EndInit();
        egbOpenableWindows.ResumeLayout(false);
        egbOpenableWindows.PerformLayout();
        egbpOpenableWindows.ResumeLayout(false);
        egbpOpenableWindows.PerformLayout();
        tblOpenableWindows.ResumeLayout(false);
        tblOpenableWindows.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(cmbWCOutsideWindowPositions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideLeeWindSpeed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideLuffWindSpeed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideTemperatureDifference)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideOutsideTemperature)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideInsideTemperature)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cmbWCDuringWindowPositions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringLeeWindSpeed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringLuffWindSpeed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringTemperatureDifference)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringOutsideTemperature)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringInsideTemperature)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCDuringWindowPositions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(uneWCOutsideWindowPositions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(chkWCDuringClosedByGeneralRestrictions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(chkWCOutsideClosedByGeneralRestrictions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(egbPhotoVoltaic)).EndInit();
        egbPhotoVoltaic.ResumeLayout(false);
        egbPhotoVoltaic.PerformLayout();
        egbpPhotoVoltaic.ResumeLayout(false);
        egbpPhotoVoltaic.PerformLayout();
        tblPhotoVoltaic.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(egbProperties)).EndInit();
        egbProperties.ResumeLayout(false);
        egbProperties.PerformLayout();
        egbpProperties.ResumeLayout(false);
        egbpProperties.PerformLayout();
        tblProperties.ResumeLayout(false);
        tblProperties.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(uneNumPvPanels)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(egbUseSchedule)).EndInit();
        egbUseSchedule.ResumeLayout(false);
        ultraExpandableGroupBoxPanel3.ResumeLayout(false);
        ultraExpandableGroupBoxPanel3.PerformLayout();
        tblRoomRequirements.ResumeLayout(false);
        tblRoomRequirements.PerformLayout();
        ResumeLayout(false);
    }
}
