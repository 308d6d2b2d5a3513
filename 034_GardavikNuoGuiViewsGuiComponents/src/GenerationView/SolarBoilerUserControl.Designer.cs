namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    partial class SolarBoilerUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolarBoilerUserControl));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.egbSolarBoiler = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpSolarBoiler = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblSolarBoilerUserControl = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbEnergyEmissionBasedOnFlatRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEnergyContributionHeatStorageUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneEnergyContributionHeatStorage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblReheatingOperationMode = new Infragistics.Win.Misc.UltraLabel();
            this.lblReheatingType = new Infragistics.Win.Misc.UltraLabel();
            this.lblCalculationMethod = new Infragistics.Win.Misc.UltraLabel();
            this.chkCompliesToSolarLabel = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkPipesAreInsulated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblSolarCollector = new Infragistics.Win.Misc.UltraLabel();
            this.lblEnergyEmissionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneEnergyEmission = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblEnergyEmission = new Infragistics.Win.Misc.UltraLabel();
            this.lblEnergyContributionHeatStorage = new Infragistics.Win.Misc.UltraLabel();
            this.cmbReheatingType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbCalculationMethod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbReheatingOperationMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lnk2SolarCollector = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.cmbEnergyContributionBasedOnFlatRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEnergyContributionBasedOnFlatRate = new Infragistics.Win.Misc.UltraLabel();
            this.lblEnergyEmissionBasedOnFlatRate = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.egbSolarBoiler)).BeginInit();
            this.egbSolarBoiler.SuspendLayout();
            this.egbpSolarBoiler.SuspendLayout();
            this.tblSolarBoilerUserControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyEmissionBasedOnFlatRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEnergyContributionHeatStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompliesToSolarLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPipesAreInsulated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEnergyEmission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReheatingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCalculationMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReheatingOperationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyContributionBasedOnFlatRate)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // egbSolarBoiler
            // 
            this.egbSolarBoiler.Controls.Add(this.egbpSolarBoiler);
            this.egbSolarBoiler.ExpandedSize = new System.Drawing.Size(525, 295);
            this.egbSolarBoiler.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbSolarBoiler, "egbSolarBoiler");
            this.egbSolarBoiler.Name = "egbSolarBoiler";
            this.egbSolarBoiler.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbSolarBoiler, ((bool)(resources.GetObject("egbSolarBoiler.ShowHelp"))));
            this.egbSolarBoiler.TabStop = false;
            // 
            // egbpSolarBoiler
            // 
            resources.ApplyResources(this.egbpSolarBoiler, "egbpSolarBoiler");
            this.egbpSolarBoiler.Controls.Add(this.tblSolarBoilerUserControl);
            this.egbpSolarBoiler.Name = "egbpSolarBoiler";
            this.helpProvider1.SetShowHelp(this.egbpSolarBoiler, ((bool)(resources.GetObject("egbpSolarBoiler.ShowHelp"))));
            // 
            // tblSolarBoilerUserControl
            // 
            resources.ApplyResources(this.tblSolarBoilerUserControl, "tblSolarBoilerUserControl");
            this.tblSolarBoilerUserControl.BackColor = System.Drawing.Color.Transparent;
            this.tblSolarBoilerUserControl.Controls.Add(this.cmbEnergyEmissionBasedOnFlatRate, 2, 6);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblEnergyContributionHeatStorageUnit, 4, 8);
            this.tblSolarBoilerUserControl.Controls.Add(this.uneEnergyContributionHeatStorage, 3, 8);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblReheatingOperationMode, 0, 3);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblReheatingType, 0, 1);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblCalculationMethod, 0, 2);
            this.tblSolarBoilerUserControl.Controls.Add(this.chkCompliesToSolarLabel, 0, 4);
            this.tblSolarBoilerUserControl.Controls.Add(this.chkPipesAreInsulated, 0, 5);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblSolarCollector, 0, 0);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblEnergyEmissionUnit, 4, 7);
            this.tblSolarBoilerUserControl.Controls.Add(this.uneEnergyEmission, 3, 7);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblEnergyEmission, 1, 7);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblEnergyContributionHeatStorage, 1, 8);
            this.tblSolarBoilerUserControl.Controls.Add(this.cmbReheatingType, 2, 1);
            this.tblSolarBoilerUserControl.Controls.Add(this.cmbCalculationMethod, 2, 2);
            this.tblSolarBoilerUserControl.Controls.Add(this.cmbReheatingOperationMode, 2, 3);
            this.tblSolarBoilerUserControl.Controls.Add(this.lnk2SolarCollector, 2, 0);
            this.tblSolarBoilerUserControl.Controls.Add(this.cmbEnergyContributionBasedOnFlatRate, 2, 9);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblEnergyContributionBasedOnFlatRate, 0, 9);
            this.tblSolarBoilerUserControl.Controls.Add(this.lblEnergyEmissionBasedOnFlatRate, 0, 6);
            this.tblSolarBoilerUserControl.Name = "tblSolarBoilerUserControl";
            this.helpProvider1.SetShowHelp(this.tblSolarBoilerUserControl, ((bool)(resources.GetObject("tblSolarBoilerUserControl.ShowHelp"))));
            // 
            // cmbEnergyEmissionBasedOnFlatRate
            // 
            this.tblSolarBoilerUserControl.SetColumnSpan(this.cmbEnergyEmissionBasedOnFlatRate, 3);
            this.cmbEnergyEmissionBasedOnFlatRate.DropDownListWidth = -1;
            this.cmbEnergyEmissionBasedOnFlatRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbEnergyEmissionBasedOnFlatRate, resources.GetString("cmbEnergyEmissionBasedOnFlatRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEnergyEmissionBasedOnFlatRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEnergyEmissionBasedOnFlatRate.HelpNavigator"))));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.cmbEnergyEmissionBasedOnFlatRate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this.cmbEnergyEmissionBasedOnFlatRate, "cmbEnergyEmissionBasedOnFlatRate");
            this.cmbEnergyEmissionBasedOnFlatRate.Name = "cmbEnergyEmissionBasedOnFlatRate";
            this.helpProvider1.SetShowHelp(this.cmbEnergyEmissionBasedOnFlatRate, ((bool)(resources.GetObject("cmbEnergyEmissionBasedOnFlatRate.ShowHelp"))));
            // 
            // lblEnergyContributionHeatStorageUnit
            // 
            resources.ApplyResources(this.lblEnergyContributionHeatStorageUnit, "lblEnergyContributionHeatStorageUnit");
            this.lblEnergyContributionHeatStorageUnit.Name = "lblEnergyContributionHeatStorageUnit";
            this.helpProvider1.SetShowHelp(this.lblEnergyContributionHeatStorageUnit, ((bool)(resources.GetObject("lblEnergyContributionHeatStorageUnit.ShowHelp"))));
            // 
            // uneEnergyContributionHeatStorage
            // 
            this.helpProvider1.SetHelpKeyword(this.uneEnergyContributionHeatStorage, resources.GetString("uneEnergyContributionHeatStorage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneEnergyContributionHeatStorage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnergyContributionHeatStorage.HelpNavigator"))));
            resources.ApplyResources(this.uneEnergyContributionHeatStorage, "uneEnergyContributionHeatStorage");
            this.uneEnergyContributionHeatStorage.MaskInput = "nnnnn";
            this.uneEnergyContributionHeatStorage.MaxValue = 99999D;
            this.uneEnergyContributionHeatStorage.MinValue = 0;
            this.uneEnergyContributionHeatStorage.Name = "uneEnergyContributionHeatStorage";
            this.uneEnergyContributionHeatStorage.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnergyContributionHeatStorage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnergyContributionHeatStorage, ((bool)(resources.GetObject("uneEnergyContributionHeatStorage.ShowHelp"))));
            // 
            // lblReheatingOperationMode
            // 
            resources.ApplyResources(this.lblReheatingOperationMode, "lblReheatingOperationMode");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lblReheatingOperationMode, 2);
            this.lblReheatingOperationMode.Name = "lblReheatingOperationMode";
            this.helpProvider1.SetShowHelp(this.lblReheatingOperationMode, ((bool)(resources.GetObject("lblReheatingOperationMode.ShowHelp"))));
            // 
            // lblReheatingType
            // 
            resources.ApplyResources(this.lblReheatingType, "lblReheatingType");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lblReheatingType, 2);
            this.lblReheatingType.Name = "lblReheatingType";
            this.helpProvider1.SetShowHelp(this.lblReheatingType, ((bool)(resources.GetObject("lblReheatingType.ShowHelp"))));
            // 
            // lblCalculationMethod
            // 
            resources.ApplyResources(this.lblCalculationMethod, "lblCalculationMethod");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lblCalculationMethod, 2);
            this.lblCalculationMethod.Name = "lblCalculationMethod";
            this.helpProvider1.SetShowHelp(this.lblCalculationMethod, ((bool)(resources.GetObject("lblCalculationMethod.ShowHelp"))));
            // 
            // chkCompliesToSolarLabel
            // 
            resources.ApplyResources(this.chkCompliesToSolarLabel, "chkCompliesToSolarLabel");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.chkCompliesToSolarLabel, 2);
            this.helpProvider1.SetHelpKeyword(this.chkCompliesToSolarLabel, resources.GetString("chkCompliesToSolarLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkCompliesToSolarLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkCompliesToSolarLabel.HelpNavigator"))));
            this.chkCompliesToSolarLabel.Name = "chkCompliesToSolarLabel";
            this.helpProvider1.SetShowHelp(this.chkCompliesToSolarLabel, ((bool)(resources.GetObject("chkCompliesToSolarLabel.ShowHelp"))));
            // 
            // chkPipesAreInsulated
            // 
            resources.ApplyResources(this.chkPipesAreInsulated, "chkPipesAreInsulated");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.chkPipesAreInsulated, 2);
            this.helpProvider1.SetHelpKeyword(this.chkPipesAreInsulated, resources.GetString("chkPipesAreInsulated.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkPipesAreInsulated, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkPipesAreInsulated.HelpNavigator"))));
            this.chkPipesAreInsulated.Name = "chkPipesAreInsulated";
            this.helpProvider1.SetShowHelp(this.chkPipesAreInsulated, ((bool)(resources.GetObject("chkPipesAreInsulated.ShowHelp"))));
            // 
            // lblSolarCollector
            // 
            resources.ApplyResources(this.lblSolarCollector, "lblSolarCollector");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lblSolarCollector, 2);
            this.lblSolarCollector.Name = "lblSolarCollector";
            this.helpProvider1.SetShowHelp(this.lblSolarCollector, ((bool)(resources.GetObject("lblSolarCollector.ShowHelp"))));
            // 
            // lblEnergyEmissionUnit
            // 
            resources.ApplyResources(this.lblEnergyEmissionUnit, "lblEnergyEmissionUnit");
            this.lblEnergyEmissionUnit.Name = "lblEnergyEmissionUnit";
            this.helpProvider1.SetShowHelp(this.lblEnergyEmissionUnit, ((bool)(resources.GetObject("lblEnergyEmissionUnit.ShowHelp"))));
            // 
            // uneEnergyEmission
            // 
            this.helpProvider1.SetHelpKeyword(this.uneEnergyEmission, resources.GetString("uneEnergyEmission.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneEnergyEmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnergyEmission.HelpNavigator"))));
            resources.ApplyResources(this.uneEnergyEmission, "uneEnergyEmission");
            this.uneEnergyEmission.MaskInput = "nnnnn";
            this.uneEnergyEmission.MaxValue = 99999D;
            this.uneEnergyEmission.MinValue = 0;
            this.uneEnergyEmission.Name = "uneEnergyEmission";
            this.uneEnergyEmission.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnergyEmission.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnergyEmission, ((bool)(resources.GetObject("uneEnergyEmission.ShowHelp"))));
            // 
            // lblEnergyEmission
            // 
            resources.ApplyResources(this.lblEnergyEmission, "lblEnergyEmission");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lblEnergyEmission, 2);
            this.lblEnergyEmission.Name = "lblEnergyEmission";
            this.helpProvider1.SetShowHelp(this.lblEnergyEmission, ((bool)(resources.GetObject("lblEnergyEmission.ShowHelp"))));
            // 
            // lblEnergyContributionHeatStorage
            // 
            resources.ApplyResources(this.lblEnergyContributionHeatStorage, "lblEnergyContributionHeatStorage");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lblEnergyContributionHeatStorage, 2);
            this.lblEnergyContributionHeatStorage.Name = "lblEnergyContributionHeatStorage";
            this.helpProvider1.SetShowHelp(this.lblEnergyContributionHeatStorage, ((bool)(resources.GetObject("lblEnergyContributionHeatStorage.ShowHelp"))));
            // 
            // cmbReheatingType
            // 
            this.tblSolarBoilerUserControl.SetColumnSpan(this.cmbReheatingType, 3);
            this.cmbReheatingType.DropDownListWidth = -1;
            this.cmbReheatingType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbReheatingType, resources.GetString("cmbReheatingType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbReheatingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbReheatingType.HelpNavigator"))));
            resources.ApplyResources(this.cmbReheatingType, "cmbReheatingType");
            this.cmbReheatingType.Name = "cmbReheatingType";
            this.helpProvider1.SetShowHelp(this.cmbReheatingType, ((bool)(resources.GetObject("cmbReheatingType.ShowHelp"))));
            // 
            // cmbCalculationMethod
            // 
            this.tblSolarBoilerUserControl.SetColumnSpan(this.cmbCalculationMethod, 3);
            this.cmbCalculationMethod.DropDownListWidth = -1;
            this.cmbCalculationMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbCalculationMethod, resources.GetString("cmbCalculationMethod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCalculationMethod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCalculationMethod.HelpNavigator"))));
            resources.ApplyResources(this.cmbCalculationMethod, "cmbCalculationMethod");
            this.cmbCalculationMethod.Name = "cmbCalculationMethod";
            this.helpProvider1.SetShowHelp(this.cmbCalculationMethod, ((bool)(resources.GetObject("cmbCalculationMethod.ShowHelp"))));
            // 
            // cmbReheatingOperationMode
            // 
            this.tblSolarBoilerUserControl.SetColumnSpan(this.cmbReheatingOperationMode, 3);
            this.cmbReheatingOperationMode.DropDownListWidth = -1;
            this.cmbReheatingOperationMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbReheatingOperationMode, resources.GetString("cmbReheatingOperationMode.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbReheatingOperationMode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbReheatingOperationMode.HelpNavigator"))));
            resources.ApplyResources(this.cmbReheatingOperationMode, "cmbReheatingOperationMode");
            this.cmbReheatingOperationMode.Name = "cmbReheatingOperationMode";
            this.helpProvider1.SetShowHelp(this.cmbReheatingOperationMode, ((bool)(resources.GetObject("cmbReheatingOperationMode.ShowHelp"))));
            // 
            // lnk2SolarCollector
            // 
            this.lnk2SolarCollector.BackColor = System.Drawing.Color.Transparent;
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lnk2SolarCollector, 3);
            this.helpProvider1.SetHelpKeyword(this.lnk2SolarCollector, resources.GetString("lnk2SolarCollector.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2SolarCollector, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2SolarCollector.HelpNavigator"))));
            resources.ApplyResources(this.lnk2SolarCollector, "lnk2SolarCollector");
            this.lnk2SolarCollector.Name = "lnk2SolarCollector";
            this.helpProvider1.SetShowHelp(this.lnk2SolarCollector, ((bool)(resources.GetObject("lnk2SolarCollector.ShowHelp"))));
            // 
            // cmbEnergyContributionBasedOnFlatRate
            // 
            this.tblSolarBoilerUserControl.SetColumnSpan(this.cmbEnergyContributionBasedOnFlatRate, 3);
            this.cmbEnergyContributionBasedOnFlatRate.DropDownListWidth = -1;
            this.cmbEnergyContributionBasedOnFlatRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbEnergyContributionBasedOnFlatRate, resources.GetString("cmbEnergyContributionBasedOnFlatRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEnergyContributionBasedOnFlatRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEnergyContributionBasedOnFlatRate.HelpNavigator"))));
            valueListItem3.DataValue = true;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = false;
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.cmbEnergyContributionBasedOnFlatRate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            resources.ApplyResources(this.cmbEnergyContributionBasedOnFlatRate, "cmbEnergyContributionBasedOnFlatRate");
            this.cmbEnergyContributionBasedOnFlatRate.Name = "cmbEnergyContributionBasedOnFlatRate";
            this.helpProvider1.SetShowHelp(this.cmbEnergyContributionBasedOnFlatRate, ((bool)(resources.GetObject("cmbEnergyContributionBasedOnFlatRate.ShowHelp"))));
            // 
            // lblEnergyContributionBasedOnFlatRate
            // 
            resources.ApplyResources(this.lblEnergyContributionBasedOnFlatRate, "lblEnergyContributionBasedOnFlatRate");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lblEnergyContributionBasedOnFlatRate, 2);
            this.lblEnergyContributionBasedOnFlatRate.Name = "lblEnergyContributionBasedOnFlatRate";
            this.helpProvider1.SetShowHelp(this.lblEnergyContributionBasedOnFlatRate, ((bool)(resources.GetObject("lblEnergyContributionBasedOnFlatRate.ShowHelp"))));
            // 
            // lblEnergyEmissionBasedOnFlatRate
            // 
            resources.ApplyResources(this.lblEnergyEmissionBasedOnFlatRate, "lblEnergyEmissionBasedOnFlatRate");
            this.tblSolarBoilerUserControl.SetColumnSpan(this.lblEnergyEmissionBasedOnFlatRate, 2);
            this.lblEnergyEmissionBasedOnFlatRate.Name = "lblEnergyEmissionBasedOnFlatRate";
            this.helpProvider1.SetShowHelp(this.lblEnergyEmissionBasedOnFlatRate, ((bool)(resources.GetObject("lblEnergyEmissionBasedOnFlatRate.ShowHelp"))));
            // 
            // SolarBoilerUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.egbSolarBoiler);
            this.Name = "SolarBoilerUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.egbSolarBoiler)).EndInit();
            this.egbSolarBoiler.ResumeLayout(false);
            this.egbSolarBoiler.PerformLayout();
            this.egbpSolarBoiler.ResumeLayout(false);
            this.egbpSolarBoiler.PerformLayout();
            this.tblSolarBoilerUserControl.ResumeLayout(false);
            this.tblSolarBoilerUserControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyEmissionBasedOnFlatRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEnergyContributionHeatStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompliesToSolarLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPipesAreInsulated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEnergyEmission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReheatingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCalculationMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReheatingOperationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyContributionBasedOnFlatRate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbSolarBoiler;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpSolarBoiler;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblSolarBoilerUserControl;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEnergyEmissionBasedOnFlatRate;
        private Infragistics.Win.Misc.UltraLabel lblEnergyContributionHeatStorageUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneEnergyContributionHeatStorage;
        private Infragistics.Win.Misc.UltraLabel lblReheatingOperationMode;
        private Infragistics.Win.Misc.UltraLabel lblReheatingType;
        private Infragistics.Win.Misc.UltraLabel lblCalculationMethod;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCompliesToSolarLabel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPipesAreInsulated;
        private Infragistics.Win.Misc.UltraLabel lblSolarCollector;
        private Infragistics.Win.Misc.UltraLabel lblEnergyEmissionUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneEnergyEmission;
        private Infragistics.Win.Misc.UltraLabel lblEnergyEmission;
        private Infragistics.Win.Misc.UltraLabel lblEnergyContributionHeatStorage;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReheatingType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCalculationMethod;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReheatingOperationMode;
        private Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl lnk2SolarCollector;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEnergyContributionBasedOnFlatRate;
        private Infragistics.Win.Misc.UltraLabel lblEnergyContributionBasedOnFlatRate;
        private Infragistics.Win.Misc.UltraLabel lblEnergyEmissionBasedOnFlatRate;
    }
}
