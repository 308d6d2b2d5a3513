using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolTip;

using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.GuiComponents.Link;

namespace Gardavik.NuoGui.Views.GuiComponents.EmissionDhwView
{
    partial class EmissionDhwUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private UltraExpandableGroupBox egbOutTapPipes;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private TableLayoutPanelExtended tblDescription;
        private UltraLabel lblName;
        private UltraLabel lblVisualisation;
        private UltraColorPicker colVisualisation;
        private UltraTextEditor txtName;
        private UltraLabel lblDistribution;
        private UltraLabel lblDescription;
        private UltraTextEditor txtDescription;
        private HelpProvider helpProvider1;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
        private UltraLabel lblHousing;
        private UltraLabel lblApplication;
        private UltraLabel lblEmissionEfficiencyMethodResidential;
        private UltraLabel lblEmissionPipesInternalDiameter;
        private UltraLabel lblEmissionPipesLengthBathroom;
        private UltraLabel lblEmissionPipesLengthKitchen;
        private UltraLabel lblUtility;
        private UltraCheckEditor chkUsedForBathroom;
        private UltraCheckEditor chkUsedForKitchen;
        private UltraCheckEditor chkMaxEmissionPipesLengthIsSmallNonResidential;
        private UltraComboEditor cmbEmissionPipesInternalDiameter;
        private UltraComboEditor cmbEmissionEfficiencyMethodResidential;
        private UltraExpandableGroupBox egbDoucheWTW;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
        private UltraLabel lblConnectionType;
        private UltraComboEditor cmbConnectionType;
        private UltraCheckEditor chkHasShowerHeatRecovery;
        private SelectOnTabNumericEditor uneEmissionPipesLengthBathroom;
        private SelectOnTabNumericEditor uneEmissionPipesLengthKitchen;
        private UltraCheckEditor chkHasUserDefinedEfficiency;
        private SelectOnTabNumericEditor uneUserDefinedEfficiency;
        private UltraLabel lblUserDefinedEfficiency;
        private UltraFlowLayoutManager ultraFlowLayoutManager1;
        private UltraLabel lblEmissionPipesLengthKitchenUnit;
        private UltraLabel lblEmissionPipesLengthBathroomUnit;
        private Link2ViewUserControl lnk2DistributionDhw;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(EmissionDhwUserControl));
            egbOutTapPipes = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
            doubleBufferedTableLayoutPanel1 = new TableLayoutPanelExtended();
            lblEmissionPipesLengthKitchenUnit = new UltraLabel();
            lblEmissionPipesLengthBathroomUnit = new UltraLabel();
            lblHousing = new UltraLabel();
            lblApplication = new UltraLabel();
            lblEmissionEfficiencyMethodResidential = new UltraLabel();
            lblEmissionPipesInternalDiameter = new UltraLabel();
            lblEmissionPipesLengthBathroom = new UltraLabel();
            lblEmissionPipesLengthKitchen = new UltraLabel();
            lblUtility = new UltraLabel();
            chkUsedForBathroom = new UltraCheckEditor();
            chkUsedForKitchen = new UltraCheckEditor();
            chkMaxEmissionPipesLengthIsSmallNonResidential = new UltraCheckEditor();
            cmbEmissionPipesInternalDiameter = new UltraComboEditor();
            cmbEmissionEfficiencyMethodResidential = new UltraComboEditor();
            uneEmissionPipesLengthBathroom = new SelectOnTabNumericEditor();
            uneEmissionPipesLengthKitchen = new SelectOnTabNumericEditor();
            egbDescription = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel10 = new UltraExpandableGroupBoxPanel();
            tblDescription = new TableLayoutPanelExtended();
            lblDistribution = new UltraLabel();
            lblName = new UltraLabel();
            lblVisualisation = new UltraLabel();
            colVisualisation = new UltraColorPicker();
            txtName = new UltraTextEditor();
            lblDescription = new UltraLabel();
            txtDescription = new UltraTextEditor();
            helpProvider1 = new HelpProvider();
            egbDoucheWTW = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel2 = new UltraExpandableGroupBoxPanel();
            doubleBufferedTableLayoutPanel2 = new TableLayoutPanelExtended();
            lblConnectionType = new UltraLabel();
            cmbConnectionType = new UltraComboEditor();
            chkHasShowerHeatRecovery = new UltraCheckEditor();
            chkHasUserDefinedEfficiency = new UltraCheckEditor();
            uneUserDefinedEfficiency = new SelectOnTabNumericEditor();
            lblUserDefinedEfficiency = new UltraLabel();
            ultraFlowLayoutManager1 = new UltraFlowLayoutManager(components);
            lnk2DistributionDhw = new Link2ViewUserControl();
            ((ISupportInitialize)errorProvider).BeginInit();
            ((ISupportInitialize)(egbOutTapPipes)).BeginInit();
            egbOutTapPipes.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(chkUsedForBathroom)).BeginInit();
            ((ISupportInitialize)(chkUsedForKitchen)).BeginInit();
            ((ISupportInitialize)(chkMaxEmissionPipesLengthIsSmallNonResidential)).BeginInit();
            ((ISupportInitialize)(cmbEmissionPipesInternalDiameter)).BeginInit();
            ((ISupportInitialize)(cmbEmissionEfficiencyMethodResidential)).BeginInit();
            ((ISupportInitialize)(uneEmissionPipesLengthBathroom)).BeginInit();
            ((ISupportInitialize)(uneEmissionPipesLengthKitchen)).BeginInit();
            ((ISupportInitialize)(egbDescription)).BeginInit();
            egbDescription.SuspendLayout();
            ultraExpandableGroupBoxPanel10.SuspendLayout();
            tblDescription.SuspendLayout();
            ((ISupportInitialize)(colVisualisation)).BeginInit();
            ((ISupportInitialize)(txtName)).BeginInit();
            ((ISupportInitialize)(txtDescription)).BeginInit();
            ((ISupportInitialize)(egbDoucheWTW)).BeginInit();
            egbDoucheWTW.SuspendLayout();
            ultraExpandableGroupBoxPanel2.SuspendLayout();
            doubleBufferedTableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)(cmbConnectionType)).BeginInit();
            ((ISupportInitialize)(chkHasShowerHeatRecovery)).BeginInit();
            ((ISupportInitialize)(chkHasUserDefinedEfficiency)).BeginInit();
            ((ISupportInitialize)(uneUserDefinedEfficiency)).BeginInit();
            ((ISupportInitialize)(ultraFlowLayoutManager1)).BeginInit();
            SuspendLayout();
            // 
            // egbOutTapPipes
            // 
            egbOutTapPipes.Controls.Add(ultraExpandableGroupBoxPanel1);
            egbOutTapPipes.ExpandedSize = new System.Drawing.Size(535, 297);
            egbOutTapPipes.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            helpProvider1.SetHelpKeyword(egbOutTapPipes, resources.GetString("egbOutTapPipes.HelpKeyword"));
            helpProvider1.SetHelpNavigator(egbOutTapPipes, (HelpNavigator)resources.GetObject("egbOutTapPipes.HelpNavigator"));
            resources.ApplyResources(egbOutTapPipes, "egbOutTapPipes");
            egbOutTapPipes.Name = "egbOutTapPipes";
            egbOutTapPipes.ShowFocus = false;
            helpProvider1.SetShowHelp(egbOutTapPipes, (bool)resources.GetObject("egbOutTapPipes.ShowHelp"));
            egbOutTapPipes.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            ultraExpandableGroupBoxPanel1.Controls.Add(doubleBufferedTableLayoutPanel1);
            resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel1, (bool)resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"));
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            resources.ApplyResources(doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
            doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            doubleBufferedTableLayoutPanel1.Controls.Add(lblEmissionPipesLengthKitchenUnit, 3, 6);
            doubleBufferedTableLayoutPanel1.Controls.Add(lblEmissionPipesLengthBathroomUnit, 3, 5);
            doubleBufferedTableLayoutPanel1.Controls.Add(lblHousing, 0, 0);
            doubleBufferedTableLayoutPanel1.Controls.Add(lblApplication, 1, 1);
            doubleBufferedTableLayoutPanel1.Controls.Add(lblEmissionEfficiencyMethodResidential, 1, 3);
            doubleBufferedTableLayoutPanel1.Controls.Add(lblEmissionPipesInternalDiameter, 1, 4);
            doubleBufferedTableLayoutPanel1.Controls.Add(lblEmissionPipesLengthBathroom, 1, 5);
            doubleBufferedTableLayoutPanel1.Controls.Add(lblEmissionPipesLengthKitchen, 1, 6);
            doubleBufferedTableLayoutPanel1.Controls.Add(lblUtility, 0, 7);
            doubleBufferedTableLayoutPanel1.Controls.Add(chkUsedForBathroom, 2, 1);
            doubleBufferedTableLayoutPanel1.Controls.Add(chkUsedForKitchen, 2, 2);
            doubleBufferedTableLayoutPanel1.Controls.Add(chkMaxEmissionPipesLengthIsSmallNonResidential, 1, 8);
            doubleBufferedTableLayoutPanel1.Controls.Add(cmbEmissionPipesInternalDiameter, 2, 4);
            doubleBufferedTableLayoutPanel1.Controls.Add(cmbEmissionEfficiencyMethodResidential, 2, 3);
            doubleBufferedTableLayoutPanel1.Controls.Add(uneEmissionPipesLengthBathroom, 2, 5);
            doubleBufferedTableLayoutPanel1.Controls.Add(uneEmissionPipesLengthKitchen, 2, 6);
            doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            helpProvider1.SetShowHelp(doubleBufferedTableLayoutPanel1, (bool)resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"));
            // 
            // lblEmissionPipesLengthKitchenUnit
            // 
            resources.ApplyResources(lblEmissionPipesLengthKitchenUnit, "lblEmissionPipesLengthKitchenUnit");
            lblEmissionPipesLengthKitchenUnit.Name = "lblEmissionPipesLengthKitchenUnit";
            helpProvider1.SetShowHelp(lblEmissionPipesLengthKitchenUnit, (bool)resources.GetObject("lblEmissionPipesLengthKitchenUnit.ShowHelp"));
            // 
            // lblEmissionPipesLengthBathroomUnit
            // 
            resources.ApplyResources(lblEmissionPipesLengthBathroomUnit, "lblEmissionPipesLengthBathroomUnit");
            lblEmissionPipesLengthBathroomUnit.Name = "lblEmissionPipesLengthBathroomUnit";
            helpProvider1.SetShowHelp(lblEmissionPipesLengthBathroomUnit, (bool)resources.GetObject("lblEmissionPipesLengthBathroomUnit.ShowHelp"));
            // 
            // lblHousing
            // 
            resources.ApplyResources(lblHousing, "lblHousing");
            doubleBufferedTableLayoutPanel1.SetColumnSpan(lblHousing, 2);
            lblHousing.Name = "lblHousing";
            helpProvider1.SetShowHelp(lblHousing, (bool)resources.GetObject("lblHousing.ShowHelp"));
            // 
            // lblApplication
            // 
            resources.ApplyResources(lblApplication, "lblApplication");
            lblApplication.Name = "lblApplication";
            helpProvider1.SetShowHelp(lblApplication, (bool)resources.GetObject("lblApplication.ShowHelp"));
            // 
            // lblEmissionEfficiencyMethodResidential
            // 
            resources.ApplyResources(lblEmissionEfficiencyMethodResidential, "lblEmissionEfficiencyMethodResidential");
            lblEmissionEfficiencyMethodResidential.Name = "lblEmissionEfficiencyMethodResidential";
            helpProvider1.SetShowHelp(lblEmissionEfficiencyMethodResidential, (bool)resources.GetObject("lblEmissionEfficiencyMethodResidential.ShowHelp"));
            // 
            // lblEmissionPipesInternalDiameter
            // 
            resources.ApplyResources(lblEmissionPipesInternalDiameter, "lblEmissionPipesInternalDiameter");
            lblEmissionPipesInternalDiameter.Name = "lblEmissionPipesInternalDiameter";
            helpProvider1.SetShowHelp(lblEmissionPipesInternalDiameter, (bool)resources.GetObject("lblEmissionPipesInternalDiameter.ShowHelp"));
            // 
            // lblEmissionPipesLengthBathroom
            // 
            resources.ApplyResources(lblEmissionPipesLengthBathroom, "lblEmissionPipesLengthBathroom");
            lblEmissionPipesLengthBathroom.Name = "lblEmissionPipesLengthBathroom";
            helpProvider1.SetShowHelp(lblEmissionPipesLengthBathroom, (bool)resources.GetObject("lblEmissionPipesLengthBathroom.ShowHelp"));
            // 
            // lblEmissionPipesLengthKitchen
            // 
            resources.ApplyResources(lblEmissionPipesLengthKitchen, "lblEmissionPipesLengthKitchen");
            lblEmissionPipesLengthKitchen.Name = "lblEmissionPipesLengthKitchen";
            helpProvider1.SetShowHelp(lblEmissionPipesLengthKitchen, (bool)resources.GetObject("lblEmissionPipesLengthKitchen.ShowHelp"));
            // 
            // lblUtility
            // 
            resources.ApplyResources(lblUtility, "lblUtility");
            doubleBufferedTableLayoutPanel1.SetColumnSpan(lblUtility, 2);
            lblUtility.Name = "lblUtility";
            helpProvider1.SetShowHelp(lblUtility, (bool)resources.GetObject("lblUtility.ShowHelp"));
            // 
            // chkUsedForBathroom
            // 
            doubleBufferedTableLayoutPanel1.SetColumnSpan(chkUsedForBathroom, 2);
            helpProvider1.SetHelpKeyword(chkUsedForBathroom, resources.GetString("chkUsedForBathroom.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkUsedForBathroom, (HelpNavigator)resources.GetObject("chkUsedForBathroom.HelpNavigator"));
            resources.ApplyResources(chkUsedForBathroom, "chkUsedForBathroom");
            chkUsedForBathroom.Name = "chkUsedForBathroom";
            helpProvider1.SetShowHelp(chkUsedForBathroom, (bool)resources.GetObject("chkUsedForBathroom.ShowHelp"));
            // 
            // chkUsedForKitchen
            // 
            doubleBufferedTableLayoutPanel1.SetColumnSpan(chkUsedForKitchen, 2);
            helpProvider1.SetHelpKeyword(chkUsedForKitchen, resources.GetString("chkUsedForKitchen.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkUsedForKitchen, (HelpNavigator)resources.GetObject("chkUsedForKitchen.HelpNavigator"));
            resources.ApplyResources(chkUsedForKitchen, "chkUsedForKitchen");
            chkUsedForKitchen.Name = "chkUsedForKitchen";
            helpProvider1.SetShowHelp(chkUsedForKitchen, (bool)resources.GetObject("chkUsedForKitchen.ShowHelp"));
            // 
            // chkMaxEmissionPipesLengthIsSmallNonResidential
            // 
            doubleBufferedTableLayoutPanel1.SetColumnSpan(chkMaxEmissionPipesLengthIsSmallNonResidential, 3);
            helpProvider1.SetHelpKeyword(chkMaxEmissionPipesLengthIsSmallNonResidential, resources.GetString("chkMaxEmissionPipesLengthIsSmallNonResidential.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkMaxEmissionPipesLengthIsSmallNonResidential, (HelpNavigator)resources.GetObject("chkMaxEmissionPipesLengthIsSmallNonResidential.HelpNavigator"));
            resources.ApplyResources(chkMaxEmissionPipesLengthIsSmallNonResidential, "chkMaxEmissionPipesLengthIsSmallNonResidential");
            chkMaxEmissionPipesLengthIsSmallNonResidential.Name = "chkMaxEmissionPipesLengthIsSmallNonResidential";
            helpProvider1.SetShowHelp(chkMaxEmissionPipesLengthIsSmallNonResidential, (bool)resources.GetObject("chkMaxEmissionPipesLengthIsSmallNonResidential.ShowHelp"));
            // 
            // cmbEmissionPipesInternalDiameter
            // 
            doubleBufferedTableLayoutPanel1.SetColumnSpan(cmbEmissionPipesInternalDiameter, 2);
            cmbEmissionPipesInternalDiameter.DropDownListWidth = -1;
            cmbEmissionPipesInternalDiameter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbEmissionPipesInternalDiameter, resources.GetString("cmbEmissionPipesInternalDiameter.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbEmissionPipesInternalDiameter, (HelpNavigator)resources.GetObject("cmbEmissionPipesInternalDiameter.HelpNavigator"));
            resources.ApplyResources(cmbEmissionPipesInternalDiameter, "cmbEmissionPipesInternalDiameter");
            cmbEmissionPipesInternalDiameter.Name = "cmbEmissionPipesInternalDiameter";
            helpProvider1.SetShowHelp(cmbEmissionPipesInternalDiameter, (bool)resources.GetObject("cmbEmissionPipesInternalDiameter.ShowHelp"));
            // 
            // cmbEmissionEfficiencyMethodResidential
            // 
            doubleBufferedTableLayoutPanel1.SetColumnSpan(cmbEmissionEfficiencyMethodResidential, 2);
            cmbEmissionEfficiencyMethodResidential.DropDownListWidth = -1;
            cmbEmissionEfficiencyMethodResidential.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbEmissionEfficiencyMethodResidential, resources.GetString("cmbEmissionEfficiencyMethodResidential.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbEmissionEfficiencyMethodResidential, (HelpNavigator)resources.GetObject("cmbEmissionEfficiencyMethodResidential.HelpNavigator"));
            resources.ApplyResources(cmbEmissionEfficiencyMethodResidential, "cmbEmissionEfficiencyMethodResidential");
            cmbEmissionEfficiencyMethodResidential.Name = "cmbEmissionEfficiencyMethodResidential";
            helpProvider1.SetShowHelp(cmbEmissionEfficiencyMethodResidential, (bool)resources.GetObject("cmbEmissionEfficiencyMethodResidential.ShowHelp"));
            // 
            // uneEmissionPipesLengthBathroom
            // 
            helpProvider1.SetHelpKeyword(uneEmissionPipesLengthBathroom, resources.GetString("uneEmissionPipesLengthBathroom.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneEmissionPipesLengthBathroom, (HelpNavigator)resources.GetObject("uneEmissionPipesLengthBathroom.HelpNavigator"));
            resources.ApplyResources(uneEmissionPipesLengthBathroom, "uneEmissionPipesLengthBathroom");
            uneEmissionPipesLengthBathroom.MaskInput = "-nnn.nnn";
            uneEmissionPipesLengthBathroom.MinValue = 0;
            uneEmissionPipesLengthBathroom.Name = "uneEmissionPipesLengthBathroom";
            uneEmissionPipesLengthBathroom.NumericType = NumericType.Double;
            uneEmissionPipesLengthBathroom.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneEmissionPipesLengthBathroom, (bool)resources.GetObject("uneEmissionPipesLengthBathroom.ShowHelp"));
            uneEmissionPipesLengthBathroom.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneEmissionPipesLengthKitchen
            // 
            helpProvider1.SetHelpKeyword(uneEmissionPipesLengthKitchen, resources.GetString("uneEmissionPipesLengthKitchen.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneEmissionPipesLengthKitchen, (HelpNavigator)resources.GetObject("uneEmissionPipesLengthKitchen.HelpNavigator"));
            resources.ApplyResources(uneEmissionPipesLengthKitchen, "uneEmissionPipesLengthKitchen");
            uneEmissionPipesLengthKitchen.MaskInput = "-nnn.nnn";
            uneEmissionPipesLengthKitchen.MinValue = 0;
            uneEmissionPipesLengthKitchen.Name = "uneEmissionPipesLengthKitchen";
            uneEmissionPipesLengthKitchen.NumericType = NumericType.Double;
            uneEmissionPipesLengthKitchen.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneEmissionPipesLengthKitchen, (bool)resources.GetObject("uneEmissionPipesLengthKitchen.ShowHelp"));
            uneEmissionPipesLengthKitchen.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // egbDescription
            // 
            egbDescription.Controls.Add(ultraExpandableGroupBoxPanel10);
            egbDescription.ExpandedSize = new System.Drawing.Size(535, 141);
            egbDescription.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            helpProvider1.SetHelpKeyword(egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            helpProvider1.SetHelpNavigator(egbDescription, (HelpNavigator)resources.GetObject("egbDescription.HelpNavigator"));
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
            tblDescription.Controls.Add(lblDistribution, 0, 3);
            tblDescription.Controls.Add(lblName, 0, 0);
            tblDescription.Controls.Add(lblVisualisation, 0, 2);
            tblDescription.Controls.Add(colVisualisation, 1, 2);
            tblDescription.Controls.Add(txtName, 1, 0);
            tblDescription.Controls.Add(lblDescription, 0, 1);
            tblDescription.Controls.Add(txtDescription, 1, 1);
            tblDescription.Controls.Add(lnk2DistributionDhw, 1, 3);
            tblDescription.Name = "tblDescription";
            helpProvider1.SetShowHelp(tblDescription, (bool)resources.GetObject("tblDescription.ShowHelp"));
            // 
            // lblDistribution
            // 
            resources.ApplyResources(lblDistribution, "lblDistribution");
            lblDistribution.Name = "lblDistribution";
            helpProvider1.SetShowHelp(lblDistribution, (bool)resources.GetObject("lblDistribution.ShowHelp"));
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
            // colVisualisation
            // 
            helpProvider1.SetHelpKeyword(colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            helpProvider1.SetHelpNavigator(colVisualisation, (HelpNavigator)resources.GetObject("colVisualisation.HelpNavigator"));
            resources.ApplyResources(colVisualisation, "colVisualisation");
            colVisualisation.Name = "colVisualisation";
            helpProvider1.SetShowHelp(colVisualisation, (bool)resources.GetObject("colVisualisation.ShowHelp"));
            // 
            // txtName
            // 
            helpProvider1.SetHelpKeyword(txtName, resources.GetString("txtName.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtName, (HelpNavigator)resources.GetObject("txtName.HelpNavigator"));
            resources.ApplyResources(txtName, "txtName");
            txtName.Name = "txtName";
            helpProvider1.SetShowHelp(txtName, (bool)resources.GetObject("txtName.ShowHelp"));
            // 
            // lblDescription
            // 
            resources.ApplyResources(lblDescription, "lblDescription");
            lblDescription.Name = "lblDescription";
            helpProvider1.SetShowHelp(lblDescription, (bool)resources.GetObject("lblDescription.ShowHelp"));
            // 
            // txtDescription
            // 
            helpProvider1.SetHelpKeyword(txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtDescription, (HelpNavigator)resources.GetObject("txtDescription.HelpNavigator"));
            resources.ApplyResources(txtDescription, "txtDescription");
            txtDescription.Name = "txtDescription";
            helpProvider1.SetShowHelp(txtDescription, (bool)resources.GetObject("txtDescription.ShowHelp"));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // egbDoucheWTW
            // 
            egbDoucheWTW.Controls.Add(ultraExpandableGroupBoxPanel2);
            egbDoucheWTW.ExpandedSize = new System.Drawing.Size(534, 109);
            egbDoucheWTW.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            helpProvider1.SetHelpKeyword(egbDoucheWTW, resources.GetString("egbDoucheWTW.HelpKeyword"));
            helpProvider1.SetHelpNavigator(egbDoucheWTW, (HelpNavigator)resources.GetObject("egbDoucheWTW.HelpNavigator"));
            resources.ApplyResources(egbDoucheWTW, "egbDoucheWTW");
            egbDoucheWTW.Name = "egbDoucheWTW";
            egbDoucheWTW.ShowFocus = false;
            helpProvider1.SetShowHelp(egbDoucheWTW, (bool)resources.GetObject("egbDoucheWTW.ShowHelp"));
            egbDoucheWTW.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            ultraExpandableGroupBoxPanel2.Controls.Add(doubleBufferedTableLayoutPanel2);
            resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel2, (bool)resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"));
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            resources.ApplyResources(doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
            doubleBufferedTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            doubleBufferedTableLayoutPanel2.Controls.Add(lblConnectionType, 0, 2);
            doubleBufferedTableLayoutPanel2.Controls.Add(cmbConnectionType, 1, 2);
            doubleBufferedTableLayoutPanel2.Controls.Add(chkHasShowerHeatRecovery, 0, 0);
            doubleBufferedTableLayoutPanel2.Controls.Add(chkHasUserDefinedEfficiency, 0, 1);
            doubleBufferedTableLayoutPanel2.Controls.Add(uneUserDefinedEfficiency, 1, 1);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblUserDefinedEfficiency, 2, 1);
            doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            helpProvider1.SetShowHelp(doubleBufferedTableLayoutPanel2, (bool)resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"));
            // 
            // lblConnectionType
            // 
            resources.ApplyResources(lblConnectionType, "lblConnectionType");
            lblConnectionType.Name = "lblConnectionType";
            helpProvider1.SetShowHelp(lblConnectionType, (bool)resources.GetObject("lblConnectionType.ShowHelp"));
            // 
            // cmbConnectionType
            // 
            doubleBufferedTableLayoutPanel2.SetColumnSpan(cmbConnectionType, 2);
            cmbConnectionType.DropDownListWidth = -1;
            cmbConnectionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbConnectionType, resources.GetString("cmbConnectionType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbConnectionType, (HelpNavigator)resources.GetObject("cmbConnectionType.HelpNavigator"));
            resources.ApplyResources(cmbConnectionType, "cmbConnectionType");
            cmbConnectionType.Name = "cmbConnectionType";
            helpProvider1.SetShowHelp(cmbConnectionType, (bool)resources.GetObject("cmbConnectionType.ShowHelp"));
            // 
            // chkHasShowerHeatRecovery
            // 
            resources.ApplyResources(chkHasShowerHeatRecovery, "chkHasShowerHeatRecovery");
            doubleBufferedTableLayoutPanel2.SetColumnSpan(chkHasShowerHeatRecovery, 3);
            helpProvider1.SetHelpKeyword(chkHasShowerHeatRecovery, resources.GetString("chkHasShowerHeatRecovery.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasShowerHeatRecovery, (HelpNavigator)resources.GetObject("chkHasShowerHeatRecovery.HelpNavigator"));
            chkHasShowerHeatRecovery.Name = "chkHasShowerHeatRecovery";
            helpProvider1.SetShowHelp(chkHasShowerHeatRecovery, (bool)resources.GetObject("chkHasShowerHeatRecovery.ShowHelp"));
            // 
            // chkHasUserDefinedEfficiency
            // 
            helpProvider1.SetHelpKeyword(chkHasUserDefinedEfficiency, resources.GetString("chkHasUserDefinedEfficiency.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasUserDefinedEfficiency, (HelpNavigator)resources.GetObject("chkHasUserDefinedEfficiency.HelpNavigator"));
            resources.ApplyResources(chkHasUserDefinedEfficiency, "chkHasUserDefinedEfficiency");
            chkHasUserDefinedEfficiency.Name = "chkHasUserDefinedEfficiency";
            helpProvider1.SetShowHelp(chkHasUserDefinedEfficiency, (bool)resources.GetObject("chkHasUserDefinedEfficiency.ShowHelp"));
            // 
            // uneUserDefinedEfficiency
            // 
            helpProvider1.SetHelpKeyword(uneUserDefinedEfficiency, resources.GetString("uneUserDefinedEfficiency.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneUserDefinedEfficiency, (HelpNavigator)resources.GetObject("uneUserDefinedEfficiency.HelpNavigator"));
            resources.ApplyResources(uneUserDefinedEfficiency, "uneUserDefinedEfficiency");
            uneUserDefinedEfficiency.MaskInput = "n.nnn";
            uneUserDefinedEfficiency.MaxValue = 1;
            uneUserDefinedEfficiency.MinValue = 0;
            uneUserDefinedEfficiency.Name = "uneUserDefinedEfficiency";
            uneUserDefinedEfficiency.NumericType = NumericType.Double;
            uneUserDefinedEfficiency.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneUserDefinedEfficiency, (bool)resources.GetObject("uneUserDefinedEfficiency.ShowHelp"));
            uneUserDefinedEfficiency.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblUserDefinedEfficiency
            // 
            resources.ApplyResources(lblUserDefinedEfficiency, "lblUserDefinedEfficiency");
            lblUserDefinedEfficiency.Name = "lblUserDefinedEfficiency";
            helpProvider1.SetShowHelp(lblUserDefinedEfficiency, (bool)resources.GetObject("lblUserDefinedEfficiency.ShowHelp"));
            // 
            // ultraFlowLayoutManager1
            // 
            ultraFlowLayoutManager1.ContainerControl = this;
            ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            ultraFlowLayoutManager1.WrapItems = false;
            // 
            // lnk2DistributionDhw
            // 
            lnk2DistributionDhw.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2DistributionDhw, resources.GetString("lnk2DistributionDhw.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2DistributionDhw, (HelpNavigator)resources.GetObject("lnk2DistributionDhw.HelpNavigator"));
            resources.ApplyResources(lnk2DistributionDhw, "lnk2DistributionDhw");
            lnk2DistributionDhw.Name = "lnk2DistributionDhw";
            helpProvider1.SetShowHelp(lnk2DistributionDhw, (bool)resources.GetObject("lnk2DistributionDhw.ShowHelp"));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(egbDescription);
            Controls.Add(egbOutTapPipes);
            Controls.Add(egbDoucheWTW);
            Name = "EmissionDhwUserControl";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            Title = "Tapwater";
            ((ISupportInitialize)errorProvider).EndInit();
            ((ISupportInitialize)(egbOutTapPipes)).EndInit();
            egbOutTapPipes.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.PerformLayout();
            doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            doubleBufferedTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(chkUsedForBathroom)).EndInit();
            ((ISupportInitialize)(chkUsedForKitchen)).EndInit();
            ((ISupportInitialize)(chkMaxEmissionPipesLengthIsSmallNonResidential)).EndInit();
            ((ISupportInitialize)(cmbEmissionPipesInternalDiameter)).EndInit();
            ((ISupportInitialize)(cmbEmissionEfficiencyMethodResidential)).EndInit();
            ((ISupportInitialize)(uneEmissionPipesLengthBathroom)).EndInit();
            ((ISupportInitialize)(uneEmissionPipesLengthKitchen)).EndInit();
            ((ISupportInitialize)(egbDescription)).EndInit();
            egbDescription.ResumeLayout(false);
            egbDescription.PerformLayout();
            ultraExpandableGroupBoxPanel10.ResumeLayout(false);
            ultraExpandableGroupBoxPanel10.PerformLayout();
            tblDescription.ResumeLayout(false);
            tblDescription.PerformLayout();
            ((ISupportInitialize)(colVisualisation)).EndInit();
            ((ISupportInitialize)(txtName)).EndInit();
            ((ISupportInitialize)(txtDescription)).EndInit();
            ((ISupportInitialize)(egbDoucheWTW)).EndInit();
            egbDoucheWTW.ResumeLayout(false);
            ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ultraExpandableGroupBoxPanel2.PerformLayout();
            doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            doubleBufferedTableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)(cmbConnectionType)).EndInit();
            ((ISupportInitialize)(chkHasShowerHeatRecovery)).EndInit();
            ((ISupportInitialize)(chkHasUserDefinedEfficiency)).EndInit();
            ((ISupportInitialize)(uneUserDefinedEfficiency)).EndInit();
            ((ISupportInitialize)(ultraFlowLayoutManager1)).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
