using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingRequirementsView;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingRequirementsView
{
    partial class BuildingRequirementsUserControl
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildingRequirementsUserControl));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.egbGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.chkCheckMinimumRequirementsBuildingDecree = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbYearOfBuildingDecreeType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbFacadeType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbBuildingWithoutHoodType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbBuildingWithHoodType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbBuildingShapeType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblFacadeType = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuildingWithoutHoodType = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuildingWithHoodType = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuildingShapeType = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuildType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFloorConstructionMassType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblFloorConstructionMassType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBuildType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbHeatGenerationType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHeatGenerationType = new Infragistics.Win.Misc.UltraLabel();
            this.lblGeneralHouses = new Infragistics.Win.Misc.UltraLabel();
            this.lblGeneralUtility = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasOpenableWindows = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbFacadeDistributionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbTransmissionLossClass = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblFacadeDistributionType = new Infragistics.Win.Misc.UltraLabel();
            this.lblTransmissionLossClass = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatContentBuildingBasedOnFlatRate = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHeatContentBuildingBasedOnFlatRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblThermalMassType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbThermalMassType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblBuildingKind = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBuildingKind = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblMultiStoreyBuildingType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMultiStoreyBuildingType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkMeetsBuildingDecree = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblNumberOfApartments = new Infragistics.Win.Misc.UltraLabel();
            this.lblNumberOfNeighboringApartments = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasHigherDesignIndoorTemperatures = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneNumberOfApartments = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbNumberOfNeighboringApartments = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tableLayoutPanelQv10 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMeasuredQv10Unit = new Infragistics.Win.Misc.UltraLabel();
            this.uneMeasuredQv10 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneSpecificQv10 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSpecificQv10Unit = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanelQv10Type = new System.Windows.Forms.TableLayoutPanel();
            this.lblQv10Type = new Infragistics.Win.Misc.UltraLabel();
            this.cmbQv10Type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblNumberOfApartmentsUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkBoxShape = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkVolumeExceedsThreshold = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSkylights = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkOppositeDoors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblIndustry = new Infragistics.Win.Misc.UltraLabel();
            this.chkIsNotStony = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblResidentialTypeSingleStorey = new Infragistics.Win.Misc.UltraLabel();
            this.cmbResidentialTypeSingleStorey = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbRequirements = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.uneEnergyPerformance = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbEnergyPerformance = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkEnergyPerformance = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbEnergyPerformanceLabel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbHeatConduction = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel3 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbHeatConductionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEquivalentUFloorOnGround = new Infragistics.Win.Misc.UltraLabel();
            this.uneEquivalentUFloorOnGround = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbGroundWaterLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblGroundWaterLevel = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatConductionTemperature = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeatConductionTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHeatConductionTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblEquivalentUFloorOnGroundUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatConduction = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeatConduction = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHeatConductionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel10.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).BeginInit();
            this.egbGeneral.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckMinimumRequirementsBuildingDecree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYearOfBuildingDecreeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFacadeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingWithoutHoodType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingWithHoodType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingShapeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFloorConstructionMassType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatGenerationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasOpenableWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFacadeDistributionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransmissionLossClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatContentBuildingBasedOnFlatRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbThermalMassType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMultiStoreyBuildingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMeetsBuildingDecree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasHigherDesignIndoorTemperatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneNumberOfApartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumberOfNeighboringApartments)).BeginInit();
            this.tableLayoutPanelQv10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneMeasuredQv10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSpecificQv10)).BeginInit();
            this.tableLayoutPanelQv10Type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbQv10Type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVolumeExceedsThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkylights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOppositeDoors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsNotStony)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResidentialTypeSingleStorey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbRequirements)).BeginInit();
            this.egbRequirements.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneEnergyPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnergyPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyPerformanceLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHeatConduction)).BeginInit();
            this.egbHeatConduction.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.doubleBufferedTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatConductionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEquivalentUFloorOnGround)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroundWaterLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatConductionTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatConduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // egbDescription
            // 
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel10);
            this.errorProvider.SetError(this.egbDescription, resources.GetString("egbDescription.Error"));
            this.egbDescription.ExpandedSize = new System.Drawing.Size(644, 110);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbDescription, resources.GetString("egbDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbDescription.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbDescription, ((int)(resources.GetObject("egbDescription.IconPadding"))));
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel10
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
            this.ultraExpandableGroupBoxPanel10.Controls.Add(this.tblDescription);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel10.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel10.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel10, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel10.IconPadding"))));
            this.ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel10, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel10.ShowHelp"))));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.lblVisualisation, 0, 2);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Controls.Add(this.colVisualisation, 1, 2);
            this.errorProvider.SetError(this.tblDescription, resources.GetString("tblDescription.Error"));
            this.helpProvider1.SetHelpKeyword(this.tblDescription, resources.GetString("tblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblDescription, resources.GetString("tblDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.tblDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tblDescription.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tblDescription, ((int)(resources.GetObject("tblDescription.IconPadding"))));
            this.tblDescription.Name = "tblDescription";
            this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.errorProvider.SetError(this.txtDescription, resources.GetString("txtDescription.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtDescription, resources.GetString("txtDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtDescription.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtDescription, ((int)(resources.GetObject("txtDescription.IconPadding"))));
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.errorProvider.SetError(this.lblDescription, resources.GetString("lblDescription.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblDescription, resources.GetString("lblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDescription, resources.GetString("lblDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDescription.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblDescription, ((int)(resources.GetObject("lblDescription.IconPadding"))));
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblName, resources.GetString("lblName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblName, resources.GetString("lblName.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.errorProvider.SetError(this.lblVisualisation, resources.GetString("lblVisualisation.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblVisualisation, resources.GetString("lblVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVisualisation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVisualisation, resources.GetString("lblVisualisation.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblVisualisation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblVisualisation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblVisualisation, ((int)(resources.GetObject("lblVisualisation.IconPadding"))));
            this.lblVisualisation.Name = "lblVisualisation";
            this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.errorProvider.SetError(this.txtName, resources.GetString("txtName.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtName, resources.GetString("txtName.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtName, ((int)(resources.GetObject("txtName.IconPadding"))));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // colVisualisation
            // 
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.errorProvider.SetError(this.colVisualisation, resources.GetString("colVisualisation.Error"));
            this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.colVisualisation, resources.GetString("colVisualisation.HelpString"));
            this.errorProvider.SetIconAlignment(this.colVisualisation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("colVisualisation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.colVisualisation, ((int)(resources.GetObject("colVisualisation.IconPadding"))));
            this.colVisualisation.Name = "colVisualisation";
            this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            // 
            // egbGeneral
            // 
            resources.ApplyResources(this.egbGeneral, "egbGeneral");
            this.egbGeneral.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.errorProvider.SetError(this.egbGeneral, resources.GetString("egbGeneral.Error"));
            this.egbGeneral.ExpandedSize = new System.Drawing.Size(644, 828);
            this.egbGeneral.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbGeneral, resources.GetString("egbGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbGeneral, resources.GetString("egbGeneral.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbGeneral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbGeneral.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbGeneral, ((int)(resources.GetObject("egbGeneral.IconPadding"))));
            this.egbGeneral.Name = "egbGeneral";
            this.helpProvider1.SetShowHelp(this.egbGeneral, ((bool)(resources.GetObject("egbGeneral.ShowHelp"))));
            this.egbGeneral.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.AllowDrop = true;
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.doubleBufferedTableLayoutPanel2);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel1, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel1.IconPadding"))));
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
            this.doubleBufferedTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkCheckMinimumRequirementsBuildingDecree, 1, 1);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbYearOfBuildingDecreeType, 2, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbFacadeType, 2, 6);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbBuildingWithoutHoodType, 2, 4);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbBuildingWithHoodType, 2, 3);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbBuildingShapeType, 2, 2);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblFacadeType, 1, 6);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblBuildingWithoutHoodType, 1, 4);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblBuildingWithHoodType, 1, 3);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblBuildingShapeType, 1, 2);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblBuildType, 1, 18);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbFloorConstructionMassType, 2, 22);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblFloorConstructionMassType, 1, 22);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbBuildType, 2, 18);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbHeatGenerationType, 2, 21);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblHeatGenerationType, 1, 21);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblGeneralHouses, 0, 11);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblGeneralUtility, 0, 19);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkHasOpenableWindows, 1, 20);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbFacadeDistributionType, 2, 14);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbTransmissionLossClass, 2, 13);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblFacadeDistributionType, 1, 14);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblTransmissionLossClass, 1, 13);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblHeatContentBuildingBasedOnFlatRate, 1, 7);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbHeatContentBuildingBasedOnFlatRate, 2, 7);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblThermalMassType, 1, 8);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbThermalMassType, 2, 8);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblBuildingKind, 1, 9);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbBuildingKind, 2, 9);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblMultiStoreyBuildingType, 1, 5);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbMultiStoreyBuildingType, 2, 5);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkMeetsBuildingDecree, 1, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblNumberOfApartments, 1, 15);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblNumberOfNeighboringApartments, 1, 16);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkHasHigherDesignIndoorTemperatures, 1, 17);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneNumberOfApartments, 2, 15);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbNumberOfNeighboringApartments, 2, 16);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.tableLayoutPanelQv10, 2, 10);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.tableLayoutPanelQv10Type, 1, 10);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblNumberOfApartmentsUnit, 3, 15);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkBoxShape, 1, 24);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkVolumeExceedsThreshold, 1, 25);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkSkylights, 1, 26);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkOppositeDoors, 1, 27);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblIndustry, 0, 23);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.chkIsNotStony, 1, 28);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblResidentialTypeSingleStorey, 1, 12);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.cmbResidentialTypeSingleStorey, 2, 12);
            this.errorProvider.SetError(this.doubleBufferedTableLayoutPanel2, resources.GetString("doubleBufferedTableLayoutPanel2.Error"));
            this.helpProvider1.SetHelpKeyword(this.doubleBufferedTableLayoutPanel2, resources.GetString("doubleBufferedTableLayoutPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.doubleBufferedTableLayoutPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("doubleBufferedTableLayoutPanel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.doubleBufferedTableLayoutPanel2, resources.GetString("doubleBufferedTableLayoutPanel2.HelpString"));
            this.errorProvider.SetIconAlignment(this.doubleBufferedTableLayoutPanel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("doubleBufferedTableLayoutPanel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.doubleBufferedTableLayoutPanel2, ((int)(resources.GetObject("doubleBufferedTableLayoutPanel2.IconPadding"))));
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel2, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"))));
            // 
            // chkCheckMinimumRequirementsBuildingDecree
            // 
            resources.ApplyResources(this.chkCheckMinimumRequirementsBuildingDecree, "chkCheckMinimumRequirementsBuildingDecree");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.chkCheckMinimumRequirementsBuildingDecree, 3);
            this.errorProvider.SetError(this.chkCheckMinimumRequirementsBuildingDecree, resources.GetString("chkCheckMinimumRequirementsBuildingDecree.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkCheckMinimumRequirementsBuildingDecree, resources.GetString("chkCheckMinimumRequirementsBuildingDecree.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkCheckMinimumRequirementsBuildingDecree, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkCheckMinimumRequirementsBuildingDecree.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkCheckMinimumRequirementsBuildingDecree, resources.GetString("chkCheckMinimumRequirementsBuildingDecree.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkCheckMinimumRequirementsBuildingDecree, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCheckMinimumRequirementsBuildingDecree.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkCheckMinimumRequirementsBuildingDecree, ((int)(resources.GetObject("chkCheckMinimumRequirementsBuildingDecree.IconPadding"))));
            this.chkCheckMinimumRequirementsBuildingDecree.Name = "chkCheckMinimumRequirementsBuildingDecree";
            this.helpProvider1.SetShowHelp(this.chkCheckMinimumRequirementsBuildingDecree, ((bool)(resources.GetObject("chkCheckMinimumRequirementsBuildingDecree.ShowHelp"))));
            // 
            // cmbYearOfBuildingDecreeType
            // 
            resources.ApplyResources(this.cmbYearOfBuildingDecreeType, "cmbYearOfBuildingDecreeType");
            this.cmbYearOfBuildingDecreeType.DropDownListWidth = -1;
            this.cmbYearOfBuildingDecreeType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbYearOfBuildingDecreeType, resources.GetString("cmbYearOfBuildingDecreeType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbYearOfBuildingDecreeType, resources.GetString("cmbYearOfBuildingDecreeType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbYearOfBuildingDecreeType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbYearOfBuildingDecreeType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbYearOfBuildingDecreeType, resources.GetString("cmbYearOfBuildingDecreeType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbYearOfBuildingDecreeType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbYearOfBuildingDecreeType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbYearOfBuildingDecreeType, ((int)(resources.GetObject("cmbYearOfBuildingDecreeType.IconPadding"))));
            this.cmbYearOfBuildingDecreeType.Name = "cmbYearOfBuildingDecreeType";
            this.helpProvider1.SetShowHelp(this.cmbYearOfBuildingDecreeType, ((bool)(resources.GetObject("cmbYearOfBuildingDecreeType.ShowHelp"))));
            // 
            // cmbFacadeType
            // 
            resources.ApplyResources(this.cmbFacadeType, "cmbFacadeType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbFacadeType, 2);
            this.cmbFacadeType.DropDownListWidth = -1;
            this.cmbFacadeType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbFacadeType, resources.GetString("cmbFacadeType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbFacadeType, resources.GetString("cmbFacadeType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbFacadeType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFacadeType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbFacadeType, resources.GetString("cmbFacadeType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbFacadeType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbFacadeType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbFacadeType, ((int)(resources.GetObject("cmbFacadeType.IconPadding"))));
            this.cmbFacadeType.Name = "cmbFacadeType";
            this.helpProvider1.SetShowHelp(this.cmbFacadeType, ((bool)(resources.GetObject("cmbFacadeType.ShowHelp"))));
            // 
            // cmbBuildingWithoutHoodType
            // 
            resources.ApplyResources(this.cmbBuildingWithoutHoodType, "cmbBuildingWithoutHoodType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbBuildingWithoutHoodType, 2);
            this.cmbBuildingWithoutHoodType.DropDownListWidth = -1;
            this.cmbBuildingWithoutHoodType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbBuildingWithoutHoodType, resources.GetString("cmbBuildingWithoutHoodType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbBuildingWithoutHoodType, resources.GetString("cmbBuildingWithoutHoodType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBuildingWithoutHoodType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBuildingWithoutHoodType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbBuildingWithoutHoodType, resources.GetString("cmbBuildingWithoutHoodType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbBuildingWithoutHoodType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbBuildingWithoutHoodType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbBuildingWithoutHoodType, ((int)(resources.GetObject("cmbBuildingWithoutHoodType.IconPadding"))));
            this.cmbBuildingWithoutHoodType.Name = "cmbBuildingWithoutHoodType";
            this.helpProvider1.SetShowHelp(this.cmbBuildingWithoutHoodType, ((bool)(resources.GetObject("cmbBuildingWithoutHoodType.ShowHelp"))));
            // 
            // cmbBuildingWithHoodType
            // 
            resources.ApplyResources(this.cmbBuildingWithHoodType, "cmbBuildingWithHoodType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbBuildingWithHoodType, 2);
            this.cmbBuildingWithHoodType.DropDownListWidth = -1;
            this.cmbBuildingWithHoodType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbBuildingWithHoodType, resources.GetString("cmbBuildingWithHoodType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbBuildingWithHoodType, resources.GetString("cmbBuildingWithHoodType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBuildingWithHoodType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBuildingWithHoodType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbBuildingWithHoodType, resources.GetString("cmbBuildingWithHoodType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbBuildingWithHoodType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbBuildingWithHoodType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbBuildingWithHoodType, ((int)(resources.GetObject("cmbBuildingWithHoodType.IconPadding"))));
            this.cmbBuildingWithHoodType.Name = "cmbBuildingWithHoodType";
            this.helpProvider1.SetShowHelp(this.cmbBuildingWithHoodType, ((bool)(resources.GetObject("cmbBuildingWithHoodType.ShowHelp"))));
            // 
            // cmbBuildingShapeType
            // 
            resources.ApplyResources(this.cmbBuildingShapeType, "cmbBuildingShapeType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbBuildingShapeType, 2);
            this.cmbBuildingShapeType.DropDownListWidth = -1;
            this.cmbBuildingShapeType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbBuildingShapeType, resources.GetString("cmbBuildingShapeType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbBuildingShapeType, resources.GetString("cmbBuildingShapeType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBuildingShapeType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBuildingShapeType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbBuildingShapeType, resources.GetString("cmbBuildingShapeType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbBuildingShapeType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbBuildingShapeType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbBuildingShapeType, ((int)(resources.GetObject("cmbBuildingShapeType.IconPadding"))));
            this.cmbBuildingShapeType.Name = "cmbBuildingShapeType";
            this.helpProvider1.SetShowHelp(this.cmbBuildingShapeType, ((bool)(resources.GetObject("cmbBuildingShapeType.ShowHelp"))));
            // 
            // lblFacadeType
            // 
            resources.ApplyResources(this.lblFacadeType, "lblFacadeType");
            this.errorProvider.SetError(this.lblFacadeType, resources.GetString("lblFacadeType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblFacadeType, resources.GetString("lblFacadeType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblFacadeType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFacadeType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFacadeType, resources.GetString("lblFacadeType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblFacadeType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFacadeType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblFacadeType, ((int)(resources.GetObject("lblFacadeType.IconPadding"))));
            this.lblFacadeType.Name = "lblFacadeType";
            this.helpProvider1.SetShowHelp(this.lblFacadeType, ((bool)(resources.GetObject("lblFacadeType.ShowHelp"))));
            // 
            // lblBuildingWithoutHoodType
            // 
            resources.ApplyResources(this.lblBuildingWithoutHoodType, "lblBuildingWithoutHoodType");
            this.errorProvider.SetError(this.lblBuildingWithoutHoodType, resources.GetString("lblBuildingWithoutHoodType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingWithoutHoodType, resources.GetString("lblBuildingWithoutHoodType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingWithoutHoodType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblBuildingWithoutHoodType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBuildingWithoutHoodType, resources.GetString("lblBuildingWithoutHoodType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingWithoutHoodType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBuildingWithoutHoodType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBuildingWithoutHoodType, ((int)(resources.GetObject("lblBuildingWithoutHoodType.IconPadding"))));
            this.lblBuildingWithoutHoodType.Name = "lblBuildingWithoutHoodType";
            this.helpProvider1.SetShowHelp(this.lblBuildingWithoutHoodType, ((bool)(resources.GetObject("lblBuildingWithoutHoodType.ShowHelp"))));
            // 
            // lblBuildingWithHoodType
            // 
            resources.ApplyResources(this.lblBuildingWithHoodType, "lblBuildingWithHoodType");
            this.errorProvider.SetError(this.lblBuildingWithHoodType, resources.GetString("lblBuildingWithHoodType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingWithHoodType, resources.GetString("lblBuildingWithHoodType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingWithHoodType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblBuildingWithHoodType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBuildingWithHoodType, resources.GetString("lblBuildingWithHoodType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingWithHoodType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBuildingWithHoodType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBuildingWithHoodType, ((int)(resources.GetObject("lblBuildingWithHoodType.IconPadding"))));
            this.lblBuildingWithHoodType.Name = "lblBuildingWithHoodType";
            this.helpProvider1.SetShowHelp(this.lblBuildingWithHoodType, ((bool)(resources.GetObject("lblBuildingWithHoodType.ShowHelp"))));
            // 
            // lblBuildingShapeType
            // 
            resources.ApplyResources(this.lblBuildingShapeType, "lblBuildingShapeType");
            this.errorProvider.SetError(this.lblBuildingShapeType, resources.GetString("lblBuildingShapeType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingShapeType, resources.GetString("lblBuildingShapeType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingShapeType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblBuildingShapeType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBuildingShapeType, resources.GetString("lblBuildingShapeType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingShapeType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBuildingShapeType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBuildingShapeType, ((int)(resources.GetObject("lblBuildingShapeType.IconPadding"))));
            this.lblBuildingShapeType.Name = "lblBuildingShapeType";
            this.helpProvider1.SetShowHelp(this.lblBuildingShapeType, ((bool)(resources.GetObject("lblBuildingShapeType.ShowHelp"))));
            // 
            // lblBuildType
            // 
            resources.ApplyResources(this.lblBuildType, "lblBuildType");
            this.errorProvider.SetError(this.lblBuildType, resources.GetString("lblBuildType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildType, resources.GetString("lblBuildType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblBuildType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBuildType, resources.GetString("lblBuildType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBuildType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBuildType, ((int)(resources.GetObject("lblBuildType.IconPadding"))));
            this.lblBuildType.Name = "lblBuildType";
            this.helpProvider1.SetShowHelp(this.lblBuildType, ((bool)(resources.GetObject("lblBuildType.ShowHelp"))));
            // 
            // cmbFloorConstructionMassType
            // 
            resources.ApplyResources(this.cmbFloorConstructionMassType, "cmbFloorConstructionMassType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbFloorConstructionMassType, 2);
            this.cmbFloorConstructionMassType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbFloorConstructionMassType, resources.GetString("cmbFloorConstructionMassType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbFloorConstructionMassType, resources.GetString("cmbFloorConstructionMassType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbFloorConstructionMassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFloorConstructionMassType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbFloorConstructionMassType, resources.GetString("cmbFloorConstructionMassType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbFloorConstructionMassType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbFloorConstructionMassType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbFloorConstructionMassType, ((int)(resources.GetObject("cmbFloorConstructionMassType.IconPadding"))));
            this.cmbFloorConstructionMassType.Name = "cmbFloorConstructionMassType";
            this.helpProvider1.SetShowHelp(this.cmbFloorConstructionMassType, ((bool)(resources.GetObject("cmbFloorConstructionMassType.ShowHelp"))));
            // 
            // lblFloorConstructionMassType
            // 
            resources.ApplyResources(this.lblFloorConstructionMassType, "lblFloorConstructionMassType");
            this.errorProvider.SetError(this.lblFloorConstructionMassType, resources.GetString("lblFloorConstructionMassType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblFloorConstructionMassType, resources.GetString("lblFloorConstructionMassType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblFloorConstructionMassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFloorConstructionMassType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFloorConstructionMassType, resources.GetString("lblFloorConstructionMassType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblFloorConstructionMassType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFloorConstructionMassType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblFloorConstructionMassType, ((int)(resources.GetObject("lblFloorConstructionMassType.IconPadding"))));
            this.lblFloorConstructionMassType.Name = "lblFloorConstructionMassType";
            this.helpProvider1.SetShowHelp(this.lblFloorConstructionMassType, ((bool)(resources.GetObject("lblFloorConstructionMassType.ShowHelp"))));
            // 
            // cmbBuildType
            // 
            resources.ApplyResources(this.cmbBuildType, "cmbBuildType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbBuildType, 2);
            this.cmbBuildType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbBuildType, resources.GetString("cmbBuildType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbBuildType, resources.GetString("cmbBuildType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBuildType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBuildType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbBuildType, resources.GetString("cmbBuildType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbBuildType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbBuildType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbBuildType, ((int)(resources.GetObject("cmbBuildType.IconPadding"))));
            this.cmbBuildType.Name = "cmbBuildType";
            this.helpProvider1.SetShowHelp(this.cmbBuildType, ((bool)(resources.GetObject("cmbBuildType.ShowHelp"))));
            // 
            // cmbHeatGenerationType
            // 
            resources.ApplyResources(this.cmbHeatGenerationType, "cmbHeatGenerationType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbHeatGenerationType, 2);
            this.cmbHeatGenerationType.DropDownListWidth = -1;
            this.cmbHeatGenerationType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbHeatGenerationType, resources.GetString("cmbHeatGenerationType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbHeatGenerationType, resources.GetString("cmbHeatGenerationType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatGenerationType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHeatGenerationType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHeatGenerationType, resources.GetString("cmbHeatGenerationType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbHeatGenerationType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbHeatGenerationType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbHeatGenerationType, ((int)(resources.GetObject("cmbHeatGenerationType.IconPadding"))));
            this.cmbHeatGenerationType.Name = "cmbHeatGenerationType";
            this.helpProvider1.SetShowHelp(this.cmbHeatGenerationType, ((bool)(resources.GetObject("cmbHeatGenerationType.ShowHelp"))));
            // 
            // lblHeatGenerationType
            // 
            resources.ApplyResources(this.lblHeatGenerationType, "lblHeatGenerationType");
            this.errorProvider.SetError(this.lblHeatGenerationType, resources.GetString("lblHeatGenerationType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblHeatGenerationType, resources.GetString("lblHeatGenerationType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatGenerationType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatGenerationType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatGenerationType, resources.GetString("lblHeatGenerationType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblHeatGenerationType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeatGenerationType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHeatGenerationType, ((int)(resources.GetObject("lblHeatGenerationType.IconPadding"))));
            this.lblHeatGenerationType.Name = "lblHeatGenerationType";
            this.helpProvider1.SetShowHelp(this.lblHeatGenerationType, ((bool)(resources.GetObject("lblHeatGenerationType.ShowHelp"))));
            // 
            // lblGeneralHouses
            // 
            resources.ApplyResources(this.lblGeneralHouses, "lblGeneralHouses");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.lblGeneralHouses, 3);
            this.errorProvider.SetError(this.lblGeneralHouses, resources.GetString("lblGeneralHouses.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGeneralHouses, resources.GetString("lblGeneralHouses.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGeneralHouses, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGeneralHouses.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblGeneralHouses, resources.GetString("lblGeneralHouses.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGeneralHouses, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblGeneralHouses.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblGeneralHouses, ((int)(resources.GetObject("lblGeneralHouses.IconPadding"))));
            this.lblGeneralHouses.Name = "lblGeneralHouses";
            this.helpProvider1.SetShowHelp(this.lblGeneralHouses, ((bool)(resources.GetObject("lblGeneralHouses.ShowHelp"))));
            // 
            // lblGeneralUtility
            // 
            resources.ApplyResources(this.lblGeneralUtility, "lblGeneralUtility");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.lblGeneralUtility, 3);
            this.errorProvider.SetError(this.lblGeneralUtility, resources.GetString("lblGeneralUtility.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGeneralUtility, resources.GetString("lblGeneralUtility.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGeneralUtility, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGeneralUtility.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblGeneralUtility, resources.GetString("lblGeneralUtility.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGeneralUtility, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblGeneralUtility.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblGeneralUtility, ((int)(resources.GetObject("lblGeneralUtility.IconPadding"))));
            this.lblGeneralUtility.Name = "lblGeneralUtility";
            this.helpProvider1.SetShowHelp(this.lblGeneralUtility, ((bool)(resources.GetObject("lblGeneralUtility.ShowHelp"))));
            // 
            // chkHasOpenableWindows
            // 
            resources.ApplyResources(this.chkHasOpenableWindows, "chkHasOpenableWindows");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.chkHasOpenableWindows, 2);
            this.errorProvider.SetError(this.chkHasOpenableWindows, resources.GetString("chkHasOpenableWindows.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkHasOpenableWindows, resources.GetString("chkHasOpenableWindows.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasOpenableWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasOpenableWindows.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHasOpenableWindows, resources.GetString("chkHasOpenableWindows.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkHasOpenableWindows, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHasOpenableWindows.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkHasOpenableWindows, ((int)(resources.GetObject("chkHasOpenableWindows.IconPadding"))));
            this.chkHasOpenableWindows.Name = "chkHasOpenableWindows";
            this.helpProvider1.SetShowHelp(this.chkHasOpenableWindows, ((bool)(resources.GetObject("chkHasOpenableWindows.ShowHelp"))));
            // 
            // cmbFacadeDistributionType
            // 
            resources.ApplyResources(this.cmbFacadeDistributionType, "cmbFacadeDistributionType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbFacadeDistributionType, 2);
            this.cmbFacadeDistributionType.DropDownListWidth = -1;
            this.cmbFacadeDistributionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbFacadeDistributionType, resources.GetString("cmbFacadeDistributionType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbFacadeDistributionType, resources.GetString("cmbFacadeDistributionType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbFacadeDistributionType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFacadeDistributionType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbFacadeDistributionType, resources.GetString("cmbFacadeDistributionType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbFacadeDistributionType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbFacadeDistributionType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbFacadeDistributionType, ((int)(resources.GetObject("cmbFacadeDistributionType.IconPadding"))));
            this.cmbFacadeDistributionType.Name = "cmbFacadeDistributionType";
            this.helpProvider1.SetShowHelp(this.cmbFacadeDistributionType, ((bool)(resources.GetObject("cmbFacadeDistributionType.ShowHelp"))));
            // 
            // cmbTransmissionLossClass
            // 
            resources.ApplyResources(this.cmbTransmissionLossClass, "cmbTransmissionLossClass");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbTransmissionLossClass, 2);
            this.cmbTransmissionLossClass.DropDownListWidth = -1;
            this.cmbTransmissionLossClass.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbTransmissionLossClass, resources.GetString("cmbTransmissionLossClass.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbTransmissionLossClass, resources.GetString("cmbTransmissionLossClass.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbTransmissionLossClass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTransmissionLossClass.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbTransmissionLossClass, resources.GetString("cmbTransmissionLossClass.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbTransmissionLossClass, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbTransmissionLossClass.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbTransmissionLossClass, ((int)(resources.GetObject("cmbTransmissionLossClass.IconPadding"))));
            this.cmbTransmissionLossClass.Name = "cmbTransmissionLossClass";
            this.helpProvider1.SetShowHelp(this.cmbTransmissionLossClass, ((bool)(resources.GetObject("cmbTransmissionLossClass.ShowHelp"))));
            // 
            // lblFacadeDistributionType
            // 
            resources.ApplyResources(this.lblFacadeDistributionType, "lblFacadeDistributionType");
            this.errorProvider.SetError(this.lblFacadeDistributionType, resources.GetString("lblFacadeDistributionType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblFacadeDistributionType, resources.GetString("lblFacadeDistributionType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblFacadeDistributionType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFacadeDistributionType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFacadeDistributionType, resources.GetString("lblFacadeDistributionType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblFacadeDistributionType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFacadeDistributionType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblFacadeDistributionType, ((int)(resources.GetObject("lblFacadeDistributionType.IconPadding"))));
            this.lblFacadeDistributionType.Name = "lblFacadeDistributionType";
            this.helpProvider1.SetShowHelp(this.lblFacadeDistributionType, ((bool)(resources.GetObject("lblFacadeDistributionType.ShowHelp"))));
            // 
            // lblTransmissionLossClass
            // 
            resources.ApplyResources(this.lblTransmissionLossClass, "lblTransmissionLossClass");
            this.errorProvider.SetError(this.lblTransmissionLossClass, resources.GetString("lblTransmissionLossClass.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblTransmissionLossClass, resources.GetString("lblTransmissionLossClass.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblTransmissionLossClass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTransmissionLossClass.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblTransmissionLossClass, resources.GetString("lblTransmissionLossClass.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblTransmissionLossClass, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTransmissionLossClass.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblTransmissionLossClass, ((int)(resources.GetObject("lblTransmissionLossClass.IconPadding"))));
            this.lblTransmissionLossClass.Name = "lblTransmissionLossClass";
            this.helpProvider1.SetShowHelp(this.lblTransmissionLossClass, ((bool)(resources.GetObject("lblTransmissionLossClass.ShowHelp"))));
            // 
            // lblHeatContentBuildingBasedOnFlatRate
            // 
            resources.ApplyResources(this.lblHeatContentBuildingBasedOnFlatRate, "lblHeatContentBuildingBasedOnFlatRate");
            this.errorProvider.SetError(this.lblHeatContentBuildingBasedOnFlatRate, resources.GetString("lblHeatContentBuildingBasedOnFlatRate.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblHeatContentBuildingBasedOnFlatRate, resources.GetString("lblHeatContentBuildingBasedOnFlatRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatContentBuildingBasedOnFlatRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatContentBuildingBasedOnFlatRate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatContentBuildingBasedOnFlatRate, resources.GetString("lblHeatContentBuildingBasedOnFlatRate.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblHeatContentBuildingBasedOnFlatRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeatContentBuildingBasedOnFlatRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHeatContentBuildingBasedOnFlatRate, ((int)(resources.GetObject("lblHeatContentBuildingBasedOnFlatRate.IconPadding"))));
            this.lblHeatContentBuildingBasedOnFlatRate.Name = "lblHeatContentBuildingBasedOnFlatRate";
            this.helpProvider1.SetShowHelp(this.lblHeatContentBuildingBasedOnFlatRate, ((bool)(resources.GetObject("lblHeatContentBuildingBasedOnFlatRate.ShowHelp"))));
            // 
            // cmbHeatContentBuildingBasedOnFlatRate
            // 
            resources.ApplyResources(this.cmbHeatContentBuildingBasedOnFlatRate, "cmbHeatContentBuildingBasedOnFlatRate");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbHeatContentBuildingBasedOnFlatRate, 2);
            this.cmbHeatContentBuildingBasedOnFlatRate.DropDownListWidth = -1;
            this.cmbHeatContentBuildingBasedOnFlatRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbHeatContentBuildingBasedOnFlatRate, resources.GetString("cmbHeatContentBuildingBasedOnFlatRate.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbHeatContentBuildingBasedOnFlatRate, resources.GetString("cmbHeatContentBuildingBasedOnFlatRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatContentBuildingBasedOnFlatRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHeatContentBuildingBasedOnFlatRate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHeatContentBuildingBasedOnFlatRate, resources.GetString("cmbHeatContentBuildingBasedOnFlatRate.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbHeatContentBuildingBasedOnFlatRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbHeatContentBuildingBasedOnFlatRate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbHeatContentBuildingBasedOnFlatRate, ((int)(resources.GetObject("cmbHeatContentBuildingBasedOnFlatRate.IconPadding"))));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.cmbHeatContentBuildingBasedOnFlatRate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cmbHeatContentBuildingBasedOnFlatRate.Name = "cmbHeatContentBuildingBasedOnFlatRate";
            this.helpProvider1.SetShowHelp(this.cmbHeatContentBuildingBasedOnFlatRate, ((bool)(resources.GetObject("cmbHeatContentBuildingBasedOnFlatRate.ShowHelp"))));
            // 
            // lblThermalMassType
            // 
            resources.ApplyResources(this.lblThermalMassType, "lblThermalMassType");
            this.errorProvider.SetError(this.lblThermalMassType, resources.GetString("lblThermalMassType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblThermalMassType, resources.GetString("lblThermalMassType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblThermalMassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblThermalMassType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblThermalMassType, resources.GetString("lblThermalMassType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblThermalMassType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblThermalMassType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblThermalMassType, ((int)(resources.GetObject("lblThermalMassType.IconPadding"))));
            this.lblThermalMassType.Name = "lblThermalMassType";
            this.helpProvider1.SetShowHelp(this.lblThermalMassType, ((bool)(resources.GetObject("lblThermalMassType.ShowHelp"))));
            // 
            // cmbThermalMassType
            // 
            resources.ApplyResources(this.cmbThermalMassType, "cmbThermalMassType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbThermalMassType, 2);
            this.cmbThermalMassType.DropDownListWidth = -1;
            this.cmbThermalMassType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbThermalMassType, resources.GetString("cmbThermalMassType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbThermalMassType, resources.GetString("cmbThermalMassType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbThermalMassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbThermalMassType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbThermalMassType, resources.GetString("cmbThermalMassType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbThermalMassType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbThermalMassType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbThermalMassType, ((int)(resources.GetObject("cmbThermalMassType.IconPadding"))));
            this.cmbThermalMassType.Name = "cmbThermalMassType";
            this.helpProvider1.SetShowHelp(this.cmbThermalMassType, ((bool)(resources.GetObject("cmbThermalMassType.ShowHelp"))));
            // 
            // lblBuildingKind
            // 
            resources.ApplyResources(this.lblBuildingKind, "lblBuildingKind");
            this.errorProvider.SetError(this.lblBuildingKind, resources.GetString("lblBuildingKind.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingKind, resources.GetString("lblBuildingKind.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingKind, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblBuildingKind.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBuildingKind, resources.GetString("lblBuildingKind.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingKind, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBuildingKind.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBuildingKind, ((int)(resources.GetObject("lblBuildingKind.IconPadding"))));
            this.lblBuildingKind.Name = "lblBuildingKind";
            this.helpProvider1.SetShowHelp(this.lblBuildingKind, ((bool)(resources.GetObject("lblBuildingKind.ShowHelp"))));
            // 
            // cmbBuildingKind
            // 
            resources.ApplyResources(this.cmbBuildingKind, "cmbBuildingKind");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbBuildingKind, 2);
            this.cmbBuildingKind.DropDownListWidth = -1;
            this.cmbBuildingKind.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbBuildingKind, resources.GetString("cmbBuildingKind.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbBuildingKind, resources.GetString("cmbBuildingKind.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBuildingKind, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBuildingKind.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbBuildingKind, resources.GetString("cmbBuildingKind.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbBuildingKind, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbBuildingKind.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbBuildingKind, ((int)(resources.GetObject("cmbBuildingKind.IconPadding"))));
            this.cmbBuildingKind.Name = "cmbBuildingKind";
            this.helpProvider1.SetShowHelp(this.cmbBuildingKind, ((bool)(resources.GetObject("cmbBuildingKind.ShowHelp"))));
            // 
            // lblMultiStoreyBuildingType
            // 
            resources.ApplyResources(this.lblMultiStoreyBuildingType, "lblMultiStoreyBuildingType");
            this.errorProvider.SetError(this.lblMultiStoreyBuildingType, resources.GetString("lblMultiStoreyBuildingType.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblMultiStoreyBuildingType, resources.GetString("lblMultiStoreyBuildingType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblMultiStoreyBuildingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMultiStoreyBuildingType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblMultiStoreyBuildingType, resources.GetString("lblMultiStoreyBuildingType.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblMultiStoreyBuildingType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMultiStoreyBuildingType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMultiStoreyBuildingType, ((int)(resources.GetObject("lblMultiStoreyBuildingType.IconPadding"))));
            this.lblMultiStoreyBuildingType.Name = "lblMultiStoreyBuildingType";
            this.helpProvider1.SetShowHelp(this.lblMultiStoreyBuildingType, ((bool)(resources.GetObject("lblMultiStoreyBuildingType.ShowHelp"))));
            // 
            // cmbMultiStoreyBuildingType
            // 
            resources.ApplyResources(this.cmbMultiStoreyBuildingType, "cmbMultiStoreyBuildingType");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbMultiStoreyBuildingType, 2);
            this.cmbMultiStoreyBuildingType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbMultiStoreyBuildingType, resources.GetString("cmbMultiStoreyBuildingType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbMultiStoreyBuildingType, resources.GetString("cmbMultiStoreyBuildingType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbMultiStoreyBuildingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbMultiStoreyBuildingType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbMultiStoreyBuildingType, resources.GetString("cmbMultiStoreyBuildingType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbMultiStoreyBuildingType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbMultiStoreyBuildingType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbMultiStoreyBuildingType, ((int)(resources.GetObject("cmbMultiStoreyBuildingType.IconPadding"))));
            this.cmbMultiStoreyBuildingType.Name = "cmbMultiStoreyBuildingType";
            this.helpProvider1.SetShowHelp(this.cmbMultiStoreyBuildingType, ((bool)(resources.GetObject("cmbMultiStoreyBuildingType.ShowHelp"))));
            // 
            // chkMeetsBuildingDecree
            // 
            resources.ApplyResources(this.chkMeetsBuildingDecree, "chkMeetsBuildingDecree");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.chkMeetsBuildingDecree, 2);
            this.errorProvider.SetError(this.chkMeetsBuildingDecree, resources.GetString("chkMeetsBuildingDecree.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkMeetsBuildingDecree, resources.GetString("chkMeetsBuildingDecree.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkMeetsBuildingDecree, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkMeetsBuildingDecree.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkMeetsBuildingDecree, resources.GetString("chkMeetsBuildingDecree.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkMeetsBuildingDecree, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkMeetsBuildingDecree.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkMeetsBuildingDecree, ((int)(resources.GetObject("chkMeetsBuildingDecree.IconPadding"))));
            this.chkMeetsBuildingDecree.Name = "chkMeetsBuildingDecree";
            this.helpProvider1.SetShowHelp(this.chkMeetsBuildingDecree, ((bool)(resources.GetObject("chkMeetsBuildingDecree.ShowHelp"))));
            // 
            // lblNumberOfApartments
            // 
            resources.ApplyResources(this.lblNumberOfApartments, "lblNumberOfApartments");
            this.errorProvider.SetError(this.lblNumberOfApartments, resources.GetString("lblNumberOfApartments.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblNumberOfApartments, resources.GetString("lblNumberOfApartments.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNumberOfApartments, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNumberOfApartments.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNumberOfApartments, resources.GetString("lblNumberOfApartments.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblNumberOfApartments, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNumberOfApartments.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblNumberOfApartments, ((int)(resources.GetObject("lblNumberOfApartments.IconPadding"))));
            this.lblNumberOfApartments.Name = "lblNumberOfApartments";
            this.helpProvider1.SetShowHelp(this.lblNumberOfApartments, ((bool)(resources.GetObject("lblNumberOfApartments.ShowHelp"))));
            // 
            // lblNumberOfNeighboringApartments
            // 
            resources.ApplyResources(this.lblNumberOfNeighboringApartments, "lblNumberOfNeighboringApartments");
            this.errorProvider.SetError(this.lblNumberOfNeighboringApartments, resources.GetString("lblNumberOfNeighboringApartments.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblNumberOfNeighboringApartments, resources.GetString("lblNumberOfNeighboringApartments.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNumberOfNeighboringApartments, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNumberOfNeighboringApartments.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNumberOfNeighboringApartments, resources.GetString("lblNumberOfNeighboringApartments.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblNumberOfNeighboringApartments, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNumberOfNeighboringApartments.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblNumberOfNeighboringApartments, ((int)(resources.GetObject("lblNumberOfNeighboringApartments.IconPadding"))));
            this.lblNumberOfNeighboringApartments.Name = "lblNumberOfNeighboringApartments";
            this.helpProvider1.SetShowHelp(this.lblNumberOfNeighboringApartments, ((bool)(resources.GetObject("lblNumberOfNeighboringApartments.ShowHelp"))));
            // 
            // chkHasHigherDesignIndoorTemperatures
            // 
            resources.ApplyResources(this.chkHasHigherDesignIndoorTemperatures, "chkHasHigherDesignIndoorTemperatures");
            this.errorProvider.SetError(this.chkHasHigherDesignIndoorTemperatures, resources.GetString("chkHasHigherDesignIndoorTemperatures.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkHasHigherDesignIndoorTemperatures, resources.GetString("chkHasHigherDesignIndoorTemperatures.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasHigherDesignIndoorTemperatures, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasHigherDesignIndoorTemperatures.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHasHigherDesignIndoorTemperatures, resources.GetString("chkHasHigherDesignIndoorTemperatures.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkHasHigherDesignIndoorTemperatures, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHasHigherDesignIndoorTemperatures.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkHasHigherDesignIndoorTemperatures, ((int)(resources.GetObject("chkHasHigherDesignIndoorTemperatures.IconPadding"))));
            this.chkHasHigherDesignIndoorTemperatures.Name = "chkHasHigherDesignIndoorTemperatures";
            this.helpProvider1.SetShowHelp(this.chkHasHigherDesignIndoorTemperatures, ((bool)(resources.GetObject("chkHasHigherDesignIndoorTemperatures.ShowHelp"))));
            // 
            // uneNumberOfApartments
            // 
            resources.ApplyResources(this.uneNumberOfApartments, "uneNumberOfApartments");
            this.errorProvider.SetError(this.uneNumberOfApartments, resources.GetString("uneNumberOfApartments.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneNumberOfApartments, resources.GetString("uneNumberOfApartments.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneNumberOfApartments, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneNumberOfApartments.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneNumberOfApartments, resources.GetString("uneNumberOfApartments.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneNumberOfApartments, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("uneNumberOfApartments.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.uneNumberOfApartments, ((int)(resources.GetObject("uneNumberOfApartments.IconPadding"))));
            this.uneNumberOfApartments.MaskInput = "nnnnnn";
            this.uneNumberOfApartments.MaxValue = 999999;
            this.uneNumberOfApartments.MinValue = 0;
            this.uneNumberOfApartments.Name = "uneNumberOfApartments";
            this.uneNumberOfApartments.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneNumberOfApartments, ((bool)(resources.GetObject("uneNumberOfApartments.ShowHelp"))));
            this.uneNumberOfApartments.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbNumberOfNeighboringApartments
            // 
            resources.ApplyResources(this.cmbNumberOfNeighboringApartments, "cmbNumberOfNeighboringApartments");
            this.cmbNumberOfNeighboringApartments.DropDownListWidth = -1;
            this.cmbNumberOfNeighboringApartments.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbNumberOfNeighboringApartments, resources.GetString("cmbNumberOfNeighboringApartments.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbNumberOfNeighboringApartments, resources.GetString("cmbNumberOfNeighboringApartments.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbNumberOfNeighboringApartments, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbNumberOfNeighboringApartments.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbNumberOfNeighboringApartments, resources.GetString("cmbNumberOfNeighboringApartments.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbNumberOfNeighboringApartments, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbNumberOfNeighboringApartments.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbNumberOfNeighboringApartments, ((int)(resources.GetObject("cmbNumberOfNeighboringApartments.IconPadding"))));
            this.cmbNumberOfNeighboringApartments.Name = "cmbNumberOfNeighboringApartments";
            this.helpProvider1.SetShowHelp(this.cmbNumberOfNeighboringApartments, ((bool)(resources.GetObject("cmbNumberOfNeighboringApartments.ShowHelp"))));
            // 
            // tableLayoutPanelQv10
            // 
            resources.ApplyResources(this.tableLayoutPanelQv10, "tableLayoutPanelQv10");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.tableLayoutPanelQv10, 2);
            this.tableLayoutPanelQv10.Controls.Add(this.lblMeasuredQv10Unit, 1, 0);
            this.tableLayoutPanelQv10.Controls.Add(this.uneMeasuredQv10, 0, 0);
            this.tableLayoutPanelQv10.Controls.Add(this.uneSpecificQv10, 0, 1);
            this.tableLayoutPanelQv10.Controls.Add(this.lblSpecificQv10Unit, 1, 1);
            this.errorProvider.SetError(this.tableLayoutPanelQv10, resources.GetString("tableLayoutPanelQv10.Error"));
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanelQv10, resources.GetString("tableLayoutPanelQv10.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanelQv10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelQv10.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanelQv10, resources.GetString("tableLayoutPanelQv10.HelpString"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanelQv10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanelQv10.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanelQv10, ((int)(resources.GetObject("tableLayoutPanelQv10.IconPadding"))));
            this.tableLayoutPanelQv10.Name = "tableLayoutPanelQv10";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelQv10, ((bool)(resources.GetObject("tableLayoutPanelQv10.ShowHelp"))));
            // 
            // lblMeasuredQv10Unit
            // 
            resources.ApplyResources(this.lblMeasuredQv10Unit, "lblMeasuredQv10Unit");
            this.errorProvider.SetError(this.lblMeasuredQv10Unit, resources.GetString("lblMeasuredQv10Unit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblMeasuredQv10Unit, resources.GetString("lblMeasuredQv10Unit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblMeasuredQv10Unit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMeasuredQv10Unit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblMeasuredQv10Unit, resources.GetString("lblMeasuredQv10Unit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblMeasuredQv10Unit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMeasuredQv10Unit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMeasuredQv10Unit, ((int)(resources.GetObject("lblMeasuredQv10Unit.IconPadding"))));
            this.lblMeasuredQv10Unit.Name = "lblMeasuredQv10Unit";
            this.helpProvider1.SetShowHelp(this.lblMeasuredQv10Unit, ((bool)(resources.GetObject("lblMeasuredQv10Unit.ShowHelp"))));
            // 
            // uneMeasuredQv10
            // 
            resources.ApplyResources(this.uneMeasuredQv10, "uneMeasuredQv10");
            this.errorProvider.SetError(this.uneMeasuredQv10, resources.GetString("uneMeasuredQv10.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneMeasuredQv10, resources.GetString("uneMeasuredQv10.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneMeasuredQv10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMeasuredQv10.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneMeasuredQv10, resources.GetString("uneMeasuredQv10.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneMeasuredQv10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("uneMeasuredQv10.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.uneMeasuredQv10, ((int)(resources.GetObject("uneMeasuredQv10.IconPadding"))));
            this.uneMeasuredQv10.MaskInput = "nnnnnn.n";
            this.uneMeasuredQv10.MaxValue = 999999.9D;
            this.uneMeasuredQv10.MinValue = 0;
            this.uneMeasuredQv10.Name = "uneMeasuredQv10";
            this.uneMeasuredQv10.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMeasuredQv10.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneMeasuredQv10, ((bool)(resources.GetObject("uneMeasuredQv10.ShowHelp"))));
            this.uneMeasuredQv10.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneSpecificQv10
            // 
            resources.ApplyResources(this.uneSpecificQv10, "uneSpecificQv10");
            this.errorProvider.SetError(this.uneSpecificQv10, resources.GetString("uneSpecificQv10.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneSpecificQv10, resources.GetString("uneSpecificQv10.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSpecificQv10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSpecificQv10.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneSpecificQv10, resources.GetString("uneSpecificQv10.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneSpecificQv10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("uneSpecificQv10.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.uneSpecificQv10, ((int)(resources.GetObject("uneSpecificQv10.IconPadding"))));
            this.uneSpecificQv10.MaskInput = "n.nnnn";
            this.uneSpecificQv10.MaxValue = 9.9999D;
            this.uneSpecificQv10.MinValue = 0;
            this.uneSpecificQv10.Name = "uneSpecificQv10";
            this.uneSpecificQv10.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSpecificQv10.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSpecificQv10, ((bool)(resources.GetObject("uneSpecificQv10.ShowHelp"))));
            this.uneSpecificQv10.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSpecificQv10Unit
            // 
            resources.ApplyResources(this.lblSpecificQv10Unit, "lblSpecificQv10Unit");
            this.errorProvider.SetError(this.lblSpecificQv10Unit, resources.GetString("lblSpecificQv10Unit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblSpecificQv10Unit, resources.GetString("lblSpecificQv10Unit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSpecificQv10Unit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSpecificQv10Unit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSpecificQv10Unit, resources.GetString("lblSpecificQv10Unit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblSpecificQv10Unit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSpecificQv10Unit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblSpecificQv10Unit, ((int)(resources.GetObject("lblSpecificQv10Unit.IconPadding"))));
            this.lblSpecificQv10Unit.Name = "lblSpecificQv10Unit";
            this.helpProvider1.SetShowHelp(this.lblSpecificQv10Unit, ((bool)(resources.GetObject("lblSpecificQv10Unit.ShowHelp"))));
            // 
            // tableLayoutPanelQv10Type
            // 
            resources.ApplyResources(this.tableLayoutPanelQv10Type, "tableLayoutPanelQv10Type");
            this.tableLayoutPanelQv10Type.Controls.Add(this.lblQv10Type, 0, 0);
            this.tableLayoutPanelQv10Type.Controls.Add(this.cmbQv10Type, 1, 0);
            this.errorProvider.SetError(this.tableLayoutPanelQv10Type, resources.GetString("tableLayoutPanelQv10Type.Error"));
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanelQv10Type, resources.GetString("tableLayoutPanelQv10Type.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanelQv10Type, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelQv10Type.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanelQv10Type, resources.GetString("tableLayoutPanelQv10Type.HelpString"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanelQv10Type, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanelQv10Type.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanelQv10Type, ((int)(resources.GetObject("tableLayoutPanelQv10Type.IconPadding"))));
            this.tableLayoutPanelQv10Type.Name = "tableLayoutPanelQv10Type";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelQv10Type, ((bool)(resources.GetObject("tableLayoutPanelQv10Type.ShowHelp"))));
            // 
            // lblQv10Type
            // 
            resources.ApplyResources(this.lblQv10Type, "lblQv10Type");
            this.errorProvider.SetError(this.lblQv10Type, resources.GetString("lblQv10Type.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblQv10Type, resources.GetString("lblQv10Type.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblQv10Type, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblQv10Type.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblQv10Type, resources.GetString("lblQv10Type.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblQv10Type, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblQv10Type.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblQv10Type, ((int)(resources.GetObject("lblQv10Type.IconPadding"))));
            this.lblQv10Type.Name = "lblQv10Type";
            this.helpProvider1.SetShowHelp(this.lblQv10Type, ((bool)(resources.GetObject("lblQv10Type.ShowHelp"))));
            // 
            // cmbQv10Type
            // 
            resources.ApplyResources(this.cmbQv10Type, "cmbQv10Type");
            this.cmbQv10Type.DropDownListWidth = -1;
            this.cmbQv10Type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbQv10Type, resources.GetString("cmbQv10Type.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbQv10Type, resources.GetString("cmbQv10Type.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbQv10Type, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbQv10Type.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbQv10Type, resources.GetString("cmbQv10Type.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbQv10Type, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbQv10Type.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbQv10Type, ((int)(resources.GetObject("cmbQv10Type.IconPadding"))));
            this.cmbQv10Type.Name = "cmbQv10Type";
            this.helpProvider1.SetShowHelp(this.cmbQv10Type, ((bool)(resources.GetObject("cmbQv10Type.ShowHelp"))));
            // 
            // lblNumberOfApartmentsUnit
            // 
            resources.ApplyResources(this.lblNumberOfApartmentsUnit, "lblNumberOfApartmentsUnit");
            this.errorProvider.SetError(this.lblNumberOfApartmentsUnit, resources.GetString("lblNumberOfApartmentsUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblNumberOfApartmentsUnit, resources.GetString("lblNumberOfApartmentsUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNumberOfApartmentsUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNumberOfApartmentsUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNumberOfApartmentsUnit, resources.GetString("lblNumberOfApartmentsUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblNumberOfApartmentsUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNumberOfApartmentsUnit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblNumberOfApartmentsUnit, ((int)(resources.GetObject("lblNumberOfApartmentsUnit.IconPadding"))));
            this.lblNumberOfApartmentsUnit.Name = "lblNumberOfApartmentsUnit";
            this.helpProvider1.SetShowHelp(this.lblNumberOfApartmentsUnit, ((bool)(resources.GetObject("lblNumberOfApartmentsUnit.ShowHelp"))));
            // 
            // chkBoxShape
            // 
            resources.ApplyResources(this.chkBoxShape, "chkBoxShape");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.chkBoxShape, 2);
            this.errorProvider.SetError(this.chkBoxShape, resources.GetString("chkBoxShape.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkBoxShape, resources.GetString("chkBoxShape.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkBoxShape, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBoxShape.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkBoxShape, resources.GetString("chkBoxShape.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkBoxShape, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkBoxShape.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkBoxShape, ((int)(resources.GetObject("chkBoxShape.IconPadding"))));
            this.chkBoxShape.Name = "chkBoxShape";
            this.helpProvider1.SetShowHelp(this.chkBoxShape, ((bool)(resources.GetObject("chkBoxShape.ShowHelp"))));
            // 
            // chkVolumeExceedsThreshold
            // 
            resources.ApplyResources(this.chkVolumeExceedsThreshold, "chkVolumeExceedsThreshold");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.chkVolumeExceedsThreshold, 2);
            this.errorProvider.SetError(this.chkVolumeExceedsThreshold, resources.GetString("chkVolumeExceedsThreshold.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkVolumeExceedsThreshold, resources.GetString("chkVolumeExceedsThreshold.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkVolumeExceedsThreshold, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkVolumeExceedsThreshold.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkVolumeExceedsThreshold, resources.GetString("chkVolumeExceedsThreshold.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkVolumeExceedsThreshold, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkVolumeExceedsThreshold.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkVolumeExceedsThreshold, ((int)(resources.GetObject("chkVolumeExceedsThreshold.IconPadding"))));
            this.chkVolumeExceedsThreshold.Name = "chkVolumeExceedsThreshold";
            this.helpProvider1.SetShowHelp(this.chkVolumeExceedsThreshold, ((bool)(resources.GetObject("chkVolumeExceedsThreshold.ShowHelp"))));
            // 
            // chkSkylights
            // 
            resources.ApplyResources(this.chkSkylights, "chkSkylights");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.chkSkylights, 2);
            this.errorProvider.SetError(this.chkSkylights, resources.GetString("chkSkylights.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkSkylights, resources.GetString("chkSkylights.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkSkylights, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSkylights.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkSkylights, resources.GetString("chkSkylights.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkSkylights, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSkylights.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkSkylights, ((int)(resources.GetObject("chkSkylights.IconPadding"))));
            this.chkSkylights.Name = "chkSkylights";
            this.helpProvider1.SetShowHelp(this.chkSkylights, ((bool)(resources.GetObject("chkSkylights.ShowHelp"))));
            // 
            // chkOppositeDoors
            // 
            resources.ApplyResources(this.chkOppositeDoors, "chkOppositeDoors");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.chkOppositeDoors, 2);
            this.errorProvider.SetError(this.chkOppositeDoors, resources.GetString("chkOppositeDoors.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkOppositeDoors, resources.GetString("chkOppositeDoors.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkOppositeDoors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkOppositeDoors.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkOppositeDoors, resources.GetString("chkOppositeDoors.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkOppositeDoors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkOppositeDoors.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkOppositeDoors, ((int)(resources.GetObject("chkOppositeDoors.IconPadding"))));
            this.chkOppositeDoors.Name = "chkOppositeDoors";
            this.helpProvider1.SetShowHelp(this.chkOppositeDoors, ((bool)(resources.GetObject("chkOppositeDoors.ShowHelp"))));
            // 
            // lblIndustry
            // 
            resources.ApplyResources(this.lblIndustry, "lblIndustry");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.lblIndustry, 3);
            this.errorProvider.SetError(this.lblIndustry, resources.GetString("lblIndustry.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblIndustry, resources.GetString("lblIndustry.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblIndustry, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblIndustry.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblIndustry, resources.GetString("lblIndustry.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblIndustry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblIndustry.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblIndustry, ((int)(resources.GetObject("lblIndustry.IconPadding"))));
            this.lblIndustry.Name = "lblIndustry";
            this.helpProvider1.SetShowHelp(this.lblIndustry, ((bool)(resources.GetObject("lblIndustry.ShowHelp"))));
            // 
            // chkIsNotStony
            // 
            resources.ApplyResources(this.chkIsNotStony, "chkIsNotStony");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.chkIsNotStony, 2);
            this.errorProvider.SetError(this.chkIsNotStony, resources.GetString("chkIsNotStony.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkIsNotStony, resources.GetString("chkIsNotStony.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkIsNotStony, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkIsNotStony.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkIsNotStony, resources.GetString("chkIsNotStony.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkIsNotStony, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkIsNotStony.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkIsNotStony, ((int)(resources.GetObject("chkIsNotStony.IconPadding"))));
            this.chkIsNotStony.Name = "chkIsNotStony";
            this.helpProvider1.SetShowHelp(this.chkIsNotStony, ((bool)(resources.GetObject("chkIsNotStony.ShowHelp"))));
            // 
            // lblResidentialTypeSingleStorey
            // 
            resources.ApplyResources(this.lblResidentialTypeSingleStorey, "lblResidentialTypeSingleStorey");
            this.errorProvider.SetError(this.lblResidentialTypeSingleStorey, resources.GetString("lblResidentialTypeSingleStorey.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblResidentialTypeSingleStorey, resources.GetString("lblResidentialTypeSingleStorey.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblResidentialTypeSingleStorey, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblResidentialTypeSingleStorey.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblResidentialTypeSingleStorey, resources.GetString("lblResidentialTypeSingleStorey.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblResidentialTypeSingleStorey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblResidentialTypeSingleStorey.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblResidentialTypeSingleStorey, ((int)(resources.GetObject("lblResidentialTypeSingleStorey.IconPadding"))));
            this.lblResidentialTypeSingleStorey.Name = "lblResidentialTypeSingleStorey";
            this.helpProvider1.SetShowHelp(this.lblResidentialTypeSingleStorey, ((bool)(resources.GetObject("lblResidentialTypeSingleStorey.ShowHelp"))));
            // 
            // cmbResidentialTypeSingleStorey
            // 
            resources.ApplyResources(this.cmbResidentialTypeSingleStorey, "cmbResidentialTypeSingleStorey");
            this.doubleBufferedTableLayoutPanel2.SetColumnSpan(this.cmbResidentialTypeSingleStorey, 2);
            this.cmbResidentialTypeSingleStorey.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbResidentialTypeSingleStorey, resources.GetString("cmbResidentialTypeSingleStorey.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbResidentialTypeSingleStorey, resources.GetString("cmbResidentialTypeSingleStorey.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbResidentialTypeSingleStorey, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbResidentialTypeSingleStorey.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbResidentialTypeSingleStorey, resources.GetString("cmbResidentialTypeSingleStorey.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbResidentialTypeSingleStorey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbResidentialTypeSingleStorey.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbResidentialTypeSingleStorey, ((int)(resources.GetObject("cmbResidentialTypeSingleStorey.IconPadding"))));
            this.cmbResidentialTypeSingleStorey.Name = "cmbResidentialTypeSingleStorey";
            this.helpProvider1.SetShowHelp(this.cmbResidentialTypeSingleStorey, ((bool)(resources.GetObject("cmbResidentialTypeSingleStorey.ShowHelp"))));
            // 
            // egbRequirements
            // 
            resources.ApplyResources(this.egbRequirements, "egbRequirements");
            this.egbRequirements.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.errorProvider.SetError(this.egbRequirements, resources.GetString("egbRequirements.Error"));
            this.egbRequirements.ExpandedSize = new System.Drawing.Size(644, 58);
            this.egbRequirements.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbRequirements, resources.GetString("egbRequirements.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbRequirements, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbRequirements.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbRequirements, resources.GetString("egbRequirements.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbRequirements, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbRequirements.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbRequirements, ((int)(resources.GetObject("egbRequirements.IconPadding"))));
            this.egbRequirements.Name = "egbRequirements";
            this.helpProvider1.SetShowHelp(this.egbRequirements, ((bool)(resources.GetObject("egbRequirements.ShowHelp"))));
            this.egbRequirements.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel2, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel2.IconPadding"))));
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
            this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneEnergyPerformance, 4, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbEnergyPerformance, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.chkEnergyPerformance, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbEnergyPerformanceLabel, 3, 0);
            this.errorProvider.SetError(this.doubleBufferedTableLayoutPanel1, resources.GetString("doubleBufferedTableLayoutPanel1.Error"));
            this.helpProvider1.SetHelpKeyword(this.doubleBufferedTableLayoutPanel1, resources.GetString("doubleBufferedTableLayoutPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.doubleBufferedTableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("doubleBufferedTableLayoutPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.doubleBufferedTableLayoutPanel1, resources.GetString("doubleBufferedTableLayoutPanel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.doubleBufferedTableLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("doubleBufferedTableLayoutPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.doubleBufferedTableLayoutPanel1, ((int)(resources.GetObject("doubleBufferedTableLayoutPanel1.IconPadding"))));
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"))));
            // 
            // uneEnergyPerformance
            // 
            resources.ApplyResources(this.uneEnergyPerformance, "uneEnergyPerformance");
            this.errorProvider.SetError(this.uneEnergyPerformance, resources.GetString("uneEnergyPerformance.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneEnergyPerformance, resources.GetString("uneEnergyPerformance.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneEnergyPerformance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnergyPerformance.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneEnergyPerformance, resources.GetString("uneEnergyPerformance.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneEnergyPerformance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("uneEnergyPerformance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.uneEnergyPerformance, ((int)(resources.GetObject("uneEnergyPerformance.IconPadding"))));
            this.uneEnergyPerformance.MaskInput = "-nnn.nn";
            this.uneEnergyPerformance.Name = "uneEnergyPerformance";
            this.uneEnergyPerformance.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnergyPerformance.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnergyPerformance, ((bool)(resources.GetObject("uneEnergyPerformance.ShowHelp"))));
            this.uneEnergyPerformance.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbEnergyPerformance
            // 
            resources.ApplyResources(this.cmbEnergyPerformance, "cmbEnergyPerformance");
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.cmbEnergyPerformance, 2);
            this.cmbEnergyPerformance.DropDownListWidth = -1;
            this.cmbEnergyPerformance.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbEnergyPerformance, resources.GetString("cmbEnergyPerformance.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbEnergyPerformance, resources.GetString("cmbEnergyPerformance.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEnergyPerformance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEnergyPerformance.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbEnergyPerformance, resources.GetString("cmbEnergyPerformance.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbEnergyPerformance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbEnergyPerformance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbEnergyPerformance, ((int)(resources.GetObject("cmbEnergyPerformance.IconPadding"))));
            this.cmbEnergyPerformance.Name = "cmbEnergyPerformance";
            this.helpProvider1.SetShowHelp(this.cmbEnergyPerformance, ((bool)(resources.GetObject("cmbEnergyPerformance.ShowHelp"))));
            // 
            // chkEnergyPerformance
            // 
            resources.ApplyResources(this.chkEnergyPerformance, "chkEnergyPerformance");
            this.errorProvider.SetError(this.chkEnergyPerformance, resources.GetString("chkEnergyPerformance.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkEnergyPerformance, resources.GetString("chkEnergyPerformance.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkEnergyPerformance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkEnergyPerformance.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkEnergyPerformance, resources.GetString("chkEnergyPerformance.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkEnergyPerformance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkEnergyPerformance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkEnergyPerformance, ((int)(resources.GetObject("chkEnergyPerformance.IconPadding"))));
            this.chkEnergyPerformance.Name = "chkEnergyPerformance";
            this.helpProvider1.SetShowHelp(this.chkEnergyPerformance, ((bool)(resources.GetObject("chkEnergyPerformance.ShowHelp"))));
            // 
            // cmbEnergyPerformanceLabel
            // 
            resources.ApplyResources(this.cmbEnergyPerformanceLabel, "cmbEnergyPerformanceLabel");
            this.cmbEnergyPerformanceLabel.DropDownListWidth = -1;
            this.cmbEnergyPerformanceLabel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbEnergyPerformanceLabel, resources.GetString("cmbEnergyPerformanceLabel.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbEnergyPerformanceLabel, resources.GetString("cmbEnergyPerformanceLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEnergyPerformanceLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEnergyPerformanceLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbEnergyPerformanceLabel, resources.GetString("cmbEnergyPerformanceLabel.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbEnergyPerformanceLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbEnergyPerformanceLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbEnergyPerformanceLabel, ((int)(resources.GetObject("cmbEnergyPerformanceLabel.IconPadding"))));
            this.cmbEnergyPerformanceLabel.Name = "cmbEnergyPerformanceLabel";
            this.helpProvider1.SetShowHelp(this.cmbEnergyPerformanceLabel, ((bool)(resources.GetObject("cmbEnergyPerformanceLabel.ShowHelp"))));
            // 
            // egbHeatConduction
            // 
            resources.ApplyResources(this.egbHeatConduction, "egbHeatConduction");
            this.egbHeatConduction.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.errorProvider.SetError(this.egbHeatConduction, resources.GetString("egbHeatConduction.Error"));
            this.egbHeatConduction.ExpandedSize = new System.Drawing.Size(644, 136);
            this.egbHeatConduction.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbHeatConduction, resources.GetString("egbHeatConduction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbHeatConduction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbHeatConduction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbHeatConduction, resources.GetString("egbHeatConduction.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbHeatConduction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("egbHeatConduction.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.egbHeatConduction, ((int)(resources.GetObject("egbHeatConduction.IconPadding"))));
            this.egbHeatConduction.Name = "egbHeatConduction";
            this.helpProvider1.SetShowHelp(this.egbHeatConduction, ((bool)(resources.GetObject("egbHeatConduction.ShowHelp"))));
            this.egbHeatConduction.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.doubleBufferedTableLayoutPanel3);
            this.errorProvider.SetError(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraExpandableGroupBoxPanel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraExpandableGroupBoxPanel3, ((int)(resources.GetObject("ultraExpandableGroupBoxPanel3.IconPadding"))));
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel3
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel3, "doubleBufferedTableLayoutPanel3");
            this.doubleBufferedTableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.cmbHeatConductionType, 2, 0);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblEquivalentUFloorOnGround, 0, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneEquivalentUFloorOnGround, 2, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.cmbGroundWaterLevel, 2, 3);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblGroundWaterLevel, 0, 3);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblHeatConductionTemperature, 0, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneHeatConductionTemperature, 2, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblHeatConductionTemperatureUnit, 3, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblEquivalentUFloorOnGroundUnit, 3, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblHeatConduction, 0, 0);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneHeatConduction, 4, 0);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblHeatConductionUnit, 5, 0);
            this.errorProvider.SetError(this.doubleBufferedTableLayoutPanel3, resources.GetString("doubleBufferedTableLayoutPanel3.Error"));
            this.helpProvider1.SetHelpKeyword(this.doubleBufferedTableLayoutPanel3, resources.GetString("doubleBufferedTableLayoutPanel3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.doubleBufferedTableLayoutPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("doubleBufferedTableLayoutPanel3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.doubleBufferedTableLayoutPanel3, resources.GetString("doubleBufferedTableLayoutPanel3.HelpString"));
            this.errorProvider.SetIconAlignment(this.doubleBufferedTableLayoutPanel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("doubleBufferedTableLayoutPanel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.doubleBufferedTableLayoutPanel3, ((int)(resources.GetObject("doubleBufferedTableLayoutPanel3.IconPadding"))));
            this.doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel3, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel3.ShowHelp"))));
            // 
            // cmbHeatConductionType
            // 
            resources.ApplyResources(this.cmbHeatConductionType, "cmbHeatConductionType");
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.cmbHeatConductionType, 2);
            this.cmbHeatConductionType.DropDownListWidth = -1;
            this.cmbHeatConductionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbHeatConductionType, resources.GetString("cmbHeatConductionType.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbHeatConductionType, resources.GetString("cmbHeatConductionType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatConductionType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHeatConductionType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHeatConductionType, resources.GetString("cmbHeatConductionType.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbHeatConductionType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbHeatConductionType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbHeatConductionType, ((int)(resources.GetObject("cmbHeatConductionType.IconPadding"))));
            this.cmbHeatConductionType.Name = "cmbHeatConductionType";
            this.helpProvider1.SetShowHelp(this.cmbHeatConductionType, ((bool)(resources.GetObject("cmbHeatConductionType.ShowHelp"))));
            // 
            // lblEquivalentUFloorOnGround
            // 
            resources.ApplyResources(this.lblEquivalentUFloorOnGround, "lblEquivalentUFloorOnGround");
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.lblEquivalentUFloorOnGround, 2);
            this.errorProvider.SetError(this.lblEquivalentUFloorOnGround, resources.GetString("lblEquivalentUFloorOnGround.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblEquivalentUFloorOnGround, resources.GetString("lblEquivalentUFloorOnGround.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEquivalentUFloorOnGround, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEquivalentUFloorOnGround.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEquivalentUFloorOnGround, resources.GetString("lblEquivalentUFloorOnGround.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblEquivalentUFloorOnGround, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEquivalentUFloorOnGround.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblEquivalentUFloorOnGround, ((int)(resources.GetObject("lblEquivalentUFloorOnGround.IconPadding"))));
            this.lblEquivalentUFloorOnGround.Name = "lblEquivalentUFloorOnGround";
            this.helpProvider1.SetShowHelp(this.lblEquivalentUFloorOnGround, ((bool)(resources.GetObject("lblEquivalentUFloorOnGround.ShowHelp"))));
            // 
            // uneEquivalentUFloorOnGround
            // 
            resources.ApplyResources(this.uneEquivalentUFloorOnGround, "uneEquivalentUFloorOnGround");
            this.errorProvider.SetError(this.uneEquivalentUFloorOnGround, resources.GetString("uneEquivalentUFloorOnGround.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneEquivalentUFloorOnGround, resources.GetString("uneEquivalentUFloorOnGround.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneEquivalentUFloorOnGround, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEquivalentUFloorOnGround.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneEquivalentUFloorOnGround, resources.GetString("uneEquivalentUFloorOnGround.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneEquivalentUFloorOnGround, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("uneEquivalentUFloorOnGround.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.uneEquivalentUFloorOnGround, ((int)(resources.GetObject("uneEquivalentUFloorOnGround.IconPadding"))));
            this.uneEquivalentUFloorOnGround.MaskInput = "n.nn";
            this.uneEquivalentUFloorOnGround.MaxValue = 9.99D;
            this.uneEquivalentUFloorOnGround.MinValue = 0;
            this.uneEquivalentUFloorOnGround.Name = "uneEquivalentUFloorOnGround";
            this.uneEquivalentUFloorOnGround.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEquivalentUFloorOnGround.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEquivalentUFloorOnGround, ((bool)(resources.GetObject("uneEquivalentUFloorOnGround.ShowHelp"))));
            this.uneEquivalentUFloorOnGround.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbGroundWaterLevel
            // 
            resources.ApplyResources(this.cmbGroundWaterLevel, "cmbGroundWaterLevel");
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.cmbGroundWaterLevel, 2);
            this.cmbGroundWaterLevel.DropDownListWidth = -1;
            this.cmbGroundWaterLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbGroundWaterLevel, resources.GetString("cmbGroundWaterLevel.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbGroundWaterLevel, resources.GetString("cmbGroundWaterLevel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbGroundWaterLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbGroundWaterLevel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbGroundWaterLevel, resources.GetString("cmbGroundWaterLevel.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbGroundWaterLevel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbGroundWaterLevel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbGroundWaterLevel, ((int)(resources.GetObject("cmbGroundWaterLevel.IconPadding"))));
            this.cmbGroundWaterLevel.Name = "cmbGroundWaterLevel";
            this.helpProvider1.SetShowHelp(this.cmbGroundWaterLevel, ((bool)(resources.GetObject("cmbGroundWaterLevel.ShowHelp"))));
            // 
            // lblGroundWaterLevel
            // 
            resources.ApplyResources(this.lblGroundWaterLevel, "lblGroundWaterLevel");
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.lblGroundWaterLevel, 2);
            this.errorProvider.SetError(this.lblGroundWaterLevel, resources.GetString("lblGroundWaterLevel.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGroundWaterLevel, resources.GetString("lblGroundWaterLevel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGroundWaterLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGroundWaterLevel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblGroundWaterLevel, resources.GetString("lblGroundWaterLevel.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGroundWaterLevel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblGroundWaterLevel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblGroundWaterLevel, ((int)(resources.GetObject("lblGroundWaterLevel.IconPadding"))));
            this.lblGroundWaterLevel.Name = "lblGroundWaterLevel";
            this.helpProvider1.SetShowHelp(this.lblGroundWaterLevel, ((bool)(resources.GetObject("lblGroundWaterLevel.ShowHelp"))));
            // 
            // lblHeatConductionTemperature
            // 
            resources.ApplyResources(this.lblHeatConductionTemperature, "lblHeatConductionTemperature");
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.lblHeatConductionTemperature, 2);
            this.errorProvider.SetError(this.lblHeatConductionTemperature, resources.GetString("lblHeatConductionTemperature.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblHeatConductionTemperature, resources.GetString("lblHeatConductionTemperature.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatConductionTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatConductionTemperature.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatConductionTemperature, resources.GetString("lblHeatConductionTemperature.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblHeatConductionTemperature, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeatConductionTemperature.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHeatConductionTemperature, ((int)(resources.GetObject("lblHeatConductionTemperature.IconPadding"))));
            this.lblHeatConductionTemperature.Name = "lblHeatConductionTemperature";
            this.helpProvider1.SetShowHelp(this.lblHeatConductionTemperature, ((bool)(resources.GetObject("lblHeatConductionTemperature.ShowHelp"))));
            // 
            // uneHeatConductionTemperature
            // 
            resources.ApplyResources(this.uneHeatConductionTemperature, "uneHeatConductionTemperature");
            this.errorProvider.SetError(this.uneHeatConductionTemperature, resources.GetString("uneHeatConductionTemperature.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneHeatConductionTemperature, resources.GetString("uneHeatConductionTemperature.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeatConductionTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeatConductionTemperature.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneHeatConductionTemperature, resources.GetString("uneHeatConductionTemperature.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneHeatConductionTemperature, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("uneHeatConductionTemperature.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.uneHeatConductionTemperature, ((int)(resources.GetObject("uneHeatConductionTemperature.IconPadding"))));
            this.uneHeatConductionTemperature.MaskInput = "-nn.n";
            this.uneHeatConductionTemperature.MaxValue = 99.9D;
            this.uneHeatConductionTemperature.MinValue = -99.9D;
            this.uneHeatConductionTemperature.Name = "uneHeatConductionTemperature";
            this.uneHeatConductionTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatConductionTemperature.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeatConductionTemperature, ((bool)(resources.GetObject("uneHeatConductionTemperature.ShowHelp"))));
            this.uneHeatConductionTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHeatConductionTemperatureUnit
            // 
            resources.ApplyResources(this.lblHeatConductionTemperatureUnit, "lblHeatConductionTemperatureUnit");
            this.errorProvider.SetError(this.lblHeatConductionTemperatureUnit, resources.GetString("lblHeatConductionTemperatureUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblHeatConductionTemperatureUnit, resources.GetString("lblHeatConductionTemperatureUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatConductionTemperatureUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatConductionTemperatureUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatConductionTemperatureUnit, resources.GetString("lblHeatConductionTemperatureUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblHeatConductionTemperatureUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeatConductionTemperatureUnit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHeatConductionTemperatureUnit, ((int)(resources.GetObject("lblHeatConductionTemperatureUnit.IconPadding"))));
            this.lblHeatConductionTemperatureUnit.Name = "lblHeatConductionTemperatureUnit";
            this.helpProvider1.SetShowHelp(this.lblHeatConductionTemperatureUnit, ((bool)(resources.GetObject("lblHeatConductionTemperatureUnit.ShowHelp"))));
            // 
            // lblEquivalentUFloorOnGroundUnit
            // 
            resources.ApplyResources(this.lblEquivalentUFloorOnGroundUnit, "lblEquivalentUFloorOnGroundUnit");
            this.errorProvider.SetError(this.lblEquivalentUFloorOnGroundUnit, resources.GetString("lblEquivalentUFloorOnGroundUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblEquivalentUFloorOnGroundUnit, resources.GetString("lblEquivalentUFloorOnGroundUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEquivalentUFloorOnGroundUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEquivalentUFloorOnGroundUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEquivalentUFloorOnGroundUnit, resources.GetString("lblEquivalentUFloorOnGroundUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblEquivalentUFloorOnGroundUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEquivalentUFloorOnGroundUnit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblEquivalentUFloorOnGroundUnit, ((int)(resources.GetObject("lblEquivalentUFloorOnGroundUnit.IconPadding"))));
            this.lblEquivalentUFloorOnGroundUnit.Name = "lblEquivalentUFloorOnGroundUnit";
            this.helpProvider1.SetShowHelp(this.lblEquivalentUFloorOnGroundUnit, ((bool)(resources.GetObject("lblEquivalentUFloorOnGroundUnit.ShowHelp"))));
            // 
            // lblHeatConduction
            // 
            resources.ApplyResources(this.lblHeatConduction, "lblHeatConduction");
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.lblHeatConduction, 2);
            this.errorProvider.SetError(this.lblHeatConduction, resources.GetString("lblHeatConduction.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblHeatConduction, resources.GetString("lblHeatConduction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatConduction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatConduction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatConduction, resources.GetString("lblHeatConduction.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblHeatConduction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeatConduction.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHeatConduction, ((int)(resources.GetObject("lblHeatConduction.IconPadding"))));
            this.lblHeatConduction.Name = "lblHeatConduction";
            this.helpProvider1.SetShowHelp(this.lblHeatConduction, ((bool)(resources.GetObject("lblHeatConduction.ShowHelp"))));
            // 
            // uneHeatConduction
            // 
            resources.ApplyResources(this.uneHeatConduction, "uneHeatConduction");
            this.errorProvider.SetError(this.uneHeatConduction, resources.GetString("uneHeatConduction.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneHeatConduction, resources.GetString("uneHeatConduction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeatConduction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeatConduction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneHeatConduction, resources.GetString("uneHeatConduction.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneHeatConduction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("uneHeatConduction.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.uneHeatConduction, ((int)(resources.GetObject("uneHeatConduction.IconPadding"))));
            this.uneHeatConduction.MaskInput = "nnn.nnn";
            this.uneHeatConduction.MaxValue = 400;
            this.uneHeatConduction.MinValue = 0;
            this.uneHeatConduction.Name = "uneHeatConduction";
            this.uneHeatConduction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatConduction.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeatConduction, ((bool)(resources.GetObject("uneHeatConduction.ShowHelp"))));
            this.uneHeatConduction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHeatConductionUnit
            // 
            resources.ApplyResources(this.lblHeatConductionUnit, "lblHeatConductionUnit");
            this.errorProvider.SetError(this.lblHeatConductionUnit, resources.GetString("lblHeatConductionUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblHeatConductionUnit, resources.GetString("lblHeatConductionUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatConductionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatConductionUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatConductionUnit, resources.GetString("lblHeatConductionUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblHeatConductionUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeatConductionUnit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHeatConductionUnit, ((int)(resources.GetObject("lblHeatConductionUnit.IconPadding"))));
            this.lblHeatConductionUnit.Name = "lblHeatConductionUnit";
            this.helpProvider1.SetShowHelp(this.lblHeatConductionUnit, ((bool)(resources.GetObject("lblHeatConductionUnit.ShowHelp"))));
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this;
            this.ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.WrapItems = false;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.egbDescription);
            this.Controls.Add(this.egbGeneral);
            this.Controls.Add(this.egbRequirements);
            this.Controls.Add(this.egbHeatConduction);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "BuildingRequirementsUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Title = BuildingRequirementsViewResources.BuildingRequirementsUserControl_BuildingRequirements;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.ultraExpandableGroupBoxPanel10.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel10.PerformLayout();
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).EndInit();
            this.egbGeneral.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckMinimumRequirementsBuildingDecree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYearOfBuildingDecreeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFacadeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingWithoutHoodType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingWithHoodType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingShapeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFloorConstructionMassType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatGenerationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasOpenableWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFacadeDistributionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransmissionLossClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatContentBuildingBasedOnFlatRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbThermalMassType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMultiStoreyBuildingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMeetsBuildingDecree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasHigherDesignIndoorTemperatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneNumberOfApartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumberOfNeighboringApartments)).EndInit();
            this.tableLayoutPanelQv10.ResumeLayout(false);
            this.tableLayoutPanelQv10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneMeasuredQv10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSpecificQv10)).EndInit();
            this.tableLayoutPanelQv10Type.ResumeLayout(false);
            this.tableLayoutPanelQv10Type.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbQv10Type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVolumeExceedsThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkylights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOppositeDoors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsNotStony)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResidentialTypeSingleStorey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbRequirements)).EndInit();
            this.egbRequirements.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneEnergyPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnergyPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyPerformanceLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHeatConduction)).EndInit();
            this.egbHeatConduction.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.doubleBufferedTableLayoutPanel3.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatConductionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEquivalentUFloorOnGround)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroundWaterLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatConductionTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatConduction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
