namespace Gardavik.NuoGui.Views.GuiComponents.OrganisationView
{
    partial class OrganisationUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganisationUserControl));
            this.tblIhg = new System.Windows.Forms.TableLayoutPanel();
            this.egbExtendedGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblExtendedGeneral = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblExtendedUtilizationTimesInput = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedGeneralName = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedGeneralType = new Infragistics.Win.Misc.UltraLabel();
            this.txtExtendedGeneralName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblExtendedGeneralTypeValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedPersonsLibrary = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedEquipmentLibrary = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedLightingLibrary = new Infragistics.Win.Misc.UltraLabel();
            this.lnk2PersonsLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2View();
            this.lnk2EquipmentLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2View();
            this.lnk2LightingLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2View();
            this.lnk2UtilizationTimesLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2View();
            this.lblNoGroupAvailable = new Infragistics.Win.Misc.UltraLabel();
            this.lstPersonsLightAndDevices = new Gardavik.NuoGui.Views.Library.List.IhgGroupListUserControl();
            this.egbGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblGeneral = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblUtilizationFunction = new Infragistics.Win.Misc.UltraLabel();
            this.cmbUsageFunction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblTypeOfRoom = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTypeOfRoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblUsageFunctionRetail = new Infragistics.Win.Misc.UltraLabel();
            this.cmbUsageFunctionRetail = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbUsageFunctionAssembly = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbUsageFunctionDetention = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbUsageFunctionHealthCare = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbUsageFunctionTemporaryAccommodation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbUsageFunctionEducation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbUsageFunctionSports = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblUsageFunctionAssembly = new Infragistics.Win.Misc.UltraLabel();
            this.lblUsageFunctionDetention = new Infragistics.Win.Misc.UltraLabel();
            this.lblUsageFunctionHealthCare = new Infragistics.Win.Misc.UltraLabel();
            this.lblUsageFunctionTemporaryAccommodation = new Infragistics.Win.Misc.UltraLabel();
            this.lblUsageFunctionEducation = new Infragistics.Win.Misc.UltraLabel();
            this.lblUsageFunctionSports = new Infragistics.Win.Misc.UltraLabel();
            this.cmbUsageFunctionIndustry = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblUsageFunctionIndustry = new Infragistics.Win.Misc.UltraLabel();
            this.lblOccupancyRate = new Infragistics.Win.Misc.UltraLabel();
            this.lblOccupancyRate1To2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblOccupancyRate1To3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblOccupancyRate1To4 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbOccupancyRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbOccupancyRate1To2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbOccupancyRate1To3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbOccupancyRate1To4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.egbIhg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tblIhg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbExtendedGeneral)).BeginInit();
            this.egbExtendedGeneral.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            this.tblExtendedGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtendedGeneralName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).BeginInit();
            this.egbGeneral.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypeOfRoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionRetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionAssembly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionDetention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionHealthCare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionTemporaryAccommodation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionSports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionIndustry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOccupancyRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOccupancyRate1To2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOccupancyRate1To3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOccupancyRate1To4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel10.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbIhg)).BeginInit();
            this.egbIhg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblIhg
            // 
            resources.ApplyResources(this.tblIhg, "tblIhg");
            this.tblIhg.BackColor = System.Drawing.Color.Transparent;
            this.tblIhg.Controls.Add(this.egbExtendedGeneral, 1, 1);
            this.tblIhg.Controls.Add(this.lblNoGroupAvailable, 1, 0);
            this.tblIhg.Controls.Add(this.lstPersonsLightAndDevices, 0, 0);
            this.errorProvider.SetIconAlignment(this.tblIhg, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tblIhg.IconAlignment"))));
            this.tblIhg.Name = "tblIhg";
            this.tblIhg.SizeChanged += new System.EventHandler(this.TblIhgSizeChanged);
            // 
            // egbExtendedGeneral
            // 
            this.egbExtendedGeneral.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            this.egbExtendedGeneral.ExpandedSize = new System.Drawing.Size(560, 210);
            this.egbExtendedGeneral.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.egbExtendedGeneral.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbExtendedGeneral, "egbExtendedGeneral");
            this.egbExtendedGeneral.Name = "egbExtendedGeneral";
            this.egbExtendedGeneral.ShowFocus = false;
            this.egbExtendedGeneral.TabStop = false;
            this.egbExtendedGeneral.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            this.egbExtendedGeneral.SizeChanged += new System.EventHandler(this.EgbExtendedSizeChanged);
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this.tblExtendedGeneral);
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            // 
            // tblExtendedGeneral
            // 
            resources.ApplyResources(this.tblExtendedGeneral, "tblExtendedGeneral");
            this.tblExtendedGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedUtilizationTimesInput, 0, 5);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedGeneralName, 0, 0);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedGeneralType, 0, 1);
            this.tblExtendedGeneral.Controls.Add(this.txtExtendedGeneralName, 1, 0);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedGeneralTypeValue, 1, 1);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedPersonsLibrary, 0, 2);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedEquipmentLibrary, 0, 3);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedLightingLibrary, 0, 4);
            this.tblExtendedGeneral.Controls.Add(this.lnk2PersonsLibrary, 1, 2);
            this.tblExtendedGeneral.Controls.Add(this.lnk2EquipmentLibrary, 1, 3);
            this.tblExtendedGeneral.Controls.Add(this.lnk2LightingLibrary, 1, 4);
            this.tblExtendedGeneral.Controls.Add(this.lnk2UtilizationTimesLibrary, 1, 5);
            this.tblExtendedGeneral.Name = "tblExtendedGeneral";
            // 
            // lblExtendedUtilizationTimesInput
            // 
            resources.ApplyResources(this.lblExtendedUtilizationTimesInput, "lblExtendedUtilizationTimesInput");
            this.lblExtendedUtilizationTimesInput.Name = "lblExtendedUtilizationTimesInput";
            // 
            // lblExtendedGeneralName
            // 
            resources.ApplyResources(this.lblExtendedGeneralName, "lblExtendedGeneralName");
            this.lblExtendedGeneralName.Name = "lblExtendedGeneralName";
            // 
            // lblExtendedGeneralType
            // 
            resources.ApplyResources(this.lblExtendedGeneralType, "lblExtendedGeneralType");
            this.lblExtendedGeneralType.Name = "lblExtendedGeneralType";
            // 
            // txtExtendedGeneralName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtExtendedGeneralName, resources.GetString("txtExtendedGeneralName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtExtendedGeneralName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtExtendedGeneralName.HelpNavigator"))));
            resources.ApplyResources(this.txtExtendedGeneralName, "txtExtendedGeneralName");
            this.txtExtendedGeneralName.Name = "txtExtendedGeneralName";
            this.helpProvider1.SetShowHelp(this.txtExtendedGeneralName, ((bool)(resources.GetObject("txtExtendedGeneralName.ShowHelp"))));
            // 
            // lblExtendedGeneralTypeValue
            // 
            resources.ApplyResources(this.lblExtendedGeneralTypeValue, "lblExtendedGeneralTypeValue");
            this.lblExtendedGeneralTypeValue.Name = "lblExtendedGeneralTypeValue";
            // 
            // lblExtendedPersonsLibrary
            // 
            resources.ApplyResources(this.lblExtendedPersonsLibrary, "lblExtendedPersonsLibrary");
            this.lblExtendedPersonsLibrary.Name = "lblExtendedPersonsLibrary";
            // 
            // lblExtendedEquipmentLibrary
            // 
            resources.ApplyResources(this.lblExtendedEquipmentLibrary, "lblExtendedEquipmentLibrary");
            this.lblExtendedEquipmentLibrary.Name = "lblExtendedEquipmentLibrary";
            // 
            // lblExtendedLightingLibrary
            // 
            resources.ApplyResources(this.lblExtendedLightingLibrary, "lblExtendedLightingLibrary");
            this.lblExtendedLightingLibrary.Name = "lblExtendedLightingLibrary";
            // 
            // lnk2PersonsLibrary
            // 
            this.lnk2PersonsLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2PersonsLibrary, resources.GetString("lnk2PersonsLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2PersonsLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2PersonsLibrary.HelpNavigator"))));
            resources.ApplyResources(this.lnk2PersonsLibrary, "lnk2PersonsLibrary");
            this.lnk2PersonsLibrary.Name = "lnk2PersonsLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2PersonsLibrary, ((bool)(resources.GetObject("lnk2PersonsLibrary.ShowHelp"))));
            this.lnk2PersonsLibrary.ViewBindingSource = null;
            this.lnk2PersonsLibrary.ViewInputMode = default(Gardavik.NuoGui.Presenters.Library.ComponentInputModeType);
            // 
            // lnk2EquipmentLibrary
            // 
            this.lnk2EquipmentLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2EquipmentLibrary, resources.GetString("lnk2EquipmentLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2EquipmentLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2EquipmentLibrary.HelpNavigator"))));
            resources.ApplyResources(this.lnk2EquipmentLibrary, "lnk2EquipmentLibrary");
            this.lnk2EquipmentLibrary.Name = "lnk2EquipmentLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2EquipmentLibrary, ((bool)(resources.GetObject("lnk2EquipmentLibrary.ShowHelp"))));
            this.lnk2EquipmentLibrary.ViewBindingSource = null;
            this.lnk2EquipmentLibrary.ViewInputMode = default(Gardavik.NuoGui.Presenters.Library.ComponentInputModeType);
            // 
            // lnk2LightingLibrary
            // 
            this.lnk2LightingLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2LightingLibrary, resources.GetString("lnk2LightingLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2LightingLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2LightingLibrary.HelpNavigator"))));
            resources.ApplyResources(this.lnk2LightingLibrary, "lnk2LightingLibrary");
            this.lnk2LightingLibrary.Name = "lnk2LightingLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2LightingLibrary, ((bool)(resources.GetObject("lnk2LightingLibrary.ShowHelp"))));
            this.lnk2LightingLibrary.ViewBindingSource = null;
            this.lnk2LightingLibrary.ViewInputMode = default(Gardavik.NuoGui.Presenters.Library.ComponentInputModeType);
            // 
            // lnk2UtilizationTimesLibrary
            // 
            this.lnk2UtilizationTimesLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2UtilizationTimesLibrary, resources.GetString("lnk2UtilizationTimesLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2UtilizationTimesLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2UtilizationTimesLibrary.HelpNavigator"))));
            resources.ApplyResources(this.lnk2UtilizationTimesLibrary, "lnk2UtilizationTimesLibrary");
            this.lnk2UtilizationTimesLibrary.Name = "lnk2UtilizationTimesLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2UtilizationTimesLibrary, ((bool)(resources.GetObject("lnk2UtilizationTimesLibrary.ShowHelp"))));
            this.lnk2UtilizationTimesLibrary.ViewBindingSource = null;
            this.lnk2UtilizationTimesLibrary.ViewInputMode = default(Gardavik.NuoGui.Presenters.Library.ComponentInputModeType);
            // 
            // lblNoGroupAvailable
            // 
            resources.ApplyResources(this.lblNoGroupAvailable, "lblNoGroupAvailable");
            this.lblNoGroupAvailable.Name = "lblNoGroupAvailable";
            // 
            // lstPersonsLightAndDevices
            // 
            this.lstPersonsLightAndDevices.Editable = false;
            this.helpProvider1.SetHelpKeyword(this.lstPersonsLightAndDevices, resources.GetString("lstPersonsLightAndDevices.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lstPersonsLightAndDevices, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lstPersonsLightAndDevices.HelpNavigator"))));
            resources.ApplyResources(this.lstPersonsLightAndDevices, "lstPersonsLightAndDevices");
            this.lstPersonsLightAndDevices.Name = "lstPersonsLightAndDevices";
            this.tblIhg.SetRowSpan(this.lstPersonsLightAndDevices, 2);
            this.lstPersonsLightAndDevices.SelectedIndex = -1;
            this.lstPersonsLightAndDevices.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;
            this.lstPersonsLightAndDevices.ShowCopyButton = false;
            this.lstPersonsLightAndDevices.ShowEquipmentButton = true;
            this.helpProvider1.SetShowHelp(this.lstPersonsLightAndDevices, ((bool)(resources.GetObject("lstPersonsLightAndDevices.ShowHelp"))));
            this.lstPersonsLightAndDevices.ShowImportButton = false;
            this.lstPersonsLightAndDevices.ShowLightingButton = true;
            this.lstPersonsLightAndDevices.ShowNewButton = false;
            this.lstPersonsLightAndDevices.ShowOpenButton = false;
            this.lstPersonsLightAndDevices.ShowPersonButton = true;
            this.lstPersonsLightAndDevices.ShowRenameButton = false;
            this.lstPersonsLightAndDevices.Value = null;
            this.lstPersonsLightAndDevices.NewPersonsGroup += new System.EventHandler(this.LstPersonsLightAndDevicesNewPersonsGroup);
            this.lstPersonsLightAndDevices.NewLightingGroup += new System.EventHandler(this.LstPersonsLightAndDevicesNewLightingGroup);
            this.lstPersonsLightAndDevices.NewEquipmentGroup += new System.EventHandler(this.LstPersonsLightAndDevicesNewEquipmentGroup);
            this.lstPersonsLightAndDevices.AfterSelectChange += new System.EventHandler(this.InvokeUpdateView);
            // 
            // egbGeneral
            // 
            this.egbGeneral.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.egbGeneral.ExpandedSize = new System.Drawing.Size(750, 405);
            this.egbGeneral.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.egbGeneral.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbGeneral, "egbGeneral");
            this.egbGeneral.Name = "egbGeneral";
            this.egbGeneral.ShowFocus = false;
            this.egbGeneral.TabStop = false;
            this.egbGeneral.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblGeneral);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // tblGeneral
            // 
            resources.ApplyResources(this.tblGeneral, "tblGeneral");
            this.tblGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tblGeneral.Controls.Add(this.lblUtilizationFunction, 0, 0);
            this.tblGeneral.Controls.Add(this.cmbUsageFunction, 1, 0);
            this.tblGeneral.Controls.Add(this.lblTypeOfRoom, 0, 1);
            this.tblGeneral.Controls.Add(this.cmbTypeOfRoom, 1, 1);
            this.tblGeneral.Controls.Add(this.lblUsageFunctionRetail, 0, 2);
            this.tblGeneral.Controls.Add(this.cmbUsageFunctionRetail, 1, 2);
            this.tblGeneral.Controls.Add(this.cmbUsageFunctionAssembly, 1, 3);
            this.tblGeneral.Controls.Add(this.cmbUsageFunctionDetention, 1, 4);
            this.tblGeneral.Controls.Add(this.cmbUsageFunctionHealthCare, 1, 5);
            this.tblGeneral.Controls.Add(this.cmbUsageFunctionTemporaryAccommodation, 1, 6);
            this.tblGeneral.Controls.Add(this.cmbUsageFunctionEducation, 1, 7);
            this.tblGeneral.Controls.Add(this.cmbUsageFunctionSports, 1, 8);
            this.tblGeneral.Controls.Add(this.lblUsageFunctionAssembly, 0, 3);
            this.tblGeneral.Controls.Add(this.lblUsageFunctionDetention, 0, 4);
            this.tblGeneral.Controls.Add(this.lblUsageFunctionHealthCare, 0, 5);
            this.tblGeneral.Controls.Add(this.lblUsageFunctionTemporaryAccommodation, 0, 6);
            this.tblGeneral.Controls.Add(this.lblUsageFunctionEducation, 0, 7);
            this.tblGeneral.Controls.Add(this.lblUsageFunctionSports, 0, 8);
            this.tblGeneral.Controls.Add(this.cmbUsageFunctionIndustry, 1, 9);
            this.tblGeneral.Controls.Add(this.lblUsageFunctionIndustry, 0, 9);
            this.tblGeneral.Controls.Add(this.lblOccupancyRate, 0, 10);
            this.tblGeneral.Controls.Add(this.lblOccupancyRate1To2, 0, 11);
            this.tblGeneral.Controls.Add(this.lblOccupancyRate1To3, 0, 12);
            this.tblGeneral.Controls.Add(this.lblOccupancyRate1To4, 0, 13);
            this.tblGeneral.Controls.Add(this.cmbOccupancyRate, 1, 10);
            this.tblGeneral.Controls.Add(this.cmbOccupancyRate1To2, 1, 11);
            this.tblGeneral.Controls.Add(this.cmbOccupancyRate1To3, 1, 12);
            this.tblGeneral.Controls.Add(this.cmbOccupancyRate1To4, 1, 13);
            this.tblGeneral.Name = "tblGeneral";
            // 
            // lblUtilizationFunction
            // 
            resources.ApplyResources(this.lblUtilizationFunction, "lblUtilizationFunction");
            this.lblUtilizationFunction.Name = "lblUtilizationFunction";
            // 
            // cmbUsageFunction
            // 
            this.cmbUsageFunction.DropDownListWidth = -1;
            this.cmbUsageFunction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunction, resources.GetString("cmbUsageFunction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunction.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunction, "cmbUsageFunction");
            this.cmbUsageFunction.Name = "cmbUsageFunction";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunction, ((bool)(resources.GetObject("cmbUsageFunction.ShowHelp"))));
            // 
            // lblTypeOfRoom
            // 
            resources.ApplyResources(this.lblTypeOfRoom, "lblTypeOfRoom");
            this.lblTypeOfRoom.Name = "lblTypeOfRoom";
            // 
            // cmbTypeOfRoom
            // 
            this.cmbTypeOfRoom.DropDownListWidth = -1;
            this.cmbTypeOfRoom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbTypeOfRoom, resources.GetString("cmbTypeOfRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbTypeOfRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTypeOfRoom.HelpNavigator"))));
            resources.ApplyResources(this.cmbTypeOfRoom, "cmbTypeOfRoom");
            this.cmbTypeOfRoom.Name = "cmbTypeOfRoom";
            this.helpProvider1.SetShowHelp(this.cmbTypeOfRoom, ((bool)(resources.GetObject("cmbTypeOfRoom.ShowHelp"))));
            // 
            // lblUsageFunctionRetail
            // 
            resources.ApplyResources(this.lblUsageFunctionRetail, "lblUsageFunctionRetail");
            this.lblUsageFunctionRetail.Name = "lblUsageFunctionRetail";
            // 
            // cmbUsageFunctionRetail
            // 
            this.cmbUsageFunctionRetail.DropDownListWidth = -1;
            this.cmbUsageFunctionRetail.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionRetail, resources.GetString("cmbUsageFunctionRetail.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionRetail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionRetail.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunctionRetail, "cmbUsageFunctionRetail");
            this.cmbUsageFunctionRetail.Name = "cmbUsageFunctionRetail";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionRetail, ((bool)(resources.GetObject("cmbUsageFunctionRetail.ShowHelp"))));
            // 
            // cmbUsageFunctionAssembly
            // 
            this.cmbUsageFunctionAssembly.DropDownListWidth = -1;
            this.cmbUsageFunctionAssembly.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionAssembly, resources.GetString("cmbUsageFunctionAssembly.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionAssembly, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionAssembly.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunctionAssembly, "cmbUsageFunctionAssembly");
            this.cmbUsageFunctionAssembly.Name = "cmbUsageFunctionAssembly";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionAssembly, ((bool)(resources.GetObject("cmbUsageFunctionAssembly.ShowHelp"))));
            // 
            // cmbUsageFunctionDetention
            // 
            this.cmbUsageFunctionDetention.DropDownListWidth = -1;
            this.cmbUsageFunctionDetention.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionDetention, resources.GetString("cmbUsageFunctionDetention.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionDetention, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionDetention.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunctionDetention, "cmbUsageFunctionDetention");
            this.cmbUsageFunctionDetention.Name = "cmbUsageFunctionDetention";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionDetention, ((bool)(resources.GetObject("cmbUsageFunctionDetention.ShowHelp"))));
            // 
            // cmbUsageFunctionHealthCare
            // 
            this.cmbUsageFunctionHealthCare.DropDownListWidth = -1;
            this.cmbUsageFunctionHealthCare.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionHealthCare, resources.GetString("cmbUsageFunctionHealthCare.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionHealthCare, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionHealthCare.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunctionHealthCare, "cmbUsageFunctionHealthCare");
            this.cmbUsageFunctionHealthCare.Name = "cmbUsageFunctionHealthCare";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionHealthCare, ((bool)(resources.GetObject("cmbUsageFunctionHealthCare.ShowHelp"))));
            // 
            // cmbUsageFunctionTemporaryAccommodation
            // 
            this.cmbUsageFunctionTemporaryAccommodation.DropDownListWidth = -1;
            this.cmbUsageFunctionTemporaryAccommodation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionTemporaryAccommodation, resources.GetString("cmbUsageFunctionTemporaryAccommodation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionTemporaryAccommodation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionTemporaryAccommodation.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunctionTemporaryAccommodation, "cmbUsageFunctionTemporaryAccommodation");
            this.cmbUsageFunctionTemporaryAccommodation.Name = "cmbUsageFunctionTemporaryAccommodation";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionTemporaryAccommodation, ((bool)(resources.GetObject("cmbUsageFunctionTemporaryAccommodation.ShowHelp"))));
            // 
            // cmbUsageFunctionEducation
            // 
            this.cmbUsageFunctionEducation.DropDownListWidth = -1;
            this.cmbUsageFunctionEducation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionEducation, resources.GetString("cmbUsageFunctionEducation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionEducation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionEducation.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunctionEducation, "cmbUsageFunctionEducation");
            this.cmbUsageFunctionEducation.Name = "cmbUsageFunctionEducation";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionEducation, ((bool)(resources.GetObject("cmbUsageFunctionEducation.ShowHelp"))));
            // 
            // cmbUsageFunctionSports
            // 
            this.cmbUsageFunctionSports.DropDownListWidth = -1;
            this.cmbUsageFunctionSports.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionSports, resources.GetString("cmbUsageFunctionSports.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionSports, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionSports.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunctionSports, "cmbUsageFunctionSports");
            this.cmbUsageFunctionSports.Name = "cmbUsageFunctionSports";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionSports, ((bool)(resources.GetObject("cmbUsageFunctionSports.ShowHelp"))));
            // 
            // lblUsageFunctionAssembly
            // 
            resources.ApplyResources(this.lblUsageFunctionAssembly, "lblUsageFunctionAssembly");
            this.lblUsageFunctionAssembly.Name = "lblUsageFunctionAssembly";
            // 
            // lblUsageFunctionDetention
            // 
            resources.ApplyResources(this.lblUsageFunctionDetention, "lblUsageFunctionDetention");
            this.lblUsageFunctionDetention.Name = "lblUsageFunctionDetention";
            // 
            // lblUsageFunctionHealthCare
            // 
            resources.ApplyResources(this.lblUsageFunctionHealthCare, "lblUsageFunctionHealthCare");
            this.lblUsageFunctionHealthCare.Name = "lblUsageFunctionHealthCare";
            // 
            // lblUsageFunctionTemporaryAccommodation
            // 
            resources.ApplyResources(this.lblUsageFunctionTemporaryAccommodation, "lblUsageFunctionTemporaryAccommodation");
            this.lblUsageFunctionTemporaryAccommodation.Name = "lblUsageFunctionTemporaryAccommodation";
            // 
            // lblUsageFunctionEducation
            // 
            resources.ApplyResources(this.lblUsageFunctionEducation, "lblUsageFunctionEducation");
            this.lblUsageFunctionEducation.Name = "lblUsageFunctionEducation";
            // 
            // lblUsageFunctionSports
            // 
            resources.ApplyResources(this.lblUsageFunctionSports, "lblUsageFunctionSports");
            this.lblUsageFunctionSports.Name = "lblUsageFunctionSports";
            // 
            // cmbUsageFunctionIndustry
            // 
            this.cmbUsageFunctionIndustry.DropDownListWidth = -1;
            this.cmbUsageFunctionIndustry.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionIndustry, resources.GetString("cmbUsageFunctionIndustry.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionIndustry, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionIndustry.HelpNavigator"))));
            resources.ApplyResources(this.cmbUsageFunctionIndustry, "cmbUsageFunctionIndustry");
            this.cmbUsageFunctionIndustry.Name = "cmbUsageFunctionIndustry";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionIndustry, ((bool)(resources.GetObject("cmbUsageFunctionIndustry.ShowHelp"))));
            // 
            // lblUsageFunctionIndustry
            // 
            resources.ApplyResources(this.lblUsageFunctionIndustry, "lblUsageFunctionIndustry");
            this.lblUsageFunctionIndustry.Name = "lblUsageFunctionIndustry";
            // 
            // lblOccupancyRate
            // 
            resources.ApplyResources(this.lblOccupancyRate, "lblOccupancyRate");
            this.lblOccupancyRate.Name = "lblOccupancyRate";
            // 
            // lblOccupancyRate1To2
            // 
            resources.ApplyResources(this.lblOccupancyRate1To2, "lblOccupancyRate1To2");
            this.lblOccupancyRate1To2.Name = "lblOccupancyRate1To2";
            // 
            // lblOccupancyRate1To3
            // 
            resources.ApplyResources(this.lblOccupancyRate1To3, "lblOccupancyRate1To3");
            this.lblOccupancyRate1To3.Name = "lblOccupancyRate1To3";
            // 
            // lblOccupancyRate1To4
            // 
            resources.ApplyResources(this.lblOccupancyRate1To4, "lblOccupancyRate1To4");
            this.lblOccupancyRate1To4.Name = "lblOccupancyRate1To4";
            // 
            // cmbOccupancyRate
            // 
            this.cmbOccupancyRate.DropDownListWidth = -1;
            this.cmbOccupancyRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbOccupancyRate, resources.GetString("cmbOccupancyRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOccupancyRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOccupancyRate.HelpNavigator"))));
            resources.ApplyResources(this.cmbOccupancyRate, "cmbOccupancyRate");
            this.cmbOccupancyRate.Name = "cmbOccupancyRate";
            this.helpProvider1.SetShowHelp(this.cmbOccupancyRate, ((bool)(resources.GetObject("cmbOccupancyRate.ShowHelp"))));
            // 
            // cmbOccupancyRate1To2
            // 
            this.cmbOccupancyRate1To2.DropDownListWidth = -1;
            this.cmbOccupancyRate1To2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbOccupancyRate1To2, resources.GetString("cmbOccupancyRate1To2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOccupancyRate1To2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOccupancyRate1To2.HelpNavigator"))));
            resources.ApplyResources(this.cmbOccupancyRate1To2, "cmbOccupancyRate1To2");
            this.cmbOccupancyRate1To2.Name = "cmbOccupancyRate1To2";
            this.helpProvider1.SetShowHelp(this.cmbOccupancyRate1To2, ((bool)(resources.GetObject("cmbOccupancyRate1To2.ShowHelp"))));
            // 
            // cmbOccupancyRate1To3
            // 
            this.cmbOccupancyRate1To3.DropDownListWidth = -1;
            this.cmbOccupancyRate1To3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbOccupancyRate1To3, resources.GetString("cmbOccupancyRate1To3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOccupancyRate1To3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOccupancyRate1To3.HelpNavigator"))));
            resources.ApplyResources(this.cmbOccupancyRate1To3, "cmbOccupancyRate1To3");
            this.cmbOccupancyRate1To3.Name = "cmbOccupancyRate1To3";
            this.helpProvider1.SetShowHelp(this.cmbOccupancyRate1To3, ((bool)(resources.GetObject("cmbOccupancyRate1To3.ShowHelp"))));
            // 
            // cmbOccupancyRate1To4
            // 
            this.cmbOccupancyRate1To4.DropDownListWidth = -1;
            this.cmbOccupancyRate1To4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbOccupancyRate1To4, resources.GetString("cmbOccupancyRate1To4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOccupancyRate1To4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOccupancyRate1To4.HelpNavigator"))));
            resources.ApplyResources(this.cmbOccupancyRate1To4, "cmbOccupancyRate1To4");
            this.cmbOccupancyRate1To4.Name = "cmbOccupancyRate1To4";
            this.helpProvider1.SetShowHelp(this.cmbOccupancyRate1To4, ((bool)(resources.GetObject("cmbOccupancyRate1To4.ShowHelp"))));
            // 
            // egbDescription
            // 
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel10);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(750, 110);
            this.egbDescription.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.egbDescription.TabStop = false;
            this.egbDescription.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel10
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
            this.ultraExpandableGroupBoxPanel10.Controls.Add(this.tableLayoutPanel1);
            this.ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblVisualisation, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.colVisualisation, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.lblVisualisation.Name = "lblVisualisation";
            // 
            // colVisualisation
            // 
            this.colVisualisation.Color = System.Drawing.Color.White;
            this.colVisualisation.DefaultColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.colVisualisation.Name = "colVisualisation";
            this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            // 
            // txtName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // txtDescription
            // 
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.egbIhg, 0, 2);
            this.tblMain.Controls.Add(this.egbDescription, 0, 0);
            this.tblMain.Controls.Add(this.egbGeneral, 0, 1);
            this.tblMain.Name = "tblMain";
            // 
            // egbIhg
            // 
            this.egbIhg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbIhg.ExpandedSize = new System.Drawing.Size(750, 350);
            this.egbIhg.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.egbIhg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbIhg, "egbIhg");
            this.egbIhg.Name = "egbIhg";
            this.egbIhg.ShowFocus = false;
            this.egbIhg.TabStop = false;
            this.egbIhg.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblIhg);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // OrganisationUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "OrganisationUserControl";
            this.Title = OrganisationUserControlResources.OrganisationUserControl_Organisation;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tblIhg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbExtendedGeneral)).EndInit();
            this.egbExtendedGeneral.ResumeLayout(false);
            this.egbExtendedGeneral.PerformLayout();
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.PerformLayout();
            this.tblExtendedGeneral.ResumeLayout(false);
            this.tblExtendedGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtendedGeneralName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).EndInit();
            this.egbGeneral.ResumeLayout(false);
            this.egbGeneral.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.tblGeneral.ResumeLayout(false);
            this.tblGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypeOfRoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionRetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionAssembly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionDetention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionHealthCare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionTemporaryAccommodation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionSports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsageFunctionIndustry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOccupancyRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOccupancyRate1To2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOccupancyRate1To3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOccupancyRate1To4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.ultraExpandableGroupBoxPanel10.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel10.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbIhg)).EndInit();
            this.egbIhg.ResumeLayout(false);
            this.egbIhg.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblIhg;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tblGeneral;
        private Infragistics.Win.Misc.UltraLabel lblUtilizationFunction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunction;
        private Infragistics.Win.Misc.UltraLabel lblTypeOfRoom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypeOfRoom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOccupancyRate;
        private Infragistics.Win.Misc.UltraLabel lblOccupancyRate;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionRetail;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionRetail;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionAssembly;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionDetention;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionHealthCare;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionTemporaryAccommodation;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionEducation;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionSports;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionAssembly;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionDetention;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionHealthCare;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionTemporaryAccommodation;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionEducation;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionSports;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblVisualisation;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colVisualisation;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionIndustry;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionIndustry;
        private Infragistics.Win.Misc.UltraLabel lblOccupancyRate1To2;
        private Infragistics.Win.Misc.UltraLabel lblOccupancyRate1To3;
        private Infragistics.Win.Misc.UltraLabel lblOccupancyRate1To4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOccupancyRate1To2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOccupancyRate1To3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOccupancyRate1To4;
        private Gardavik.NuoGui.Views.Library.List.IhgGroupListUserControl lstPersonsLightAndDevices;
        private Infragistics.Win.Misc.UltraLabel lblNoGroupAvailable;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbExtendedGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tblExtendedGeneral;
        private Infragistics.Win.Misc.UltraLabel lblExtendedGeneralName;
        private Infragistics.Win.Misc.UltraLabel lblExtendedGeneralType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExtendedGeneralName;
        private Infragistics.Win.Misc.UltraLabel lblExtendedGeneralTypeValue;
        private Infragistics.Win.Misc.UltraLabel lblExtendedPersonsLibrary;
        private Infragistics.Win.Misc.UltraLabel lblExtendedEquipmentLibrary;
        private Infragistics.Win.Misc.UltraLabel lblExtendedLightingLibrary;
        private Infragistics.Win.Misc.UltraLabel lblExtendedUtilizationTimesInput;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbIhg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Gardavik.NuoGui.Views.GuiComponents.Link.Link2View lnk2PersonsLibrary;
        private Gardavik.NuoGui.Views.GuiComponents.Link.Link2View lnk2EquipmentLibrary;
        private Gardavik.NuoGui.Views.GuiComponents.Link.Link2View lnk2LightingLibrary;
        private Gardavik.NuoGui.Views.GuiComponents.Link.Link2View lnk2UtilizationTimesLibrary;
    }
}
