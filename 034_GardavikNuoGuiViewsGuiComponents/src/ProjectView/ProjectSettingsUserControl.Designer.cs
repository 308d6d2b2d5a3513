namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView
{
    partial class ProjectSettingsUserControl
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbShowModules;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblShowModules;
        private Gardavik.NuoGui.Views.GuiComponents.Modules.ModuleSelectionUserControl UctrlModuleSelection;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbModulesSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblModulesSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBsUseShadingByBuildingPartShadingStructures;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBsUseShadingBySunkenWindows;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBsInfiltrationVentilationIsOnRoomLevel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBsUseShadingBySurroundingShadingStructures;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBsUseShading;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBsCalculationChecksGiwRequirements;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCnUseSunThroughInternalWindows;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbHeatLossCalculation;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tableLayoutPanelExtended1;
        private Infragistics.Win.Misc.UltraLabel lblHeatLossCalculationMethod;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHeatLossCalculationMethod;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbResultSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tableLayoutPanelExtended2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSaveResultsInProject;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbBuildingSimulationSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tableLayoutPanelExtended3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasFlushVentilation;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableFlexibleReports;
        private Infragistics.Win.Misc.UltraLabel lblUValueWindowCalculationTypeHeatLoss;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUValueWindowCalculationTypeHeatLoss;
        private Infragistics.Win.Misc.UltraLabel lblHeatLossCalculationDetail;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHeatLossCalculationDetail;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSettingsUserControl));
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.egbShowModules = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblShowModules = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.UctrlModuleSelection = new Gardavik.NuoGui.Views.GuiComponents.Modules.ModuleSelectionUserControl();
            this.egbModulesSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblModulesSettings = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.chkCnUseSunThroughInternalWindows = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkBsUseShadingByBuildingPartShadingStructures = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkBsUseShadingBySunkenWindows = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkBsUseShadingBySurroundingShadingStructures = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkBsInfiltrationVentilationIsOnRoomLevel = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkBsCalculationChecksGiwRequirements = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkBsUseShading = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.egbHeatLossCalculation = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanelExtended1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblUValueWindowCalculationTypeHeatLoss = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatLossCalculationMethod = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHeatLossCalculationMethod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbUValueWindowCalculationTypeHeatLoss = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHeatLossCalculationDetail = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHeatLossCalculationDetail = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbResultSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanelExtended2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.chkEnableFlexibleReports = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSaveResultsInProject = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.egbBuildingSimulationSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanelExtended3 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.chkHasFlushVentilation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbShowModules)).BeginInit();
            this.egbShowModules.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tblShowModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbModulesSettings)).BeginInit();
            this.egbModulesSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblModulesSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCnUseSunThroughInternalWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsUseShadingByBuildingPartShadingStructures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsUseShadingBySunkenWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsUseShadingBySurroundingShadingStructures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsInfiltrationVentilationIsOnRoomLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsCalculationChecksGiwRequirements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsUseShading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHeatLossCalculation)).BeginInit();
            this.egbHeatLossCalculation.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tableLayoutPanelExtended1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatLossCalculationMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUValueWindowCalculationTypeHeatLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatLossCalculationDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbResultSettings)).BeginInit();
            this.egbResultSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            this.tableLayoutPanelExtended2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableFlexibleReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveResultsInProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbBuildingSimulationSettings)).BeginInit();
            this.egbBuildingSimulationSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            this.tableLayoutPanelExtended3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasFlushVentilation)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this;
            this.ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.WrapItems = false;
            // 
            // egbShowModules
            // 
            resources.ApplyResources(this.egbShowModules, "egbShowModules");
            this.egbShowModules.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.errorProvider.SetError(this.egbShowModules, resources.GetString("egbShowModules.Error"));
            this.egbShowModules.ExpandedSize = new System.Drawing.Size(523, 145);
            this.egbShowModules.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbShowModules, resources.GetString("egbShowModules.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbShowModules, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbShowModules.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbShowModules, resources.GetString("egbShowModules.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbShowModules, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbShowModules.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbShowModules, ((int)(resources.GetObject("egbShowModules.IconPadding"))));
            this.egbShowModules.Name = "egbShowModules";
            this.egbShowModules.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbShowModules, ((bool)(resources.GetObject("egbShowModules.ShowHelp"))));
            this.egbShowModules.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblShowModules);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel2, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel2.IconPadding"))));
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // tblShowModules
            // 
            resources.ApplyResources(this.tblShowModules, "tblShowModules");
            this.tblShowModules.BackColor = System.Drawing.Color.Transparent;
            this.tblShowModules.Controls.Add(this.UctrlModuleSelection, 0, 0);
            this.errorProvider.SetError(this.tblShowModules, resources.GetString("tblShowModules.Error"));
            this.helpProvider1.SetHelpKeyword(this.tblShowModules, resources.GetString("tblShowModules.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblShowModules, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblShowModules.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblShowModules, resources.GetString("tblShowModules.HelpString"));
            this.errorProvider.SetIconAlignment(this.tblShowModules, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tblShowModules.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tblShowModules, ((int)(resources.GetObject("tblShowModules.IconPadding"))));
            this.tblShowModules.Name = "tblShowModules";
            this.helpProvider1.SetShowHelp(this.tblShowModules, ((bool)(resources.GetObject("tblShowModules.ShowHelp"))));
            // 
            // UctrlModuleSelection
            // 
            resources.ApplyResources(this.UctrlModuleSelection, "UctrlModuleSelection");
            this.errorProvider.SetError(this.UctrlModuleSelection, resources.GetString("UctrlModuleSelection.Error"));
            this.UctrlModuleSelection.GridWidth = 467;
            this.helpProvider1.SetHelpKeyword(this.UctrlModuleSelection, resources.GetString("UctrlModuleSelection.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.UctrlModuleSelection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("UctrlModuleSelection.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.UctrlModuleSelection, resources.GetString("UctrlModuleSelection.HelpString"));
            this.errorProvider.SetIconAlignment(this.UctrlModuleSelection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("UctrlModuleSelection.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.UctrlModuleSelection, ((int)(resources.GetObject("UctrlModuleSelection.IconPadding"))));
            this.UctrlModuleSelection.Name = "UctrlModuleSelection";
            this.helpProvider1.SetShowHelp(this.UctrlModuleSelection, ((bool)(resources.GetObject("UctrlModuleSelection.ShowHelp"))));
            // 
            // egbModulesSettings
            // 
            resources.ApplyResources(this.egbModulesSettings, "egbModulesSettings");
            this.egbModulesSettings.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.errorProvider.SetError(this.egbModulesSettings, resources.GetString("egbModulesSettings.Error"));
            this.egbModulesSettings.ExpandedSize = new System.Drawing.Size(523, 171);
            this.egbModulesSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbModulesSettings, resources.GetString("egbModulesSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbModulesSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbModulesSettings.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbModulesSettings, resources.GetString("egbModulesSettings.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbModulesSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbModulesSettings.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbModulesSettings, ((int)(resources.GetObject("egbModulesSettings.IconPadding"))));
            this.egbModulesSettings.Name = "egbModulesSettings";
            this.egbModulesSettings.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbModulesSettings, ((bool)(resources.GetObject("egbModulesSettings.ShowHelp"))));
            this.egbModulesSettings.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblModulesSettings);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel3, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel3.IconPadding"))));
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // tblModulesSettings
            // 
            resources.ApplyResources(this.tblModulesSettings, "tblModulesSettings");
            this.tblModulesSettings.BackColor = System.Drawing.Color.Transparent;
            this.tblModulesSettings.Controls.Add(this.chkCnUseSunThroughInternalWindows, 0, 6);
            this.tblModulesSettings.Controls.Add(this.chkBsUseShadingByBuildingPartShadingStructures, 1, 3);
            this.tblModulesSettings.Controls.Add(this.chkBsUseShadingBySunkenWindows, 1, 4);
            this.tblModulesSettings.Controls.Add(this.chkBsUseShadingBySurroundingShadingStructures, 1, 5);
            this.tblModulesSettings.Controls.Add(this.chkBsInfiltrationVentilationIsOnRoomLevel, 0, 0);
            this.tblModulesSettings.Controls.Add(this.chkBsCalculationChecksGiwRequirements, 0, 1);
            this.tblModulesSettings.Controls.Add(this.chkBsUseShading, 0, 2);
            this.errorProvider.SetError(this.tblModulesSettings, resources.GetString("tblModulesSettings.Error"));
            this.helpProvider1.SetHelpKeyword(this.tblModulesSettings, resources.GetString("tblModulesSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblModulesSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblModulesSettings.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblModulesSettings, resources.GetString("tblModulesSettings.HelpString"));
            this.errorProvider.SetIconAlignment(this.tblModulesSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tblModulesSettings.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tblModulesSettings, ((int)(resources.GetObject("tblModulesSettings.IconPadding"))));
            this.tblModulesSettings.Name = "tblModulesSettings";
            this.helpProvider1.SetShowHelp(this.tblModulesSettings, ((bool)(resources.GetObject("tblModulesSettings.ShowHelp"))));
            // 
            // chkCnUseSunThroughInternalWindows
            // 
            resources.ApplyResources(this.chkCnUseSunThroughInternalWindows, "chkCnUseSunThroughInternalWindows");
            this.tblModulesSettings.SetColumnSpan(this.chkCnUseSunThroughInternalWindows, 2);
            this.errorProvider.SetError(this.chkCnUseSunThroughInternalWindows, resources.GetString("chkCnUseSunThroughInternalWindows.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkCnUseSunThroughInternalWindows, resources.GetString("chkCnUseSunThroughInternalWindows.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkCnUseSunThroughInternalWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkCnUseSunThroughInternalWindows.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkCnUseSunThroughInternalWindows, resources.GetString("chkCnUseSunThroughInternalWindows.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkCnUseSunThroughInternalWindows, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCnUseSunThroughInternalWindows.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkCnUseSunThroughInternalWindows, ((int)(resources.GetObject("chkCnUseSunThroughInternalWindows.IconPadding"))));
            this.chkCnUseSunThroughInternalWindows.Name = "chkCnUseSunThroughInternalWindows";
            this.helpProvider1.SetShowHelp(this.chkCnUseSunThroughInternalWindows, ((bool)(resources.GetObject("chkCnUseSunThroughInternalWindows.ShowHelp"))));
            // 
            // chkBsUseShadingByBuildingPartShadingStructures
            // 
            resources.ApplyResources(this.chkBsUseShadingByBuildingPartShadingStructures, "chkBsUseShadingByBuildingPartShadingStructures");
            this.errorProvider.SetError(this.chkBsUseShadingByBuildingPartShadingStructures, resources.GetString("chkBsUseShadingByBuildingPartShadingStructures.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkBsUseShadingByBuildingPartShadingStructures, resources.GetString("chkBsUseShadingByBuildingPartShadingStructures.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkBsUseShadingByBuildingPartShadingStructures, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBsUseShadingByBuildingPartShadingStructures.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkBsUseShadingByBuildingPartShadingStructures, resources.GetString("chkBsUseShadingByBuildingPartShadingStructures.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkBsUseShadingByBuildingPartShadingStructures, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkBsUseShadingByBuildingPartShadingStructures.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkBsUseShadingByBuildingPartShadingStructures, ((int)(resources.GetObject("chkBsUseShadingByBuildingPartShadingStructures.IconPadding"))));
            this.chkBsUseShadingByBuildingPartShadingStructures.Name = "chkBsUseShadingByBuildingPartShadingStructures";
            this.helpProvider1.SetShowHelp(this.chkBsUseShadingByBuildingPartShadingStructures, ((bool)(resources.GetObject("chkBsUseShadingByBuildingPartShadingStructures.ShowHelp"))));
            // 
            // chkBsUseShadingBySunkenWindows
            // 
            resources.ApplyResources(this.chkBsUseShadingBySunkenWindows, "chkBsUseShadingBySunkenWindows");
            this.errorProvider.SetError(this.chkBsUseShadingBySunkenWindows, resources.GetString("chkBsUseShadingBySunkenWindows.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkBsUseShadingBySunkenWindows, resources.GetString("chkBsUseShadingBySunkenWindows.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkBsUseShadingBySunkenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBsUseShadingBySunkenWindows.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkBsUseShadingBySunkenWindows, resources.GetString("chkBsUseShadingBySunkenWindows.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkBsUseShadingBySunkenWindows, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkBsUseShadingBySunkenWindows.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkBsUseShadingBySunkenWindows, ((int)(resources.GetObject("chkBsUseShadingBySunkenWindows.IconPadding"))));
            this.chkBsUseShadingBySunkenWindows.Name = "chkBsUseShadingBySunkenWindows";
            this.helpProvider1.SetShowHelp(this.chkBsUseShadingBySunkenWindows, ((bool)(resources.GetObject("chkBsUseShadingBySunkenWindows.ShowHelp"))));
            // 
            // chkBsUseShadingBySurroundingShadingStructures
            // 
            resources.ApplyResources(this.chkBsUseShadingBySurroundingShadingStructures, "chkBsUseShadingBySurroundingShadingStructures");
            this.errorProvider.SetError(this.chkBsUseShadingBySurroundingShadingStructures, resources.GetString("chkBsUseShadingBySurroundingShadingStructures.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkBsUseShadingBySurroundingShadingStructures, resources.GetString("chkBsUseShadingBySurroundingShadingStructures.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkBsUseShadingBySurroundingShadingStructures, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBsUseShadingBySurroundingShadingStructures.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkBsUseShadingBySurroundingShadingStructures, resources.GetString("chkBsUseShadingBySurroundingShadingStructures.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkBsUseShadingBySurroundingShadingStructures, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkBsUseShadingBySurroundingShadingStructures.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkBsUseShadingBySurroundingShadingStructures, ((int)(resources.GetObject("chkBsUseShadingBySurroundingShadingStructures.IconPadding"))));
            this.chkBsUseShadingBySurroundingShadingStructures.Name = "chkBsUseShadingBySurroundingShadingStructures";
            this.helpProvider1.SetShowHelp(this.chkBsUseShadingBySurroundingShadingStructures, ((bool)(resources.GetObject("chkBsUseShadingBySurroundingShadingStructures.ShowHelp"))));
            // 
            // chkBsInfiltrationVentilationIsOnRoomLevel
            // 
            resources.ApplyResources(this.chkBsInfiltrationVentilationIsOnRoomLevel, "chkBsInfiltrationVentilationIsOnRoomLevel");
            this.tblModulesSettings.SetColumnSpan(this.chkBsInfiltrationVentilationIsOnRoomLevel, 2);
            this.errorProvider.SetError(this.chkBsInfiltrationVentilationIsOnRoomLevel, resources.GetString("chkBsInfiltrationVentilationIsOnRoomLevel.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkBsInfiltrationVentilationIsOnRoomLevel, resources.GetString("chkBsInfiltrationVentilationIsOnRoomLevel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkBsInfiltrationVentilationIsOnRoomLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBsInfiltrationVentilationIsOnRoomLevel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkBsInfiltrationVentilationIsOnRoomLevel, resources.GetString("chkBsInfiltrationVentilationIsOnRoomLevel.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkBsInfiltrationVentilationIsOnRoomLevel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkBsInfiltrationVentilationIsOnRoomLevel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkBsInfiltrationVentilationIsOnRoomLevel, ((int)(resources.GetObject("chkBsInfiltrationVentilationIsOnRoomLevel.IconPadding"))));
            this.chkBsInfiltrationVentilationIsOnRoomLevel.Name = "chkBsInfiltrationVentilationIsOnRoomLevel";
            this.helpProvider1.SetShowHelp(this.chkBsInfiltrationVentilationIsOnRoomLevel, ((bool)(resources.GetObject("chkBsInfiltrationVentilationIsOnRoomLevel.ShowHelp"))));
            // 
            // chkBsCalculationChecksGiwRequirements
            // 
            resources.ApplyResources(this.chkBsCalculationChecksGiwRequirements, "chkBsCalculationChecksGiwRequirements");
            this.tblModulesSettings.SetColumnSpan(this.chkBsCalculationChecksGiwRequirements, 2);
            this.errorProvider.SetError(this.chkBsCalculationChecksGiwRequirements, resources.GetString("chkBsCalculationChecksGiwRequirements.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkBsCalculationChecksGiwRequirements, resources.GetString("chkBsCalculationChecksGiwRequirements.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkBsCalculationChecksGiwRequirements, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBsCalculationChecksGiwRequirements.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkBsCalculationChecksGiwRequirements, resources.GetString("chkBsCalculationChecksGiwRequirements.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkBsCalculationChecksGiwRequirements, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkBsCalculationChecksGiwRequirements.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkBsCalculationChecksGiwRequirements, ((int)(resources.GetObject("chkBsCalculationChecksGiwRequirements.IconPadding"))));
            this.chkBsCalculationChecksGiwRequirements.Name = "chkBsCalculationChecksGiwRequirements";
            this.helpProvider1.SetShowHelp(this.chkBsCalculationChecksGiwRequirements, ((bool)(resources.GetObject("chkBsCalculationChecksGiwRequirements.ShowHelp"))));
            // 
            // chkBsUseShading
            // 
            resources.ApplyResources(this.chkBsUseShading, "chkBsUseShading");
            this.tblModulesSettings.SetColumnSpan(this.chkBsUseShading, 2);
            this.errorProvider.SetError(this.chkBsUseShading, resources.GetString("chkBsUseShading.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkBsUseShading, resources.GetString("chkBsUseShading.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkBsUseShading, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBsUseShading.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkBsUseShading, resources.GetString("chkBsUseShading.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkBsUseShading, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkBsUseShading.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkBsUseShading, ((int)(resources.GetObject("chkBsUseShading.IconPadding"))));
            this.chkBsUseShading.Name = "chkBsUseShading";
            this.helpProvider1.SetShowHelp(this.chkBsUseShading, ((bool)(resources.GetObject("chkBsUseShading.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // egbHeatLossCalculation
            // 
            resources.ApplyResources(this.egbHeatLossCalculation, "egbHeatLossCalculation");
            this.egbHeatLossCalculation.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.errorProvider.SetError(this.egbHeatLossCalculation, resources.GetString("egbHeatLossCalculation.Error"));
            this.egbHeatLossCalculation.ExpandedSize = new System.Drawing.Size(523, 114);
            this.egbHeatLossCalculation.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbHeatLossCalculation, resources.GetString("egbHeatLossCalculation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbHeatLossCalculation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbHeatLossCalculation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbHeatLossCalculation, resources.GetString("egbHeatLossCalculation.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbHeatLossCalculation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbHeatLossCalculation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbHeatLossCalculation, ((int)(resources.GetObject("egbHeatLossCalculation.IconPadding"))));
            this.egbHeatLossCalculation.Name = "egbHeatLossCalculation";
            this.egbHeatLossCalculation.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbHeatLossCalculation, ((bool)(resources.GetObject("egbHeatLossCalculation.ShowHelp"))));
            this.egbHeatLossCalculation.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tableLayoutPanelExtended1);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel1, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel1.IconPadding"))));
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tableLayoutPanelExtended1
            // 
            resources.ApplyResources(this.tableLayoutPanelExtended1, "tableLayoutPanelExtended1");
            this.tableLayoutPanelExtended1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelExtended1.Controls.Add(this.lblUValueWindowCalculationTypeHeatLoss, 0, 2);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblHeatLossCalculationMethod, 0, 0);
            this.tableLayoutPanelExtended1.Controls.Add(this.cmbHeatLossCalculationMethod, 2, 0);
            this.tableLayoutPanelExtended1.Controls.Add(this.cmbUValueWindowCalculationTypeHeatLoss, 2, 2);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblHeatLossCalculationDetail, 0, 1);
            this.tableLayoutPanelExtended1.Controls.Add(this.cmbHeatLossCalculationDetail, 2, 1);
            this.errorProvider.SetError(this.tableLayoutPanelExtended1, resources.GetString("tableLayoutPanelExtended1.Error"));
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanelExtended1, resources.GetString("tableLayoutPanelExtended1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanelExtended1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelExtended1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanelExtended1, resources.GetString("tableLayoutPanelExtended1.HelpString"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanelExtended1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanelExtended1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanelExtended1, ((int)(resources.GetObject("tableLayoutPanelExtended1.IconPadding"))));
            this.tableLayoutPanelExtended1.Name = "tableLayoutPanelExtended1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelExtended1, ((bool)(resources.GetObject("tableLayoutPanelExtended1.ShowHelp"))));
            // 
            // lblUValueWindowCalculationTypeHeatLoss
            // 
            resources.ApplyResources(this.lblUValueWindowCalculationTypeHeatLoss, "lblUValueWindowCalculationTypeHeatLoss");
            this.tableLayoutPanelExtended1.SetColumnSpan(this.lblUValueWindowCalculationTypeHeatLoss, 2);
            this.errorProvider.SetError(this.lblUValueWindowCalculationTypeHeatLoss, resources.GetString("lblUValueWindowCalculationTypeHeatLoss.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblUValueWindowCalculationTypeHeatLoss, resources.GetString("lblUValueWindowCalculationTypeHeatLoss.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUValueWindowCalculationTypeHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUValueWindowCalculationTypeHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUValueWindowCalculationTypeHeatLoss, resources.GetString("lblUValueWindowCalculationTypeHeatLoss.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblUValueWindowCalculationTypeHeatLoss, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblUValueWindowCalculationTypeHeatLoss.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblUValueWindowCalculationTypeHeatLoss, ((int)(resources.GetObject("lblUValueWindowCalculationTypeHeatLoss.IconPadding"))));
            this.lblUValueWindowCalculationTypeHeatLoss.Name = "lblUValueWindowCalculationTypeHeatLoss";
            this.helpProvider1.SetShowHelp(this.lblUValueWindowCalculationTypeHeatLoss, ((bool)(resources.GetObject("lblUValueWindowCalculationTypeHeatLoss.ShowHelp"))));
            // 
            // lblHeatLossCalculationMethod
            // 
            resources.ApplyResources(this.lblHeatLossCalculationMethod, "lblHeatLossCalculationMethod");
            this.tableLayoutPanelExtended1.SetColumnSpan(this.lblHeatLossCalculationMethod, 2);
            this.errorProvider.SetError(this.lblHeatLossCalculationMethod, resources.GetString("lblHeatLossCalculationMethod.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblHeatLossCalculationMethod, resources.GetString("lblHeatLossCalculationMethod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatLossCalculationMethod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatLossCalculationMethod.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatLossCalculationMethod, resources.GetString("lblHeatLossCalculationMethod.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblHeatLossCalculationMethod, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeatLossCalculationMethod.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHeatLossCalculationMethod, ((int)(resources.GetObject("lblHeatLossCalculationMethod.IconPadding"))));
            this.lblHeatLossCalculationMethod.Name = "lblHeatLossCalculationMethod";
            this.helpProvider1.SetShowHelp(this.lblHeatLossCalculationMethod, ((bool)(resources.GetObject("lblHeatLossCalculationMethod.ShowHelp"))));
            // 
            // cmbHeatLossCalculationMethod
            // 
            resources.ApplyResources(this.cmbHeatLossCalculationMethod, "cmbHeatLossCalculationMethod");
            this.cmbHeatLossCalculationMethod.DropDownListWidth = -1;
            this.cmbHeatLossCalculationMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbHeatLossCalculationMethod, resources.GetString("cmbHeatLossCalculationMethod.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbHeatLossCalculationMethod, resources.GetString("cmbHeatLossCalculationMethod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatLossCalculationMethod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHeatLossCalculationMethod.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHeatLossCalculationMethod, resources.GetString("cmbHeatLossCalculationMethod.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbHeatLossCalculationMethod, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbHeatLossCalculationMethod.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbHeatLossCalculationMethod, ((int)(resources.GetObject("cmbHeatLossCalculationMethod.IconPadding"))));
            this.cmbHeatLossCalculationMethod.Name = "cmbHeatLossCalculationMethod";
            this.helpProvider1.SetShowHelp(this.cmbHeatLossCalculationMethod, ((bool)(resources.GetObject("cmbHeatLossCalculationMethod.ShowHelp"))));
            // 
            // cmbUValueWindowCalculationTypeHeatLoss
            // 
            resources.ApplyResources(this.cmbUValueWindowCalculationTypeHeatLoss, "cmbUValueWindowCalculationTypeHeatLoss");
            this.cmbUValueWindowCalculationTypeHeatLoss.DropDownListWidth = -1;
            this.cmbUValueWindowCalculationTypeHeatLoss.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbUValueWindowCalculationTypeHeatLoss, resources.GetString("cmbUValueWindowCalculationTypeHeatLoss.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbUValueWindowCalculationTypeHeatLoss, resources.GetString("cmbUValueWindowCalculationTypeHeatLoss.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUValueWindowCalculationTypeHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUValueWindowCalculationTypeHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUValueWindowCalculationTypeHeatLoss, resources.GetString("cmbUValueWindowCalculationTypeHeatLoss.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbUValueWindowCalculationTypeHeatLoss, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbUValueWindowCalculationTypeHeatLoss.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbUValueWindowCalculationTypeHeatLoss, ((int)(resources.GetObject("cmbUValueWindowCalculationTypeHeatLoss.IconPadding"))));
            this.cmbUValueWindowCalculationTypeHeatLoss.Name = "cmbUValueWindowCalculationTypeHeatLoss";
            this.helpProvider1.SetShowHelp(this.cmbUValueWindowCalculationTypeHeatLoss, ((bool)(resources.GetObject("cmbUValueWindowCalculationTypeHeatLoss.ShowHelp"))));
            // 
            // lblHeatLossCalculationDetail
            // 
            resources.ApplyResources(this.lblHeatLossCalculationDetail, "lblHeatLossCalculationDetail");
            this.tableLayoutPanelExtended1.SetColumnSpan(this.lblHeatLossCalculationDetail, 2);
            this.errorProvider.SetError(this.lblHeatLossCalculationDetail, resources.GetString("lblHeatLossCalculationDetail.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblHeatLossCalculationDetail, resources.GetString("lblHeatLossCalculationDetail.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatLossCalculationDetail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatLossCalculationDetail.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatLossCalculationDetail, resources.GetString("lblHeatLossCalculationDetail.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblHeatLossCalculationDetail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeatLossCalculationDetail.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHeatLossCalculationDetail, ((int)(resources.GetObject("lblHeatLossCalculationDetail.IconPadding"))));
            this.lblHeatLossCalculationDetail.Name = "lblHeatLossCalculationDetail";
            this.helpProvider1.SetShowHelp(this.lblHeatLossCalculationDetail, ((bool)(resources.GetObject("lblHeatLossCalculationDetail.ShowHelp"))));
            // 
            // cmbHeatLossCalculationDetail
            // 
            resources.ApplyResources(this.cmbHeatLossCalculationDetail, "cmbHeatLossCalculationDetail");
            this.cmbHeatLossCalculationDetail.DropDownListWidth = -1;
            this.cmbHeatLossCalculationDetail.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbHeatLossCalculationDetail, resources.GetString("cmbHeatLossCalculationDetail.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbHeatLossCalculationDetail, resources.GetString("cmbHeatLossCalculationDetail.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatLossCalculationDetail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHeatLossCalculationDetail.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHeatLossCalculationDetail, resources.GetString("cmbHeatLossCalculationDetail.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbHeatLossCalculationDetail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbHeatLossCalculationDetail.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbHeatLossCalculationDetail, ((int)(resources.GetObject("cmbHeatLossCalculationDetail.IconPadding"))));
            this.cmbHeatLossCalculationDetail.Name = "cmbHeatLossCalculationDetail";
            this.helpProvider1.SetShowHelp(this.cmbHeatLossCalculationDetail, ((bool)(resources.GetObject("cmbHeatLossCalculationDetail.ShowHelp"))));
            // 
            // egbResultSettings
            // 
            resources.ApplyResources(this.egbResultSettings, "egbResultSettings");
            this.egbResultSettings.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.errorProvider.SetError(this.egbResultSettings, resources.GetString("egbResultSettings.Error"));
            this.egbResultSettings.ExpandedSize = new System.Drawing.Size(523, 79);
            this.egbResultSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbResultSettings, resources.GetString("egbResultSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbResultSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbResultSettings.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbResultSettings, resources.GetString("egbResultSettings.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbResultSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbResultSettings.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbResultSettings, ((int)(resources.GetObject("egbResultSettings.IconPadding"))));
            this.egbResultSettings.Name = "egbResultSettings";
            this.egbResultSettings.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbResultSettings, ((bool)(resources.GetObject("egbResultSettings.ShowHelp"))));
            this.egbResultSettings.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tableLayoutPanelExtended2);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel4.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel4, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel4.IconPadding"))));
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            // 
            // tableLayoutPanelExtended2
            // 
            resources.ApplyResources(this.tableLayoutPanelExtended2, "tableLayoutPanelExtended2");
            this.tableLayoutPanelExtended2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelExtended2.Controls.Add(this.chkEnableFlexibleReports, 0, 1);
            this.tableLayoutPanelExtended2.Controls.Add(this.chkSaveResultsInProject, 0, 0);
            this.errorProvider.SetError(this.tableLayoutPanelExtended2, resources.GetString("tableLayoutPanelExtended2.Error"));
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanelExtended2, resources.GetString("tableLayoutPanelExtended2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanelExtended2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelExtended2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanelExtended2, resources.GetString("tableLayoutPanelExtended2.HelpString"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanelExtended2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanelExtended2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanelExtended2, ((int)(resources.GetObject("tableLayoutPanelExtended2.IconPadding"))));
            this.tableLayoutPanelExtended2.Name = "tableLayoutPanelExtended2";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelExtended2, ((bool)(resources.GetObject("tableLayoutPanelExtended2.ShowHelp"))));
            // 
            // chkEnableFlexibleReports
            // 
            resources.ApplyResources(this.chkEnableFlexibleReports, "chkEnableFlexibleReports");
            this.errorProvider.SetError(this.chkEnableFlexibleReports, resources.GetString("chkEnableFlexibleReports.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkEnableFlexibleReports, resources.GetString("chkEnableFlexibleReports.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkEnableFlexibleReports, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkEnableFlexibleReports.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkEnableFlexibleReports, resources.GetString("chkEnableFlexibleReports.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkEnableFlexibleReports, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkEnableFlexibleReports.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkEnableFlexibleReports, ((int)(resources.GetObject("chkEnableFlexibleReports.IconPadding"))));
            this.chkEnableFlexibleReports.Name = "chkEnableFlexibleReports";
            this.helpProvider1.SetShowHelp(this.chkEnableFlexibleReports, ((bool)(resources.GetObject("chkEnableFlexibleReports.ShowHelp"))));
            // 
            // chkSaveResultsInProject
            // 
            resources.ApplyResources(this.chkSaveResultsInProject, "chkSaveResultsInProject");
            this.errorProvider.SetError(this.chkSaveResultsInProject, resources.GetString("chkSaveResultsInProject.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkSaveResultsInProject, resources.GetString("chkSaveResultsInProject.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkSaveResultsInProject, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSaveResultsInProject.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkSaveResultsInProject, resources.GetString("chkSaveResultsInProject.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkSaveResultsInProject, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSaveResultsInProject.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkSaveResultsInProject, ((int)(resources.GetObject("chkSaveResultsInProject.IconPadding"))));
            this.chkSaveResultsInProject.Name = "chkSaveResultsInProject";
            this.helpProvider1.SetShowHelp(this.chkSaveResultsInProject, ((bool)(resources.GetObject("chkSaveResultsInProject.ShowHelp"))));
            // 
            // egbBuildingSimulationSettings
            // 
            resources.ApplyResources(this.egbBuildingSimulationSettings, "egbBuildingSimulationSettings");
            this.egbBuildingSimulationSettings.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            this.errorProvider.SetError(this.egbBuildingSimulationSettings, resources.GetString("egbBuildingSimulationSettings.Error"));
            this.egbBuildingSimulationSettings.ExpandedSize = new System.Drawing.Size(523, 53);
            this.egbBuildingSimulationSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbBuildingSimulationSettings, resources.GetString("egbBuildingSimulationSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbBuildingSimulationSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbBuildingSimulationSettings.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbBuildingSimulationSettings, resources.GetString("egbBuildingSimulationSettings.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbBuildingSimulationSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbBuildingSimulationSettings.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbBuildingSimulationSettings, ((int)(resources.GetObject("egbBuildingSimulationSettings.IconPadding"))));
            this.egbBuildingSimulationSettings.Name = "egbBuildingSimulationSettings";
            this.egbBuildingSimulationSettings.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbBuildingSimulationSettings, ((bool)(resources.GetObject("egbBuildingSimulationSettings.ShowHelp"))));
            this.egbBuildingSimulationSettings.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this.tableLayoutPanelExtended3);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel6, resources.GetString("ultraExpandableGroupBoxPanel6.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel6, resources.GetString("ultraExpandableGroupBoxPanel6.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel6.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel6, resources.GetString("ultraExpandableGroupBoxPanel6.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel6, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel6.IconPadding"))));
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel6, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel6.ShowHelp"))));
            // 
            // tableLayoutPanelExtended3
            // 
            resources.ApplyResources(this.tableLayoutPanelExtended3, "tableLayoutPanelExtended3");
            this.tableLayoutPanelExtended3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelExtended3.Controls.Add(this.chkHasFlushVentilation, 0, 0);
            this.errorProvider.SetError(this.tableLayoutPanelExtended3, resources.GetString("tableLayoutPanelExtended3.Error"));
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanelExtended3, resources.GetString("tableLayoutPanelExtended3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanelExtended3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelExtended3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanelExtended3, resources.GetString("tableLayoutPanelExtended3.HelpString"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanelExtended3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanelExtended3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanelExtended3, ((int)(resources.GetObject("tableLayoutPanelExtended3.IconPadding"))));
            this.tableLayoutPanelExtended3.Name = "tableLayoutPanelExtended3";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelExtended3, ((bool)(resources.GetObject("tableLayoutPanelExtended3.ShowHelp"))));
            // 
            // chkHasFlushVentilation
            // 
            resources.ApplyResources(this.chkHasFlushVentilation, "chkHasFlushVentilation");
            this.errorProvider.SetError(this.chkHasFlushVentilation, resources.GetString("chkHasFlushVentilation.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkHasFlushVentilation, resources.GetString("chkHasFlushVentilation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasFlushVentilation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasFlushVentilation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHasFlushVentilation, resources.GetString("chkHasFlushVentilation.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkHasFlushVentilation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHasFlushVentilation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkHasFlushVentilation, ((int)(resources.GetObject("chkHasFlushVentilation.IconPadding"))));
            this.chkHasFlushVentilation.Name = "chkHasFlushVentilation";
            this.helpProvider1.SetShowHelp(this.chkHasFlushVentilation, ((bool)(resources.GetObject("chkHasFlushVentilation.ShowHelp"))));
            // 
            // ProjectSettingsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.egbShowModules);
            this.Controls.Add(this.egbResultSettings);
            this.Controls.Add(this.egbModulesSettings);
            this.Controls.Add(this.egbBuildingSimulationSettings);
            this.Controls.Add(this.egbHeatLossCalculation);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "ProjectSettingsUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbShowModules)).EndInit();
            this.egbShowModules.ResumeLayout(false);
            this.egbShowModules.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            this.tblShowModules.ResumeLayout(false);
            this.tblShowModules.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbModulesSettings)).EndInit();
            this.egbModulesSettings.ResumeLayout(false);
            this.egbModulesSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.tblModulesSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkCnUseSunThroughInternalWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsUseShadingByBuildingPartShadingStructures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsUseShadingBySunkenWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsUseShadingBySurroundingShadingStructures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsInfiltrationVentilationIsOnRoomLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsCalculationChecksGiwRequirements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBsUseShading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHeatLossCalculation)).EndInit();
            this.egbHeatLossCalculation.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tableLayoutPanelExtended1.ResumeLayout(false);
            this.tableLayoutPanelExtended1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatLossCalculationMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUValueWindowCalculationTypeHeatLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatLossCalculationDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbResultSettings)).EndInit();
            this.egbResultSettings.ResumeLayout(false);
            this.egbResultSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            this.tableLayoutPanelExtended2.ResumeLayout(false);
            this.tableLayoutPanelExtended2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableFlexibleReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveResultsInProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbBuildingSimulationSettings)).EndInit();
            this.egbBuildingSimulationSettings.ResumeLayout(false);
            this.egbBuildingSimulationSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.PerformLayout();
            this.tableLayoutPanelExtended3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkHasFlushVentilation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
