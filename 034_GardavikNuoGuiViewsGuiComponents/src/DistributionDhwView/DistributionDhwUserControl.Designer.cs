using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView
{
    public partial class DistributionDhwUserControl
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributionDhwUserControl));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.tblDistributionDhwData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.egbPipeProperties = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpPipeProperties = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblPipeProperties = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblEfficiencyBasedOnFlatRate = new Infragistics.Win.Misc.UltraLabel();
            this.cmbEfficiencyBasedOnFlatRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblInsulationThickness = new Infragistics.Win.Misc.UltraLabel();
            this.chkDetailedInsulationDataIsAvailable = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbInsulationThickness = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pnlDistributionDhwPipesGridList = new Infragistics.Win.Misc.UltraPanel();
            this.egbCirculationSystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpCirculationSystem = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblCirculationSystem = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.chkHasUserDefinedPower = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblPumpPressureUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCirculationOperationalPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.uneCirculationOperationalPeriod = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneUserDefinedPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.unePumpPressure = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblPumpPressure = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasCirculationLine = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCirculationIsAlwaysOperational = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblCirculationOperationalPeriodUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblUserDefinedPowerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbDistributionDhwDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpDistributionDhwDescription = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDistributionDhwDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblGeneration = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.lnk2Generation = new Link2ViewUserControl();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblDistributionDhwData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbPipeProperties)).BeginInit();
            this.egbPipeProperties.SuspendLayout();
            this.egbpPipeProperties.SuspendLayout();
            this.tblPipeProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEfficiencyBasedOnFlatRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetailedInsulationDataIsAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInsulationThickness)).BeginInit();
            this.pnlDistributionDhwPipesGridList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbCirculationSystem)).BeginInit();
            this.egbCirculationSystem.SuspendLayout();
            this.egbpCirculationSystem.SuspendLayout();
            this.tblCirculationSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCirculationOperationalPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePumpPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasCirculationLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCirculationIsAlwaysOperational)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDistributionDhwDescription)).BeginInit();
            this.egbDistributionDhwDescription.SuspendLayout();
            this.egbpDistributionDhwDescription.SuspendLayout();
            this.tblDistributionDhwDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            this.SuspendLayout();
            // 
            // tblDistributionDhwData
            // 
            resources.ApplyResources(this.tblDistributionDhwData, "tblDistributionDhwData");
            this.tblDistributionDhwData.BackColor = System.Drawing.Color.Transparent;
            this.tblDistributionDhwData.Controls.Add(this.egbPipeProperties, 0, 2);
            this.tblDistributionDhwData.Controls.Add(this.egbCirculationSystem, 0, 1);
            this.tblDistributionDhwData.Controls.Add(this.egbDistributionDhwDescription, 0, 0);
            this.tblDistributionDhwData.Name = "tblDistributionDhwData";
            this.helpProvider1.SetShowHelp(this.tblDistributionDhwData, ((bool)(resources.GetObject("tblDistributionDhwData.ShowHelp"))));
            // 
            // egbPipeProperties
            // 
            this.egbPipeProperties.Controls.Add(this.egbpPipeProperties);
            this.egbPipeProperties.ExpandedSize = new System.Drawing.Size(508, 267);
            this.egbPipeProperties.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbPipeProperties, resources.GetString("egbPipeProperties.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbPipeProperties, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbPipeProperties.HelpNavigator"))));
            resources.ApplyResources(this.egbPipeProperties, "egbPipeProperties");
            this.egbPipeProperties.Name = "egbPipeProperties";
            this.egbPipeProperties.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbPipeProperties, ((bool)(resources.GetObject("egbPipeProperties.ShowHelp"))));
            this.egbPipeProperties.TabStop = false;
            // 
            // egbpPipeProperties
            // 
            resources.ApplyResources(this.egbpPipeProperties, "egbpPipeProperties");
            this.egbpPipeProperties.Controls.Add(this.tblPipeProperties);
            this.egbpPipeProperties.Name = "egbpPipeProperties";
            this.helpProvider1.SetShowHelp(this.egbpPipeProperties, ((bool)(resources.GetObject("egbpPipeProperties.ShowHelp"))));
            // 
            // tblPipeProperties
            // 
            resources.ApplyResources(this.tblPipeProperties, "tblPipeProperties");
            this.tblPipeProperties.BackColor = System.Drawing.Color.Transparent;
            this.tblPipeProperties.Controls.Add(this.lblEfficiencyBasedOnFlatRate, 0, 0);
            this.tblPipeProperties.Controls.Add(this.cmbEfficiencyBasedOnFlatRate, 1, 0);
            this.tblPipeProperties.Controls.Add(this.lblInsulationThickness, 0, 2);
            this.tblPipeProperties.Controls.Add(this.chkDetailedInsulationDataIsAvailable, 0, 1);
            this.tblPipeProperties.Controls.Add(this.cmbInsulationThickness, 1, 2);
            this.tblPipeProperties.Controls.Add(this.pnlDistributionDhwPipesGridList, 0, 3);
            this.tblPipeProperties.Name = "tblPipeProperties";
            this.helpProvider1.SetShowHelp(this.tblPipeProperties, ((bool)(resources.GetObject("tblPipeProperties.ShowHelp"))));
            // 
            // lblEfficiencyBasedOnFlatRate
            // 
            resources.ApplyResources(this.lblEfficiencyBasedOnFlatRate, "lblEfficiencyBasedOnFlatRate");
            this.lblEfficiencyBasedOnFlatRate.Name = "lblEfficiencyBasedOnFlatRate";
            this.helpProvider1.SetShowHelp(this.lblEfficiencyBasedOnFlatRate, ((bool)(resources.GetObject("lblEfficiencyBasedOnFlatRate.ShowHelp"))));
            // 
            // cmbEfficiencyBasedOnFlatRate
            // 
            this.cmbEfficiencyBasedOnFlatRate.DropDownListWidth = -1;
            this.cmbEfficiencyBasedOnFlatRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbEfficiencyBasedOnFlatRate, resources.GetString("cmbEfficiencyBasedOnFlatRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEfficiencyBasedOnFlatRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEfficiencyBasedOnFlatRate.HelpNavigator"))));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.cmbEfficiencyBasedOnFlatRate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this.cmbEfficiencyBasedOnFlatRate, "cmbEfficiencyBasedOnFlatRate");
            this.cmbEfficiencyBasedOnFlatRate.Name = "cmbEfficiencyBasedOnFlatRate";
            this.helpProvider1.SetShowHelp(this.cmbEfficiencyBasedOnFlatRate, ((bool)(resources.GetObject("cmbEfficiencyBasedOnFlatRate.ShowHelp"))));
            // 
            // lblInsulationThickness
            // 
            resources.ApplyResources(this.lblInsulationThickness, "lblInsulationThickness");
            this.lblInsulationThickness.Name = "lblInsulationThickness";
            this.helpProvider1.SetShowHelp(this.lblInsulationThickness, ((bool)(resources.GetObject("lblInsulationThickness.ShowHelp"))));
            // 
            // chkDetailedInsulationDataIsAvailable
            // 
            resources.ApplyResources(this.chkDetailedInsulationDataIsAvailable, "chkDetailedInsulationDataIsAvailable");
            this.tblPipeProperties.SetColumnSpan(this.chkDetailedInsulationDataIsAvailable, 2);
            this.helpProvider1.SetHelpKeyword(this.chkDetailedInsulationDataIsAvailable, resources.GetString("chkDetailedInsulationDataIsAvailable.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkDetailedInsulationDataIsAvailable, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDetailedInsulationDataIsAvailable.HelpNavigator"))));
            this.chkDetailedInsulationDataIsAvailable.Name = "chkDetailedInsulationDataIsAvailable";
            this.helpProvider1.SetShowHelp(this.chkDetailedInsulationDataIsAvailable, ((bool)(resources.GetObject("chkDetailedInsulationDataIsAvailable.ShowHelp"))));
            // 
            // cmbInsulationThickness
            // 
            this.cmbInsulationThickness.DropDownListWidth = -1;
            this.cmbInsulationThickness.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbInsulationThickness, resources.GetString("cmbInsulationThickness.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbInsulationThickness, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInsulationThickness.HelpNavigator"))));
            resources.ApplyResources(this.cmbInsulationThickness, "cmbInsulationThickness");
            this.cmbInsulationThickness.Name = "cmbInsulationThickness";
            this.helpProvider1.SetShowHelp(this.cmbInsulationThickness, ((bool)(resources.GetObject("cmbInsulationThickness.ShowHelp"))));
            // 
            // pnlDistributionDhwPipesGridList
            // 
            this.helpProvider1.SetShowHelp(this.pnlDistributionDhwPipesGridList.ClientArea, ((bool)(resources.GetObject("pnlDistributionDhwPipesGridList.ClientArea.ShowHelp"))));
            this.tblPipeProperties.SetColumnSpan(this.pnlDistributionDhwPipesGridList, 2);
            resources.ApplyResources(this.pnlDistributionDhwPipesGridList, "pnlDistributionDhwPipesGridList");
            this.pnlDistributionDhwPipesGridList.Name = "pnlDistributionDhwPipesGridList";
            this.helpProvider1.SetShowHelp(this.pnlDistributionDhwPipesGridList, ((bool)(resources.GetObject("pnlDistributionDhwPipesGridList.ShowHelp"))));
            // 
            // egbCirculationSystem
            // 
            this.egbCirculationSystem.Controls.Add(this.egbpCirculationSystem);
            this.egbCirculationSystem.ExpandedSize = new System.Drawing.Size(508, 157);
            this.egbCirculationSystem.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbCirculationSystem, resources.GetString("egbCirculationSystem.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbCirculationSystem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbCirculationSystem.HelpNavigator"))));
            resources.ApplyResources(this.egbCirculationSystem, "egbCirculationSystem");
            this.egbCirculationSystem.Name = "egbCirculationSystem";
            this.egbCirculationSystem.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbCirculationSystem, ((bool)(resources.GetObject("egbCirculationSystem.ShowHelp"))));
            this.egbCirculationSystem.TabStop = false;
            // 
            // egbpCirculationSystem
            // 
            resources.ApplyResources(this.egbpCirculationSystem, "egbpCirculationSystem");
            this.egbpCirculationSystem.Controls.Add(this.tblCirculationSystem);
            this.egbpCirculationSystem.Name = "egbpCirculationSystem";
            this.helpProvider1.SetShowHelp(this.egbpCirculationSystem, ((bool)(resources.GetObject("egbpCirculationSystem.ShowHelp"))));
            // 
            // tblCirculationSystem
            // 
            resources.ApplyResources(this.tblCirculationSystem, "tblCirculationSystem");
            this.tblCirculationSystem.BackColor = System.Drawing.Color.Transparent;
            this.tblCirculationSystem.Controls.Add(this.chkHasUserDefinedPower, 0, 3);
            this.tblCirculationSystem.Controls.Add(this.lblPumpPressureUnit, 3, 4);
            this.tblCirculationSystem.Controls.Add(this.lblCirculationOperationalPeriod, 0, 2);
            this.tblCirculationSystem.Controls.Add(this.uneCirculationOperationalPeriod, 1, 2);
            this.tblCirculationSystem.Controls.Add(this.uneUserDefinedPower, 1, 3);
            this.tblCirculationSystem.Controls.Add(this.unePumpPressure, 1, 4);
            this.tblCirculationSystem.Controls.Add(this.lblPumpPressure, 0, 4);
            this.tblCirculationSystem.Controls.Add(this.chkHasCirculationLine, 0, 0);
            this.tblCirculationSystem.Controls.Add(this.chkCirculationIsAlwaysOperational, 0, 1);
            this.tblCirculationSystem.Controls.Add(this.lblCirculationOperationalPeriodUnit, 2, 2);
            this.tblCirculationSystem.Controls.Add(this.lblUserDefinedPowerUnit, 2, 3);
            this.tblCirculationSystem.Name = "tblCirculationSystem";
            this.helpProvider1.SetShowHelp(this.tblCirculationSystem, ((bool)(resources.GetObject("tblCirculationSystem.ShowHelp"))));
            // 
            // chkHasUserDefinedPower
            // 
            resources.ApplyResources(this.chkHasUserDefinedPower, "chkHasUserDefinedPower");
            this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedPower, resources.GetString("chkHasUserDefinedPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedPower.HelpNavigator"))));
            this.chkHasUserDefinedPower.Name = "chkHasUserDefinedPower";
            this.helpProvider1.SetShowHelp(this.chkHasUserDefinedPower, ((bool)(resources.GetObject("chkHasUserDefinedPower.ShowHelp"))));
            // 
            // lblPumpPressureUnit
            // 
            resources.ApplyResources(this.lblPumpPressureUnit, "lblPumpPressureUnit");
            this.lblPumpPressureUnit.Name = "lblPumpPressureUnit";
            this.helpProvider1.SetShowHelp(this.lblPumpPressureUnit, ((bool)(resources.GetObject("lblPumpPressureUnit.ShowHelp"))));
            // 
            // lblCirculationOperationalPeriod
            // 
            resources.ApplyResources(this.lblCirculationOperationalPeriod, "lblCirculationOperationalPeriod");
            this.lblCirculationOperationalPeriod.Name = "lblCirculationOperationalPeriod";
            this.helpProvider1.SetShowHelp(this.lblCirculationOperationalPeriod, ((bool)(resources.GetObject("lblCirculationOperationalPeriod.ShowHelp"))));
            // 
            // uneCirculationOperationalPeriod
            // 
            this.helpProvider1.SetHelpKeyword(this.uneCirculationOperationalPeriod, resources.GetString("uneCirculationOperationalPeriod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCirculationOperationalPeriod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCirculationOperationalPeriod.HelpNavigator"))));
            resources.ApplyResources(this.uneCirculationOperationalPeriod, "uneCirculationOperationalPeriod");
            this.uneCirculationOperationalPeriod.MaskInput = "nnn";
            this.uneCirculationOperationalPeriod.MaxValue = 100;
            this.uneCirculationOperationalPeriod.MinValue = 0;
            this.uneCirculationOperationalPeriod.Name = "uneCirculationOperationalPeriod";
            this.uneCirculationOperationalPeriod.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCirculationOperationalPeriod.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCirculationOperationalPeriod, ((bool)(resources.GetObject("uneCirculationOperationalPeriod.ShowHelp"))));
            this.uneCirculationOperationalPeriod.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // uneUserDefinedPower
            // 
            this.helpProvider1.SetHelpKeyword(this.uneUserDefinedPower, resources.GetString("uneUserDefinedPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneUserDefinedPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedPower.HelpNavigator"))));
            resources.ApplyResources(this.uneUserDefinedPower, "uneUserDefinedPower");
            this.uneUserDefinedPower.MaskInput = "nnnnn.n";
            this.uneUserDefinedPower.MaxValue = 99999.9;
            this.uneUserDefinedPower.MinValue = 0;
            this.uneUserDefinedPower.Name = "uneUserDefinedPower";
            this.uneUserDefinedPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneUserDefinedPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneUserDefinedPower, ((bool)(resources.GetObject("uneUserDefinedPower.ShowHelp"))));
            this.uneUserDefinedPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // unePumpPressure
            // 
            this.helpProvider1.SetHelpKeyword(this.unePumpPressure, resources.GetString("unePumpPressure.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.unePumpPressure, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePumpPressure.HelpNavigator"))));
            resources.ApplyResources(this.unePumpPressure, "unePumpPressure");
            this.unePumpPressure.MaskInput = "nnnnn.n";
            this.unePumpPressure.MaxValue = 99999.9;
            this.unePumpPressure.MinValue = 0;
            this.unePumpPressure.Name = "unePumpPressure";
            this.unePumpPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unePumpPressure.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.unePumpPressure, ((bool)(resources.GetObject("unePumpPressure.ShowHelp"))));
            this.unePumpPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // lblPumpPressure
            // 
            resources.ApplyResources(this.lblPumpPressure, "lblPumpPressure");
            this.lblPumpPressure.Name = "lblPumpPressure";
            this.helpProvider1.SetShowHelp(this.lblPumpPressure, ((bool)(resources.GetObject("lblPumpPressure.ShowHelp"))));
            // 
            // chkHasCirculationLine
            // 
            resources.ApplyResources(this.chkHasCirculationLine, "chkHasCirculationLine");
            this.tblCirculationSystem.SetColumnSpan(this.chkHasCirculationLine, 3);
            this.helpProvider1.SetHelpKeyword(this.chkHasCirculationLine, resources.GetString("chkHasCirculationLine.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasCirculationLine, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasCirculationLine.HelpNavigator"))));
            this.chkHasCirculationLine.Name = "chkHasCirculationLine";
            this.helpProvider1.SetShowHelp(this.chkHasCirculationLine, ((bool)(resources.GetObject("chkHasCirculationLine.ShowHelp"))));
            // 
            // chkCirculationIsAlwaysOperational
            // 
            resources.ApplyResources(this.chkCirculationIsAlwaysOperational, "chkCirculationIsAlwaysOperational");
            this.tblCirculationSystem.SetColumnSpan(this.chkCirculationIsAlwaysOperational, 3);
            this.helpProvider1.SetHelpKeyword(this.chkCirculationIsAlwaysOperational, resources.GetString("chkCirculationIsAlwaysOperational.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkCirculationIsAlwaysOperational, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkCirculationIsAlwaysOperational.HelpNavigator"))));
            this.chkCirculationIsAlwaysOperational.Name = "chkCirculationIsAlwaysOperational";
            this.helpProvider1.SetShowHelp(this.chkCirculationIsAlwaysOperational, ((bool)(resources.GetObject("chkCirculationIsAlwaysOperational.ShowHelp"))));
            // 
            // lblCirculationOperationalPeriodUnit
            // 
            resources.ApplyResources(this.lblCirculationOperationalPeriodUnit, "lblCirculationOperationalPeriodUnit");
            this.lblCirculationOperationalPeriodUnit.Name = "lblCirculationOperationalPeriodUnit";
            this.helpProvider1.SetShowHelp(this.lblCirculationOperationalPeriodUnit, ((bool)(resources.GetObject("lblCirculationOperationalPeriodUnit.ShowHelp"))));
            // 
            // lblUserDefinedPowerUnit
            // 
            resources.ApplyResources(this.lblUserDefinedPowerUnit, "lblUserDefinedPowerUnit");
            this.lblUserDefinedPowerUnit.Name = "lblUserDefinedPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblUserDefinedPowerUnit, ((bool)(resources.GetObject("lblUserDefinedPowerUnit.ShowHelp"))));
            // 
            // egbDistributionDhwDescription
            // 
            this.egbDistributionDhwDescription.Controls.Add(this.egbpDistributionDhwDescription);
            this.egbDistributionDhwDescription.ExpandedSize = new System.Drawing.Size(508, 141);
            this.egbDistributionDhwDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDistributionDhwDescription, resources.GetString("egbDistributionDhwDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDistributionDhwDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDistributionDhwDescription.HelpNavigator"))));
            resources.ApplyResources(this.egbDistributionDhwDescription, "egbDistributionDhwDescription");
            this.egbDistributionDhwDescription.Name = "egbDistributionDhwDescription";
            this.egbDistributionDhwDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDistributionDhwDescription, ((bool)(resources.GetObject("egbDistributionDhwDescription.ShowHelp"))));
            this.egbDistributionDhwDescription.TabStop = false;
            // 
            // egbpDistributionDhwDescription
            // 
            resources.ApplyResources(this.egbpDistributionDhwDescription, "egbpDistributionDhwDescription");
            this.egbpDistributionDhwDescription.Controls.Add(this.tblDistributionDhwDescription);
            this.egbpDistributionDhwDescription.Name = "egbpDistributionDhwDescription";
            this.helpProvider1.SetShowHelp(this.egbpDistributionDhwDescription, ((bool)(resources.GetObject("egbpDistributionDhwDescription.ShowHelp"))));
            // 
            // tblDistributionDhwDescription
            // 
            resources.ApplyResources(this.tblDistributionDhwDescription, "tblDistributionDhwDescription");
            this.tblDistributionDhwDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDistributionDhwDescription.Controls.Add(this.lblGeneration, 0, 3);
            this.tblDistributionDhwDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDistributionDhwDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDistributionDhwDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDistributionDhwDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDistributionDhwDescription.Controls.Add(this.lblVisualisation, 0, 2);
            this.tblDistributionDhwDescription.Controls.Add(this.colVisualisation, 1, 2);
            this.tblDistributionDhwDescription.Controls.Add(this.lnk2Generation, 1, 3);
            this.tblDistributionDhwDescription.Name = "tblDistributionDhwDescription";
            this.helpProvider1.SetShowHelp(this.tblDistributionDhwDescription, ((bool)(resources.GetObject("tblDistributionDhwDescription.ShowHelp"))));
            // 
            // lblGeneration
            // 
            resources.ApplyResources(this.lblGeneration, "lblGeneration");
            this.lblGeneration.Name = "lblGeneration";
            this.helpProvider1.SetShowHelp(this.lblGeneration, ((bool)(resources.GetObject("lblGeneration.ShowHelp"))));
            // 
            // txtDescription
            // 
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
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
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // txtName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.lblVisualisation.Name = "lblVisualisation";
            this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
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
            // lnk2Generation
            // 
            this.lnk2Generation.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2Generation, resources.GetString("lnk2Generation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2Generation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2Generation.HelpNavigator"))));
            resources.ApplyResources(this.lnk2Generation, "lnk2Generation");
            this.lnk2Generation.Name = "lnk2Generation";
            this.helpProvider1.SetShowHelp(this.lnk2Generation, ((bool)(resources.GetObject("lnk2Generation.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // DistributionDhwUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblDistributionDhwData);
            this.Name = "DistributionDhwUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblDistributionDhwData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbPipeProperties)).EndInit();
            this.egbPipeProperties.ResumeLayout(false);
            this.egbPipeProperties.PerformLayout();
            this.egbpPipeProperties.ResumeLayout(false);
            this.egbpPipeProperties.PerformLayout();
            this.tblPipeProperties.ResumeLayout(false);
            this.tblPipeProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEfficiencyBasedOnFlatRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetailedInsulationDataIsAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInsulationThickness)).EndInit();
            this.pnlDistributionDhwPipesGridList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbCirculationSystem)).EndInit();
            this.egbCirculationSystem.ResumeLayout(false);
            this.egbCirculationSystem.PerformLayout();
            this.egbpCirculationSystem.ResumeLayout(false);
            this.egbpCirculationSystem.PerformLayout();
            this.tblCirculationSystem.ResumeLayout(false);
            this.tblCirculationSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCirculationOperationalPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePumpPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasCirculationLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCirculationIsAlwaysOperational)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDistributionDhwDescription)).EndInit();
            this.egbDistributionDhwDescription.ResumeLayout(false);
            this.egbDistributionDhwDescription.PerformLayout();
            this.egbpDistributionDhwDescription.ResumeLayout(false);
            this.egbpDistributionDhwDescription.PerformLayout();
            this.tblDistributionDhwDescription.ResumeLayout(false);
            this.tblDistributionDhwDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblDistributionDhwData;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbCirculationSystem;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpCirculationSystem;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblCirculationSystem;
        private Infragistics.Win.Misc.UltraLabel lblPumpPressure;
        private Infragistics.Win.Misc.UltraLabel lblCirculationOperationalPeriod;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDistributionDhwDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpDistributionDhwDescription;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblDistributionDhwDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.Misc.UltraLabel lblVisualisation;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colVisualisation;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneCirculationOperationalPeriod;
    }
}
