namespace Gardavik.NuoGui.Views.GuiComponents.OrganizationView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    partial class OrganizationUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage",
            "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "components",
            Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UnsubscribeFromExternalEvents();

                foreach (var item in this._disposableControls.Where(disposableControl => disposableControl != null))
                {
                    item.Dispose();
                }

                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganizationUserControl));
            this.pnlInternalHeatGain = new Infragistics.Win.Misc.UltraPanel();
            this.pnlIntenalHeatGainGroup = new Infragistics.Win.Misc.UltraPanel();
            this.tblInternalHeatGainGroupData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.egbExtendedGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpExtendedGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblExtendedGeneral = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblExtendedUtilizationTimesInput = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedGeneralType = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedGeneralTypeValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedPersonsLibrary = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedEquipmentLibrary = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtendedLightingLibrary = new Infragistics.Win.Misc.UltraLabel();
            this.lnk2PersonsLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.lnk2EquipmentLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.lnk2LightingLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.lnk2UtilizationTimesLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.ultraSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.pnlInternalHeatGainGroupGridList = new Infragistics.Win.Misc.UltraPanel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblOrganisationData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.egbInternalHeatGain = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpInternalHeatGain = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpDescription = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblGeneral = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.chkRoomIsOutsideThermalEnvelope = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
            this.chkRoomIsAccordingToIsso57 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlInternalHeatGain.ClientArea.SuspendLayout();
            this.pnlInternalHeatGain.SuspendLayout();
            this.pnlIntenalHeatGainGroup.ClientArea.SuspendLayout();
            this.pnlIntenalHeatGainGroup.SuspendLayout();
            this.tblInternalHeatGainGroupData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbExtendedGeneral)).BeginInit();
            this.egbExtendedGeneral.SuspendLayout();
            this.egbpExtendedGeneral.SuspendLayout();
            this.tblExtendedGeneral.SuspendLayout();
            this.pnlInternalHeatGainGroupGridList.SuspendLayout();
            this.tblOrganisationData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbInternalHeatGain)).BeginInit();
            this.egbInternalHeatGain.SuspendLayout();
            this.egbpInternalHeatGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.egbpDescription.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).BeginInit();
            this.egbGeneral.SuspendLayout();
            this.egbpGeneral.SuspendLayout();
            this.tblGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRoomIsOutsideThermalEnvelope)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chkRoomIsAccordingToIsso57)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInternalHeatGain
            // 
            resources.ApplyResources(this.pnlInternalHeatGain, "pnlInternalHeatGain");
            this.pnlInternalHeatGain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // pnlInternalHeatGain.ClientArea
            // 
            resources.ApplyResources(this.pnlInternalHeatGain.ClientArea, "pnlInternalHeatGain.ClientArea");
            this.pnlInternalHeatGain.ClientArea.Controls.Add(this.pnlIntenalHeatGainGroup);
            this.pnlInternalHeatGain.ClientArea.Controls.Add(this.ultraSplitter);
            this.pnlInternalHeatGain.ClientArea.Controls.Add(this.pnlInternalHeatGainGroupGridList);
            this.helpProvider1.SetHelpKeyword(this.pnlInternalHeatGain.ClientArea, resources.GetString("pnlInternalHeatGain.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlInternalHeatGain.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlInternalHeatGain.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlInternalHeatGain.ClientArea, resources.GetString("pnlInternalHeatGain.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.pnlInternalHeatGain.ClientArea, ((bool)(resources.GetObject("pnlInternalHeatGain.ClientArea.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.pnlInternalHeatGain, resources.GetString("pnlInternalHeatGain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlInternalHeatGain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlInternalHeatGain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlInternalHeatGain, resources.GetString("pnlInternalHeatGain.HelpString"));
            this.pnlInternalHeatGain.Name = "pnlInternalHeatGain";
            this.helpProvider1.SetShowHelp(this.pnlInternalHeatGain, ((bool)(resources.GetObject("pnlInternalHeatGain.ShowHelp"))));
            // 
            // pnlIntenalHeatGainGroup
            // 
            resources.ApplyResources(this.pnlIntenalHeatGainGroup, "pnlIntenalHeatGainGroup");
            // 
            // pnlIntenalHeatGainGroup.ClientArea
            // 
            resources.ApplyResources(this.pnlIntenalHeatGainGroup.ClientArea, "pnlIntenalHeatGainGroup.ClientArea");
            this.pnlIntenalHeatGainGroup.ClientArea.Controls.Add(this.tblInternalHeatGainGroupData);
            this.helpProvider1.SetHelpKeyword(this.pnlIntenalHeatGainGroup.ClientArea, resources.GetString("pnlIntenalHeatGainGroup.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlIntenalHeatGainGroup.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlIntenalHeatGainGroup.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlIntenalHeatGainGroup.ClientArea, resources.GetString("pnlIntenalHeatGainGroup.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.pnlIntenalHeatGainGroup.ClientArea, ((bool)(resources.GetObject("pnlIntenalHeatGainGroup.ClientArea.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.pnlIntenalHeatGainGroup, resources.GetString("pnlIntenalHeatGainGroup.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlIntenalHeatGainGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlIntenalHeatGainGroup.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlIntenalHeatGainGroup, resources.GetString("pnlIntenalHeatGainGroup.HelpString"));
            this.pnlIntenalHeatGainGroup.Name = "pnlIntenalHeatGainGroup";
            this.helpProvider1.SetShowHelp(this.pnlIntenalHeatGainGroup, ((bool)(resources.GetObject("pnlIntenalHeatGainGroup.ShowHelp"))));
            // 
            // tblInternalHeatGainGroupData
            // 
            resources.ApplyResources(this.tblInternalHeatGainGroupData, "tblInternalHeatGainGroupData");
            this.tblInternalHeatGainGroupData.Controls.Add(this.egbExtendedGeneral, 0, 0);
            this.helpProvider1.SetHelpKeyword(this.tblInternalHeatGainGroupData, resources.GetString("tblInternalHeatGainGroupData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblInternalHeatGainGroupData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblInternalHeatGainGroupData.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblInternalHeatGainGroupData, resources.GetString("tblInternalHeatGainGroupData.HelpString"));
            this.tblInternalHeatGainGroupData.Name = "tblInternalHeatGainGroupData";
            this.helpProvider1.SetShowHelp(this.tblInternalHeatGainGroupData, ((bool)(resources.GetObject("tblInternalHeatGainGroupData.ShowHelp"))));
            // 
            // egbExtendedGeneral
            // 
            resources.ApplyResources(this.egbExtendedGeneral, "egbExtendedGeneral");
            this.egbExtendedGeneral.Controls.Add(this.egbpExtendedGeneral);
            this.egbExtendedGeneral.ExpandedSize = new System.Drawing.Size(482, 168);
            this.egbExtendedGeneral.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbExtendedGeneral, resources.GetString("egbExtendedGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbExtendedGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbExtendedGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbExtendedGeneral, resources.GetString("egbExtendedGeneral.HelpString"));
            this.egbExtendedGeneral.Name = "egbExtendedGeneral";
            this.egbExtendedGeneral.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbExtendedGeneral, ((bool)(resources.GetObject("egbExtendedGeneral.ShowHelp"))));
            this.egbExtendedGeneral.TabStop = false;
            // 
            // egbpExtendedGeneral
            // 
            resources.ApplyResources(this.egbpExtendedGeneral, "egbpExtendedGeneral");
            this.egbpExtendedGeneral.Controls.Add(this.tblExtendedGeneral);
            this.helpProvider1.SetHelpKeyword(this.egbpExtendedGeneral, resources.GetString("egbpExtendedGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpExtendedGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbpExtendedGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbpExtendedGeneral, resources.GetString("egbpExtendedGeneral.HelpString"));
            this.egbpExtendedGeneral.Name = "egbpExtendedGeneral";
            this.helpProvider1.SetShowHelp(this.egbpExtendedGeneral, ((bool)(resources.GetObject("egbpExtendedGeneral.ShowHelp"))));
            // 
            // tblExtendedGeneral
            // 
            resources.ApplyResources(this.tblExtendedGeneral, "tblExtendedGeneral");
            this.tblExtendedGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedUtilizationTimesInput, 0, 4);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedGeneralType, 0, 0);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedGeneralTypeValue, 1, 0);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedPersonsLibrary, 0, 1);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedEquipmentLibrary, 0, 2);
            this.tblExtendedGeneral.Controls.Add(this.lblExtendedLightingLibrary, 0, 3);
            this.tblExtendedGeneral.Controls.Add(this.lnk2PersonsLibrary, 1, 1);
            this.tblExtendedGeneral.Controls.Add(this.lnk2EquipmentLibrary, 1, 2);
            this.tblExtendedGeneral.Controls.Add(this.lnk2LightingLibrary, 1, 3);
            this.tblExtendedGeneral.Controls.Add(this.lnk2UtilizationTimesLibrary, 1, 4);
            this.helpProvider1.SetHelpKeyword(this.tblExtendedGeneral, resources.GetString("tblExtendedGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblExtendedGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblExtendedGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblExtendedGeneral, resources.GetString("tblExtendedGeneral.HelpString"));
            this.tblExtendedGeneral.Name = "tblExtendedGeneral";
            this.helpProvider1.SetShowHelp(this.tblExtendedGeneral, ((bool)(resources.GetObject("tblExtendedGeneral.ShowHelp"))));
            // 
            // lblExtendedUtilizationTimesInput
            // 
            resources.ApplyResources(this.lblExtendedUtilizationTimesInput, "lblExtendedUtilizationTimesInput");
            this.helpProvider1.SetHelpKeyword(this.lblExtendedUtilizationTimesInput, resources.GetString("lblExtendedUtilizationTimesInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExtendedUtilizationTimesInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExtendedUtilizationTimesInput.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExtendedUtilizationTimesInput, resources.GetString("lblExtendedUtilizationTimesInput.HelpString"));
            this.lblExtendedUtilizationTimesInput.Name = "lblExtendedUtilizationTimesInput";
            this.helpProvider1.SetShowHelp(this.lblExtendedUtilizationTimesInput, ((bool)(resources.GetObject("lblExtendedUtilizationTimesInput.ShowHelp"))));
            // 
            // lblExtendedGeneralType
            // 
            resources.ApplyResources(this.lblExtendedGeneralType, "lblExtendedGeneralType");
            this.helpProvider1.SetHelpKeyword(this.lblExtendedGeneralType, resources.GetString("lblExtendedGeneralType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExtendedGeneralType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExtendedGeneralType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExtendedGeneralType, resources.GetString("lblExtendedGeneralType.HelpString"));
            this.lblExtendedGeneralType.Name = "lblExtendedGeneralType";
            this.helpProvider1.SetShowHelp(this.lblExtendedGeneralType, ((bool)(resources.GetObject("lblExtendedGeneralType.ShowHelp"))));
            // 
            // lblExtendedGeneralTypeValue
            // 
            resources.ApplyResources(this.lblExtendedGeneralTypeValue, "lblExtendedGeneralTypeValue");
            this.helpProvider1.SetHelpKeyword(this.lblExtendedGeneralTypeValue, resources.GetString("lblExtendedGeneralTypeValue.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExtendedGeneralTypeValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExtendedGeneralTypeValue.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExtendedGeneralTypeValue, resources.GetString("lblExtendedGeneralTypeValue.HelpString"));
            this.lblExtendedGeneralTypeValue.Name = "lblExtendedGeneralTypeValue";
            this.helpProvider1.SetShowHelp(this.lblExtendedGeneralTypeValue, ((bool)(resources.GetObject("lblExtendedGeneralTypeValue.ShowHelp"))));
            // 
            // lblExtendedPersonsLibrary
            // 
            resources.ApplyResources(this.lblExtendedPersonsLibrary, "lblExtendedPersonsLibrary");
            this.helpProvider1.SetHelpKeyword(this.lblExtendedPersonsLibrary, resources.GetString("lblExtendedPersonsLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExtendedPersonsLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExtendedPersonsLibrary.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExtendedPersonsLibrary, resources.GetString("lblExtendedPersonsLibrary.HelpString"));
            this.lblExtendedPersonsLibrary.Name = "lblExtendedPersonsLibrary";
            this.helpProvider1.SetShowHelp(this.lblExtendedPersonsLibrary, ((bool)(resources.GetObject("lblExtendedPersonsLibrary.ShowHelp"))));
            // 
            // lblExtendedEquipmentLibrary
            // 
            resources.ApplyResources(this.lblExtendedEquipmentLibrary, "lblExtendedEquipmentLibrary");
            this.helpProvider1.SetHelpKeyword(this.lblExtendedEquipmentLibrary, resources.GetString("lblExtendedEquipmentLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExtendedEquipmentLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExtendedEquipmentLibrary.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExtendedEquipmentLibrary, resources.GetString("lblExtendedEquipmentLibrary.HelpString"));
            this.lblExtendedEquipmentLibrary.Name = "lblExtendedEquipmentLibrary";
            this.helpProvider1.SetShowHelp(this.lblExtendedEquipmentLibrary, ((bool)(resources.GetObject("lblExtendedEquipmentLibrary.ShowHelp"))));
            // 
            // lblExtendedLightingLibrary
            // 
            resources.ApplyResources(this.lblExtendedLightingLibrary, "lblExtendedLightingLibrary");
            this.helpProvider1.SetHelpKeyword(this.lblExtendedLightingLibrary, resources.GetString("lblExtendedLightingLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExtendedLightingLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExtendedLightingLibrary.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExtendedLightingLibrary, resources.GetString("lblExtendedLightingLibrary.HelpString"));
            this.lblExtendedLightingLibrary.Name = "lblExtendedLightingLibrary";
            this.helpProvider1.SetShowHelp(this.lblExtendedLightingLibrary, ((bool)(resources.GetObject("lblExtendedLightingLibrary.ShowHelp"))));
            // 
            // lnk2PersonsLibrary
            // 
            resources.ApplyResources(this.lnk2PersonsLibrary, "lnk2PersonsLibrary");
            this.lnk2PersonsLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2PersonsLibrary, resources.GetString("lnk2PersonsLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2PersonsLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2PersonsLibrary.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lnk2PersonsLibrary, resources.GetString("lnk2PersonsLibrary.HelpString"));
            this.lnk2PersonsLibrary.Name = "lnk2PersonsLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2PersonsLibrary, ((bool)(resources.GetObject("lnk2PersonsLibrary.ShowHelp"))));
            // 
            // lnk2EquipmentLibrary
            // 
            resources.ApplyResources(this.lnk2EquipmentLibrary, "lnk2EquipmentLibrary");
            this.lnk2EquipmentLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2EquipmentLibrary, resources.GetString("lnk2EquipmentLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2EquipmentLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2EquipmentLibrary.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lnk2EquipmentLibrary, resources.GetString("lnk2EquipmentLibrary.HelpString"));
            this.lnk2EquipmentLibrary.Name = "lnk2EquipmentLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2EquipmentLibrary, ((bool)(resources.GetObject("lnk2EquipmentLibrary.ShowHelp"))));
            // 
            // lnk2LightingLibrary
            // 
            resources.ApplyResources(this.lnk2LightingLibrary, "lnk2LightingLibrary");
            this.lnk2LightingLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2LightingLibrary, resources.GetString("lnk2LightingLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2LightingLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2LightingLibrary.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lnk2LightingLibrary, resources.GetString("lnk2LightingLibrary.HelpString"));
            this.lnk2LightingLibrary.Name = "lnk2LightingLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2LightingLibrary, ((bool)(resources.GetObject("lnk2LightingLibrary.ShowHelp"))));
            // 
            // lnk2UtilizationTimesLibrary
            // 
            resources.ApplyResources(this.lnk2UtilizationTimesLibrary, "lnk2UtilizationTimesLibrary");
            this.lnk2UtilizationTimesLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2UtilizationTimesLibrary, resources.GetString("lnk2UtilizationTimesLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2UtilizationTimesLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2UtilizationTimesLibrary.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lnk2UtilizationTimesLibrary, resources.GetString("lnk2UtilizationTimesLibrary.HelpString"));
            this.lnk2UtilizationTimesLibrary.Name = "lnk2UtilizationTimesLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2UtilizationTimesLibrary, ((bool)(resources.GetObject("lnk2UtilizationTimesLibrary.ShowHelp"))));
            // 
            // ultraSplitter
            // 
            resources.ApplyResources(this.ultraSplitter, "ultraSplitter");
            this.ultraSplitter.BackColor = System.Drawing.SystemColors.Control;
            this.helpProvider1.SetHelpKeyword(this.ultraSplitter, resources.GetString("ultraSplitter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraSplitter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraSplitter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraSplitter, resources.GetString("ultraSplitter.HelpString"));
            this.ultraSplitter.Name = "ultraSplitter";
            this.ultraSplitter.RestoreExtent = 300;
            this.helpProvider1.SetShowHelp(this.ultraSplitter, ((bool)(resources.GetObject("ultraSplitter.ShowHelp"))));
            // 
            // pnlInternalHeatGainGroupGridList
            // 
            resources.ApplyResources(this.pnlInternalHeatGainGroupGridList, "pnlInternalHeatGainGroupGridList");
            // 
            // pnlInternalHeatGainGroupGridList.ClientArea
            // 
            resources.ApplyResources(this.pnlInternalHeatGainGroupGridList.ClientArea, "pnlInternalHeatGainGroupGridList.ClientArea");
            this.helpProvider1.SetHelpKeyword(this.pnlInternalHeatGainGroupGridList.ClientArea, resources.GetString("pnlInternalHeatGainGroupGridList.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlInternalHeatGainGroupGridList.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlInternalHeatGainGroupGridList.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlInternalHeatGainGroupGridList.ClientArea, resources.GetString("pnlInternalHeatGainGroupGridList.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.pnlInternalHeatGainGroupGridList.ClientArea, ((bool)(resources.GetObject("pnlInternalHeatGainGroupGridList.ClientArea.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.pnlInternalHeatGainGroupGridList, resources.GetString("pnlInternalHeatGainGroupGridList.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlInternalHeatGainGroupGridList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlInternalHeatGainGroupGridList.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlInternalHeatGainGroupGridList, resources.GetString("pnlInternalHeatGainGroupGridList.HelpString"));
            this.pnlInternalHeatGainGroupGridList.Name = "pnlInternalHeatGainGroupGridList";
            this.helpProvider1.SetShowHelp(this.pnlInternalHeatGainGroupGridList, ((bool)(resources.GetObject("pnlInternalHeatGainGroupGridList.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tblOrganisationData
            // 
            resources.ApplyResources(this.tblOrganisationData, "tblOrganisationData");
            this.tblOrganisationData.Controls.Add(this.egbInternalHeatGain, 0, 2);
            this.tblOrganisationData.Controls.Add(this.egbDescription, 0, 0);
            this.tblOrganisationData.Controls.Add(this.egbGeneral, 0, 1);
            this.helpProvider1.SetHelpKeyword(this.tblOrganisationData, resources.GetString("tblOrganisationData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblOrganisationData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblOrganisationData.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblOrganisationData, resources.GetString("tblOrganisationData.HelpString"));
            this.tblOrganisationData.Name = "tblOrganisationData";
            this.helpProvider1.SetShowHelp(this.tblOrganisationData, ((bool)(resources.GetObject("tblOrganisationData.ShowHelp"))));
            // 
            // egbInternalHeatGain
            // 
            resources.ApplyResources(this.egbInternalHeatGain, "egbInternalHeatGain");
            this.egbInternalHeatGain.Controls.Add(this.egbpInternalHeatGain);
            this.egbInternalHeatGain.ExpandedSize = new System.Drawing.Size(750, 207);
            this.egbInternalHeatGain.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbInternalHeatGain, resources.GetString("egbInternalHeatGain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbInternalHeatGain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbInternalHeatGain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbInternalHeatGain, resources.GetString("egbInternalHeatGain.HelpString"));
            this.egbInternalHeatGain.Name = "egbInternalHeatGain";
            this.egbInternalHeatGain.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbInternalHeatGain, ((bool)(resources.GetObject("egbInternalHeatGain.ShowHelp"))));
            this.egbInternalHeatGain.TabStop = false;
            // 
            // egbpInternalHeatGain
            // 
            resources.ApplyResources(this.egbpInternalHeatGain, "egbpInternalHeatGain");
            this.egbpInternalHeatGain.Controls.Add(this.pnlInternalHeatGain);
            this.helpProvider1.SetHelpKeyword(this.egbpInternalHeatGain, resources.GetString("egbpInternalHeatGain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpInternalHeatGain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbpInternalHeatGain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbpInternalHeatGain, resources.GetString("egbpInternalHeatGain.HelpString"));
            this.egbpInternalHeatGain.Name = "egbpInternalHeatGain";
            this.helpProvider1.SetShowHelp(this.egbpInternalHeatGain, ((bool)(resources.GetObject("egbpInternalHeatGain.ShowHelp"))));
            // 
            // egbDescription
            // 
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Controls.Add(this.egbpDescription);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(750, 114);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbDescription, resources.GetString("egbDescription.HelpString"));
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.TabStop = false;
            // 
            // egbpDescription
            // 
            resources.ApplyResources(this.egbpDescription, "egbpDescription");
            this.egbpDescription.Controls.Add(this.tblDescription);
            this.helpProvider1.SetHelpKeyword(this.egbpDescription, resources.GetString("egbpDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbpDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbpDescription, resources.GetString("egbpDescription.HelpString"));
            this.egbpDescription.Name = "egbpDescription";
            this.helpProvider1.SetShowHelp(this.egbpDescription, ((bool)(resources.GetObject("egbpDescription.ShowHelp"))));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.lblVisualisation, 0, 2);
            this.tblDescription.Controls.Add(this.colVisualisation, 1, 2);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.helpProvider1.SetHelpKeyword(this.tblDescription, resources.GetString("tblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblDescription, resources.GetString("tblDescription.HelpString"));
            this.tblDescription.Name = "tblDescription";
            this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.helpProvider1.SetHelpKeyword(this.lblDescription, resources.GetString("lblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDescription, resources.GetString("lblDescription.HelpString"));
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.helpProvider1.SetHelpKeyword(this.lblName, resources.GetString("lblName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblName, resources.GetString("lblName.HelpString"));
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.helpProvider1.SetHelpKeyword(this.lblVisualisation, resources.GetString("lblVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVisualisation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVisualisation, resources.GetString("lblVisualisation.HelpString"));
            this.lblVisualisation.Name = "lblVisualisation";
            this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
            // 
            // colVisualisation
            // 
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.colVisualisation.Color = System.Drawing.Color.White;
            this.colVisualisation.DefaultColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.colVisualisation, resources.GetString("colVisualisation.HelpString"));
            this.colVisualisation.Name = "colVisualisation";
            this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtName, resources.GetString("txtName.HelpString"));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtDescription, resources.GetString("txtDescription.HelpString"));
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // egbGeneral
            // 
            resources.ApplyResources(this.egbGeneral, "egbGeneral");
            this.egbGeneral.Controls.Add(this.egbpGeneral);
            this.egbGeneral.ExpandedSize = new System.Drawing.Size(750, 457);
            this.egbGeneral.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbGeneral, resources.GetString("egbGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbGeneral, resources.GetString("egbGeneral.HelpString"));
            this.egbGeneral.Name = "egbGeneral";
            this.egbGeneral.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbGeneral, ((bool)(resources.GetObject("egbGeneral.ShowHelp"))));
            this.egbGeneral.TabStop = false;
            // 
            // egbpGeneral
            // 
            resources.ApplyResources(this.egbpGeneral, "egbpGeneral");
            this.egbpGeneral.Controls.Add(this.tblGeneral);
            this.helpProvider1.SetHelpKeyword(this.egbpGeneral, resources.GetString("egbpGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbpGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbpGeneral, resources.GetString("egbpGeneral.HelpString"));
            this.egbpGeneral.Name = "egbpGeneral";
            this.helpProvider1.SetShowHelp(this.egbpGeneral, ((bool)(resources.GetObject("egbpGeneral.ShowHelp"))));
            // 
            // tblGeneral
            // 
            resources.ApplyResources(this.tblGeneral, "tblGeneral");
            this.tblGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tblGeneral.Controls.Add(this.chkRoomIsOutsideThermalEnvelope, 0, 14);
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
            this.tblGeneral.Controls.Add(this.chkRoomIsAccordingToIsso57, 0, 15);
            this.helpProvider1.SetHelpKeyword(this.tblGeneral, resources.GetString("tblGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblGeneral, resources.GetString("tblGeneral.HelpString"));
            this.tblGeneral.Name = "tblGeneral";
            this.helpProvider1.SetShowHelp(this.tblGeneral, ((bool)(resources.GetObject("tblGeneral.ShowHelp"))));
            // 
            // chkRoomIsOutsideThermalEnvelope
            // 
            resources.ApplyResources(this.chkRoomIsOutsideThermalEnvelope, "chkRoomIsOutsideThermalEnvelope");
            this.tblGeneral.SetColumnSpan(this.chkRoomIsOutsideThermalEnvelope, 2);
            this.helpProvider1.SetHelpKeyword(this.chkRoomIsOutsideThermalEnvelope, resources.GetString("chkRoomIsOutsideThermalEnvelope.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkRoomIsOutsideThermalEnvelope, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRoomIsOutsideThermalEnvelope.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkRoomIsOutsideThermalEnvelope, resources.GetString("chkRoomIsOutsideThermalEnvelope.HelpString"));
            this.chkRoomIsOutsideThermalEnvelope.Name = "chkRoomIsOutsideThermalEnvelope";
            this.helpProvider1.SetShowHelp(this.chkRoomIsOutsideThermalEnvelope, ((bool)(resources.GetObject("chkRoomIsOutsideThermalEnvelope.ShowHelp"))));
            // 
            // lblUtilizationFunction
            // 
            resources.ApplyResources(this.lblUtilizationFunction, "lblUtilizationFunction");
            this.helpProvider1.SetHelpKeyword(this.lblUtilizationFunction, resources.GetString("lblUtilizationFunction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUtilizationFunction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUtilizationFunction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUtilizationFunction, resources.GetString("lblUtilizationFunction.HelpString"));
            this.lblUtilizationFunction.Name = "lblUtilizationFunction";
            this.helpProvider1.SetShowHelp(this.lblUtilizationFunction, ((bool)(resources.GetObject("lblUtilizationFunction.ShowHelp"))));
            // 
            // cmbUsageFunction
            // 
            resources.ApplyResources(this.cmbUsageFunction, "cmbUsageFunction");
            this.cmbUsageFunction.DropDownListWidth = -1;
            this.cmbUsageFunction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunction, resources.GetString("cmbUsageFunction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunction, resources.GetString("cmbUsageFunction.HelpString"));
            this.cmbUsageFunction.Name = "cmbUsageFunction";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunction, ((bool)(resources.GetObject("cmbUsageFunction.ShowHelp"))));
            // 
            // lblTypeOfRoom
            // 
            resources.ApplyResources(this.lblTypeOfRoom, "lblTypeOfRoom");
            this.helpProvider1.SetHelpKeyword(this.lblTypeOfRoom, resources.GetString("lblTypeOfRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblTypeOfRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTypeOfRoom.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblTypeOfRoom, resources.GetString("lblTypeOfRoom.HelpString"));
            this.lblTypeOfRoom.Name = "lblTypeOfRoom";
            this.helpProvider1.SetShowHelp(this.lblTypeOfRoom, ((bool)(resources.GetObject("lblTypeOfRoom.ShowHelp"))));
            // 
            // cmbTypeOfRoom
            // 
            resources.ApplyResources(this.cmbTypeOfRoom, "cmbTypeOfRoom");
            this.cmbTypeOfRoom.DropDownListWidth = -1;
            this.cmbTypeOfRoom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbTypeOfRoom, resources.GetString("cmbTypeOfRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbTypeOfRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTypeOfRoom.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbTypeOfRoom, resources.GetString("cmbTypeOfRoom.HelpString"));
            this.cmbTypeOfRoom.Name = "cmbTypeOfRoom";
            this.helpProvider1.SetShowHelp(this.cmbTypeOfRoom, ((bool)(resources.GetObject("cmbTypeOfRoom.ShowHelp"))));
            // 
            // lblUsageFunctionRetail
            // 
            resources.ApplyResources(this.lblUsageFunctionRetail, "lblUsageFunctionRetail");
            this.helpProvider1.SetHelpKeyword(this.lblUsageFunctionRetail, resources.GetString("lblUsageFunctionRetail.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUsageFunctionRetail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsageFunctionRetail.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUsageFunctionRetail, resources.GetString("lblUsageFunctionRetail.HelpString"));
            this.lblUsageFunctionRetail.Name = "lblUsageFunctionRetail";
            this.helpProvider1.SetShowHelp(this.lblUsageFunctionRetail, ((bool)(resources.GetObject("lblUsageFunctionRetail.ShowHelp"))));
            // 
            // cmbUsageFunctionRetail
            // 
            resources.ApplyResources(this.cmbUsageFunctionRetail, "cmbUsageFunctionRetail");
            this.cmbUsageFunctionRetail.DropDownListWidth = -1;
            this.cmbUsageFunctionRetail.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionRetail, resources.GetString("cmbUsageFunctionRetail.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionRetail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionRetail.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunctionRetail, resources.GetString("cmbUsageFunctionRetail.HelpString"));
            this.cmbUsageFunctionRetail.Name = "cmbUsageFunctionRetail";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionRetail, ((bool)(resources.GetObject("cmbUsageFunctionRetail.ShowHelp"))));
            // 
            // cmbUsageFunctionAssembly
            // 
            resources.ApplyResources(this.cmbUsageFunctionAssembly, "cmbUsageFunctionAssembly");
            this.cmbUsageFunctionAssembly.DropDownListWidth = -1;
            this.cmbUsageFunctionAssembly.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionAssembly, resources.GetString("cmbUsageFunctionAssembly.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionAssembly, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionAssembly.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunctionAssembly, resources.GetString("cmbUsageFunctionAssembly.HelpString"));
            this.cmbUsageFunctionAssembly.Name = "cmbUsageFunctionAssembly";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionAssembly, ((bool)(resources.GetObject("cmbUsageFunctionAssembly.ShowHelp"))));
            // 
            // cmbUsageFunctionDetention
            // 
            resources.ApplyResources(this.cmbUsageFunctionDetention, "cmbUsageFunctionDetention");
            this.cmbUsageFunctionDetention.DropDownListWidth = -1;
            this.cmbUsageFunctionDetention.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionDetention, resources.GetString("cmbUsageFunctionDetention.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionDetention, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionDetention.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunctionDetention, resources.GetString("cmbUsageFunctionDetention.HelpString"));
            this.cmbUsageFunctionDetention.Name = "cmbUsageFunctionDetention";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionDetention, ((bool)(resources.GetObject("cmbUsageFunctionDetention.ShowHelp"))));
            // 
            // cmbUsageFunctionHealthCare
            // 
            resources.ApplyResources(this.cmbUsageFunctionHealthCare, "cmbUsageFunctionHealthCare");
            this.cmbUsageFunctionHealthCare.DropDownListWidth = -1;
            this.cmbUsageFunctionHealthCare.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionHealthCare, resources.GetString("cmbUsageFunctionHealthCare.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionHealthCare, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionHealthCare.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunctionHealthCare, resources.GetString("cmbUsageFunctionHealthCare.HelpString"));
            this.cmbUsageFunctionHealthCare.Name = "cmbUsageFunctionHealthCare";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionHealthCare, ((bool)(resources.GetObject("cmbUsageFunctionHealthCare.ShowHelp"))));
            // 
            // cmbUsageFunctionTemporaryAccommodation
            // 
            resources.ApplyResources(this.cmbUsageFunctionTemporaryAccommodation, "cmbUsageFunctionTemporaryAccommodation");
            this.cmbUsageFunctionTemporaryAccommodation.DropDownListWidth = -1;
            this.cmbUsageFunctionTemporaryAccommodation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionTemporaryAccommodation, resources.GetString("cmbUsageFunctionTemporaryAccommodation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionTemporaryAccommodation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionTemporaryAccommodation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunctionTemporaryAccommodation, resources.GetString("cmbUsageFunctionTemporaryAccommodation.HelpString"));
            this.cmbUsageFunctionTemporaryAccommodation.Name = "cmbUsageFunctionTemporaryAccommodation";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionTemporaryAccommodation, ((bool)(resources.GetObject("cmbUsageFunctionTemporaryAccommodation.ShowHelp"))));
            // 
            // cmbUsageFunctionEducation
            // 
            resources.ApplyResources(this.cmbUsageFunctionEducation, "cmbUsageFunctionEducation");
            this.cmbUsageFunctionEducation.DropDownListWidth = -1;
            this.cmbUsageFunctionEducation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionEducation, resources.GetString("cmbUsageFunctionEducation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionEducation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionEducation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunctionEducation, resources.GetString("cmbUsageFunctionEducation.HelpString"));
            this.cmbUsageFunctionEducation.Name = "cmbUsageFunctionEducation";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionEducation, ((bool)(resources.GetObject("cmbUsageFunctionEducation.ShowHelp"))));
            // 
            // cmbUsageFunctionSports
            // 
            resources.ApplyResources(this.cmbUsageFunctionSports, "cmbUsageFunctionSports");
            this.cmbUsageFunctionSports.DropDownListWidth = -1;
            this.cmbUsageFunctionSports.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionSports, resources.GetString("cmbUsageFunctionSports.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionSports, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionSports.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunctionSports, resources.GetString("cmbUsageFunctionSports.HelpString"));
            this.cmbUsageFunctionSports.Name = "cmbUsageFunctionSports";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionSports, ((bool)(resources.GetObject("cmbUsageFunctionSports.ShowHelp"))));
            // 
            // lblUsageFunctionAssembly
            // 
            resources.ApplyResources(this.lblUsageFunctionAssembly, "lblUsageFunctionAssembly");
            this.helpProvider1.SetHelpKeyword(this.lblUsageFunctionAssembly, resources.GetString("lblUsageFunctionAssembly.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUsageFunctionAssembly, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsageFunctionAssembly.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUsageFunctionAssembly, resources.GetString("lblUsageFunctionAssembly.HelpString"));
            this.lblUsageFunctionAssembly.Name = "lblUsageFunctionAssembly";
            this.helpProvider1.SetShowHelp(this.lblUsageFunctionAssembly, ((bool)(resources.GetObject("lblUsageFunctionAssembly.ShowHelp"))));
            // 
            // lblUsageFunctionDetention
            // 
            resources.ApplyResources(this.lblUsageFunctionDetention, "lblUsageFunctionDetention");
            this.helpProvider1.SetHelpKeyword(this.lblUsageFunctionDetention, resources.GetString("lblUsageFunctionDetention.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUsageFunctionDetention, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsageFunctionDetention.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUsageFunctionDetention, resources.GetString("lblUsageFunctionDetention.HelpString"));
            this.lblUsageFunctionDetention.Name = "lblUsageFunctionDetention";
            this.helpProvider1.SetShowHelp(this.lblUsageFunctionDetention, ((bool)(resources.GetObject("lblUsageFunctionDetention.ShowHelp"))));
            // 
            // lblUsageFunctionHealthCare
            // 
            resources.ApplyResources(this.lblUsageFunctionHealthCare, "lblUsageFunctionHealthCare");
            this.helpProvider1.SetHelpKeyword(this.lblUsageFunctionHealthCare, resources.GetString("lblUsageFunctionHealthCare.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUsageFunctionHealthCare, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsageFunctionHealthCare.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUsageFunctionHealthCare, resources.GetString("lblUsageFunctionHealthCare.HelpString"));
            this.lblUsageFunctionHealthCare.Name = "lblUsageFunctionHealthCare";
            this.helpProvider1.SetShowHelp(this.lblUsageFunctionHealthCare, ((bool)(resources.GetObject("lblUsageFunctionHealthCare.ShowHelp"))));
            // 
            // lblUsageFunctionTemporaryAccommodation
            // 
            resources.ApplyResources(this.lblUsageFunctionTemporaryAccommodation, "lblUsageFunctionTemporaryAccommodation");
            this.helpProvider1.SetHelpKeyword(this.lblUsageFunctionTemporaryAccommodation, resources.GetString("lblUsageFunctionTemporaryAccommodation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUsageFunctionTemporaryAccommodation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsageFunctionTemporaryAccommodation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUsageFunctionTemporaryAccommodation, resources.GetString("lblUsageFunctionTemporaryAccommodation.HelpString"));
            this.lblUsageFunctionTemporaryAccommodation.Name = "lblUsageFunctionTemporaryAccommodation";
            this.helpProvider1.SetShowHelp(this.lblUsageFunctionTemporaryAccommodation, ((bool)(resources.GetObject("lblUsageFunctionTemporaryAccommodation.ShowHelp"))));
            // 
            // lblUsageFunctionEducation
            // 
            resources.ApplyResources(this.lblUsageFunctionEducation, "lblUsageFunctionEducation");
            this.helpProvider1.SetHelpKeyword(this.lblUsageFunctionEducation, resources.GetString("lblUsageFunctionEducation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUsageFunctionEducation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsageFunctionEducation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUsageFunctionEducation, resources.GetString("lblUsageFunctionEducation.HelpString"));
            this.lblUsageFunctionEducation.Name = "lblUsageFunctionEducation";
            this.helpProvider1.SetShowHelp(this.lblUsageFunctionEducation, ((bool)(resources.GetObject("lblUsageFunctionEducation.ShowHelp"))));
            // 
            // lblUsageFunctionSports
            // 
            resources.ApplyResources(this.lblUsageFunctionSports, "lblUsageFunctionSports");
            this.helpProvider1.SetHelpKeyword(this.lblUsageFunctionSports, resources.GetString("lblUsageFunctionSports.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUsageFunctionSports, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsageFunctionSports.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUsageFunctionSports, resources.GetString("lblUsageFunctionSports.HelpString"));
            this.lblUsageFunctionSports.Name = "lblUsageFunctionSports";
            this.helpProvider1.SetShowHelp(this.lblUsageFunctionSports, ((bool)(resources.GetObject("lblUsageFunctionSports.ShowHelp"))));
            // 
            // cmbUsageFunctionIndustry
            // 
            resources.ApplyResources(this.cmbUsageFunctionIndustry, "cmbUsageFunctionIndustry");
            this.cmbUsageFunctionIndustry.DropDownListWidth = -1;
            this.cmbUsageFunctionIndustry.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbUsageFunctionIndustry, resources.GetString("cmbUsageFunctionIndustry.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUsageFunctionIndustry, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUsageFunctionIndustry.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUsageFunctionIndustry, resources.GetString("cmbUsageFunctionIndustry.HelpString"));
            this.cmbUsageFunctionIndustry.Name = "cmbUsageFunctionIndustry";
            this.helpProvider1.SetShowHelp(this.cmbUsageFunctionIndustry, ((bool)(resources.GetObject("cmbUsageFunctionIndustry.ShowHelp"))));
            // 
            // lblUsageFunctionIndustry
            // 
            resources.ApplyResources(this.lblUsageFunctionIndustry, "lblUsageFunctionIndustry");
            this.helpProvider1.SetHelpKeyword(this.lblUsageFunctionIndustry, resources.GetString("lblUsageFunctionIndustry.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblUsageFunctionIndustry, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsageFunctionIndustry.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUsageFunctionIndustry, resources.GetString("lblUsageFunctionIndustry.HelpString"));
            this.lblUsageFunctionIndustry.Name = "lblUsageFunctionIndustry";
            this.helpProvider1.SetShowHelp(this.lblUsageFunctionIndustry, ((bool)(resources.GetObject("lblUsageFunctionIndustry.ShowHelp"))));
            // 
            // lblOccupancyRate
            // 
            resources.ApplyResources(this.lblOccupancyRate, "lblOccupancyRate");
            this.helpProvider1.SetHelpKeyword(this.lblOccupancyRate, resources.GetString("lblOccupancyRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblOccupancyRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblOccupancyRate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblOccupancyRate, resources.GetString("lblOccupancyRate.HelpString"));
            this.lblOccupancyRate.Name = "lblOccupancyRate";
            this.helpProvider1.SetShowHelp(this.lblOccupancyRate, ((bool)(resources.GetObject("lblOccupancyRate.ShowHelp"))));
            // 
            // lblOccupancyRate1To2
            // 
            resources.ApplyResources(this.lblOccupancyRate1To2, "lblOccupancyRate1To2");
            this.helpProvider1.SetHelpKeyword(this.lblOccupancyRate1To2, resources.GetString("lblOccupancyRate1To2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblOccupancyRate1To2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblOccupancyRate1To2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblOccupancyRate1To2, resources.GetString("lblOccupancyRate1To2.HelpString"));
            this.lblOccupancyRate1To2.Name = "lblOccupancyRate1To2";
            this.helpProvider1.SetShowHelp(this.lblOccupancyRate1To2, ((bool)(resources.GetObject("lblOccupancyRate1To2.ShowHelp"))));
            // 
            // lblOccupancyRate1To3
            // 
            resources.ApplyResources(this.lblOccupancyRate1To3, "lblOccupancyRate1To3");
            this.helpProvider1.SetHelpKeyword(this.lblOccupancyRate1To3, resources.GetString("lblOccupancyRate1To3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblOccupancyRate1To3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblOccupancyRate1To3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblOccupancyRate1To3, resources.GetString("lblOccupancyRate1To3.HelpString"));
            this.lblOccupancyRate1To3.Name = "lblOccupancyRate1To3";
            this.helpProvider1.SetShowHelp(this.lblOccupancyRate1To3, ((bool)(resources.GetObject("lblOccupancyRate1To3.ShowHelp"))));
            // 
            // lblOccupancyRate1To4
            // 
            resources.ApplyResources(this.lblOccupancyRate1To4, "lblOccupancyRate1To4");
            this.helpProvider1.SetHelpKeyword(this.lblOccupancyRate1To4, resources.GetString("lblOccupancyRate1To4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblOccupancyRate1To4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblOccupancyRate1To4.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblOccupancyRate1To4, resources.GetString("lblOccupancyRate1To4.HelpString"));
            this.lblOccupancyRate1To4.Name = "lblOccupancyRate1To4";
            this.helpProvider1.SetShowHelp(this.lblOccupancyRate1To4, ((bool)(resources.GetObject("lblOccupancyRate1To4.ShowHelp"))));
            // 
            // cmbOccupancyRate
            // 
            resources.ApplyResources(this.cmbOccupancyRate, "cmbOccupancyRate");
            this.cmbOccupancyRate.DropDownListWidth = -1;
            this.cmbOccupancyRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbOccupancyRate, resources.GetString("cmbOccupancyRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOccupancyRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOccupancyRate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbOccupancyRate, resources.GetString("cmbOccupancyRate.HelpString"));
            this.cmbOccupancyRate.Name = "cmbOccupancyRate";
            this.helpProvider1.SetShowHelp(this.cmbOccupancyRate, ((bool)(resources.GetObject("cmbOccupancyRate.ShowHelp"))));
            // 
            // cmbOccupancyRate1To2
            // 
            resources.ApplyResources(this.cmbOccupancyRate1To2, "cmbOccupancyRate1To2");
            this.cmbOccupancyRate1To2.DropDownListWidth = -1;
            this.cmbOccupancyRate1To2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbOccupancyRate1To2, resources.GetString("cmbOccupancyRate1To2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOccupancyRate1To2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOccupancyRate1To2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbOccupancyRate1To2, resources.GetString("cmbOccupancyRate1To2.HelpString"));
            this.cmbOccupancyRate1To2.Name = "cmbOccupancyRate1To2";
            this.helpProvider1.SetShowHelp(this.cmbOccupancyRate1To2, ((bool)(resources.GetObject("cmbOccupancyRate1To2.ShowHelp"))));
            // 
            // cmbOccupancyRate1To3
            // 
            resources.ApplyResources(this.cmbOccupancyRate1To3, "cmbOccupancyRate1To3");
            this.cmbOccupancyRate1To3.DropDownListWidth = -1;
            this.cmbOccupancyRate1To3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbOccupancyRate1To3, resources.GetString("cmbOccupancyRate1To3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOccupancyRate1To3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOccupancyRate1To3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbOccupancyRate1To3, resources.GetString("cmbOccupancyRate1To3.HelpString"));
            this.cmbOccupancyRate1To3.Name = "cmbOccupancyRate1To3";
            this.helpProvider1.SetShowHelp(this.cmbOccupancyRate1To3, ((bool)(resources.GetObject("cmbOccupancyRate1To3.ShowHelp"))));
            // 
            // cmbOccupancyRate1To4
            // 
            resources.ApplyResources(this.cmbOccupancyRate1To4, "cmbOccupancyRate1To4");
            this.cmbOccupancyRate1To4.DropDownListWidth = -1;
            this.cmbOccupancyRate1To4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbOccupancyRate1To4, resources.GetString("cmbOccupancyRate1To4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOccupancyRate1To4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOccupancyRate1To4.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbOccupancyRate1To4, resources.GetString("cmbOccupancyRate1To4.HelpString"));
            this.cmbOccupancyRate1To4.Name = "cmbOccupancyRate1To4";
            this.helpProvider1.SetShowHelp(this.cmbOccupancyRate1To4, ((bool)(resources.GetObject("cmbOccupancyRate1To4.ShowHelp"))));
            // 
            // chkRoomIsAccordingToIsso57
            // 
            resources.ApplyResources(this.chkRoomIsAccordingToIsso57, "chkRoomIsAccordingToIsso57");
            this.helpProvider1.SetHelpKeyword(this.chkRoomIsAccordingToIsso57, resources.GetString("chkRoomIsAccordingToIsso57.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkRoomIsAccordingToIsso57, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRoomIsAccordingToIsso57.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkRoomIsAccordingToIsso57, resources.GetString("chkRoomIsAccordingToIsso57.HelpString"));
            this.chkRoomIsAccordingToIsso57.Name = "chkRoomIsAccordingToIsso57";
            this.helpProvider1.SetShowHelp(this.chkRoomIsAccordingToIsso57, ((bool)(resources.GetObject("chkRoomIsAccordingToIsso57.ShowHelp"))));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblOrganisationData);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "OrganizationUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.pnlInternalHeatGain.ClientArea.ResumeLayout(false);
            this.pnlInternalHeatGain.ResumeLayout(false);
            this.pnlInternalHeatGain.PerformLayout();
            this.pnlIntenalHeatGainGroup.ClientArea.ResumeLayout(false);
            this.pnlIntenalHeatGainGroup.ClientArea.PerformLayout();
            this.pnlIntenalHeatGainGroup.ResumeLayout(false);
            this.tblInternalHeatGainGroupData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbExtendedGeneral)).EndInit();
            this.egbExtendedGeneral.ResumeLayout(false);
            this.egbExtendedGeneral.PerformLayout();
            this.egbpExtendedGeneral.ResumeLayout(false);
            this.egbpExtendedGeneral.PerformLayout();
            this.tblExtendedGeneral.ResumeLayout(false);
            this.tblExtendedGeneral.PerformLayout();
            this.pnlInternalHeatGainGroupGridList.ResumeLayout(false);
            this.tblOrganisationData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbInternalHeatGain)).EndInit();
            this.egbInternalHeatGain.ResumeLayout(false);
            this.egbInternalHeatGain.PerformLayout();
            this.egbpInternalHeatGain.ResumeLayout(false);
            this.egbpInternalHeatGain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.egbpDescription.ResumeLayout(false);
            this.egbpDescription.PerformLayout();
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).EndInit();
            this.egbGeneral.ResumeLayout(false);
            this.egbGeneral.PerformLayout();
            this.egbpGeneral.ResumeLayout(false);
            this.egbpGeneral.PerformLayout();
            this.tblGeneral.ResumeLayout(false);
            this.tblGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRoomIsOutsideThermalEnvelope)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chkRoomIsAccordingToIsso57)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlInternalHeatGain;
        private Infragistics.Win.Misc.UltraPanel pnlIntenalHeatGainGroup;
        private NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblInternalHeatGainGroupData;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbExtendedGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpExtendedGeneral;
        private NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblExtendedGeneral;
        private Infragistics.Win.Misc.UltraLabel lblExtendedUtilizationTimesInput;
        private Infragistics.Win.Misc.UltraLabel lblExtendedGeneralType;
        private Infragistics.Win.Misc.UltraLabel lblExtendedGeneralTypeValue;
        private Infragistics.Win.Misc.UltraLabel lblExtendedPersonsLibrary;
        private Infragistics.Win.Misc.UltraLabel lblExtendedEquipmentLibrary;
        private Infragistics.Win.Misc.UltraLabel lblExtendedLightingLibrary;
        private NuoGui.Views.GuiComponents.Link.Link2ViewUserControl lnk2PersonsLibrary;
        private NuoGui.Views.GuiComponents.Link.Link2ViewUserControl lnk2EquipmentLibrary;
        private NuoGui.Views.GuiComponents.Link.Link2ViewUserControl lnk2LightingLibrary;
        private NuoGui.Views.GuiComponents.Link.Link2ViewUserControl lnk2UtilizationTimesLibrary;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter;
        private Infragistics.Win.Misc.UltraPanel pnlInternalHeatGainGroupGridList;
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();
        private HelpProvider helpProvider1;
        private NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblOrganisationData;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbInternalHeatGain;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpInternalHeatGain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpDescription;
        private NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblDescription;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblVisualisation;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colVisualisation;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpGeneral;
        private NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblGeneral;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRoomIsOutsideThermalEnvelope;
        private Infragistics.Win.Misc.UltraLabel lblUtilizationFunction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunction;
        private Infragistics.Win.Misc.UltraLabel lblTypeOfRoom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypeOfRoom;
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
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUsageFunctionIndustry;
        private Infragistics.Win.Misc.UltraLabel lblUsageFunctionIndustry;
        private Infragistics.Win.Misc.UltraLabel lblOccupancyRate;
        private Infragistics.Win.Misc.UltraLabel lblOccupancyRate1To2;
        private Infragistics.Win.Misc.UltraLabel lblOccupancyRate1To3;
        private Infragistics.Win.Misc.UltraLabel lblOccupancyRate1To4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOccupancyRate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOccupancyRate1To2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOccupancyRate1To3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOccupancyRate1To4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRoomIsAccordingToIsso57;
    }
}
