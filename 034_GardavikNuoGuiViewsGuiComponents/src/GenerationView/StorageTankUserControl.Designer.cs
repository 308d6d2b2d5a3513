namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    partial class StorageTankUserControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageTankUserControl));
            this.egbStorageTank = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpStorageTank = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblStorageTankUserControl = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblUserDefinedHeatTransferCoefficientUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneUserDefinedHeatTransferCoefficient = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.chkHasUserDefinedHeatTransferCoefficient = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblInsulationThicknessUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaWithoutInsulationUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblVolumeUsedForReheatingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblInsulationLambdaUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblInsulationLambda = new Infragistics.Win.Misc.UltraLabel();
            this.lblInsulationThickness = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaWithoutInsulation = new Infragistics.Win.Misc.UltraLabel();
            this.lblVolumeUsedForReheating = new Infragistics.Win.Misc.UltraLabel();
            this.lblVolume = new Infragistics.Win.Misc.UltraLabel();
            this.lblLocation = new Infragistics.Win.Misc.UltraLabel();
            this.uneVolume = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneVolumeUsedForReheating = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneAreaWithoutInsulation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneInsulationThickness = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneInsulationLambda = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.egbStorageTank)).BeginInit();
            this.egbStorageTank.SuspendLayout();
            this.egbpStorageTank.SuspendLayout();
            this.tblStorageTankUserControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedHeatTransferCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedHeatTransferCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolumeUsedForReheating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaWithoutInsulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInsulationThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInsulationLambda)).BeginInit();
            this.SuspendLayout();
            // 
            // egbStorageTank
            // 
            this.egbStorageTank.Controls.Add(this.egbpStorageTank);
            this.egbStorageTank.ExpandedSize = new System.Drawing.Size(525, 214);
            this.egbStorageTank.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbStorageTank, "egbStorageTank");
            this.egbStorageTank.Name = "egbStorageTank";
            this.egbStorageTank.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbStorageTank, ((bool)(resources.GetObject("egbStorageTank.ShowHelp"))));
            this.egbStorageTank.TabStop = false;
            // 
            // egbpStorageTank
            // 
            resources.ApplyResources(this.egbpStorageTank, "egbpStorageTank");
            this.egbpStorageTank.Controls.Add(this.tblStorageTankUserControl);
            this.egbpStorageTank.Name = "egbpStorageTank";
            this.helpProvider1.SetShowHelp(this.egbpStorageTank, ((bool)(resources.GetObject("egbpStorageTank.ShowHelp"))));
            // 
            // tblStorageTankUserControl
            // 
            resources.ApplyResources(this.tblStorageTankUserControl, "tblStorageTankUserControl");
            this.tblStorageTankUserControl.BackColor = System.Drawing.Color.Transparent;
            this.tblStorageTankUserControl.Controls.Add(this.lblUserDefinedHeatTransferCoefficientUnit, 2, 0);
            this.tblStorageTankUserControl.Controls.Add(this.uneUserDefinedHeatTransferCoefficient, 1, 0);
            this.tblStorageTankUserControl.Controls.Add(this.chkHasUserDefinedHeatTransferCoefficient, 0, 0);
            this.tblStorageTankUserControl.Controls.Add(this.cmbLocation, 1, 1);
            this.tblStorageTankUserControl.Controls.Add(this.lblInsulationThicknessUnit, 3, 5);
            this.tblStorageTankUserControl.Controls.Add(this.lblAreaWithoutInsulationUnit, 3, 4);
            this.tblStorageTankUserControl.Controls.Add(this.lblVolumeUnit, 3, 2);
            this.tblStorageTankUserControl.Controls.Add(this.lblVolumeUsedForReheatingUnit, 3, 3);
            this.tblStorageTankUserControl.Controls.Add(this.lblInsulationLambdaUnit, 3, 6);
            this.tblStorageTankUserControl.Controls.Add(this.lblInsulationLambda, 0, 6);
            this.tblStorageTankUserControl.Controls.Add(this.lblInsulationThickness, 0, 5);
            this.tblStorageTankUserControl.Controls.Add(this.lblAreaWithoutInsulation, 0, 4);
            this.tblStorageTankUserControl.Controls.Add(this.lblVolumeUsedForReheating, 0, 3);
            this.tblStorageTankUserControl.Controls.Add(this.lblVolume, 0, 2);
            this.tblStorageTankUserControl.Controls.Add(this.lblLocation, 0, 1);
            this.tblStorageTankUserControl.Controls.Add(this.uneVolume, 1, 2);
            this.tblStorageTankUserControl.Controls.Add(this.uneVolumeUsedForReheating, 1, 3);
            this.tblStorageTankUserControl.Controls.Add(this.uneAreaWithoutInsulation, 1, 4);
            this.tblStorageTankUserControl.Controls.Add(this.uneInsulationThickness, 1, 5);
            this.tblStorageTankUserControl.Controls.Add(this.uneInsulationLambda, 1, 6);
            this.tblStorageTankUserControl.Name = "tblStorageTankUserControl";
            this.helpProvider1.SetShowHelp(this.tblStorageTankUserControl, ((bool)(resources.GetObject("tblStorageTankUserControl.ShowHelp"))));
            // 
            // lblUserDefinedHeatTransferCoefficientUnit
            // 
            resources.ApplyResources(this.lblUserDefinedHeatTransferCoefficientUnit, "lblUserDefinedHeatTransferCoefficientUnit");
            this.lblUserDefinedHeatTransferCoefficientUnit.Name = "lblUserDefinedHeatTransferCoefficientUnit";
            this.helpProvider1.SetShowHelp(this.lblUserDefinedHeatTransferCoefficientUnit, ((bool)(resources.GetObject("lblUserDefinedHeatTransferCoefficientUnit.ShowHelp"))));
            // 
            // uneUserDefinedHeatTransferCoefficient
            // 
            this.helpProvider1.SetHelpKeyword(this.uneUserDefinedHeatTransferCoefficient, resources.GetString("uneUserDefinedHeatTransferCoefficient.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneUserDefinedHeatTransferCoefficient, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedHeatTransferCoefficient.HelpNavigator"))));
            resources.ApplyResources(this.uneUserDefinedHeatTransferCoefficient, "uneUserDefinedHeatTransferCoefficient");
            this.uneUserDefinedHeatTransferCoefficient.MaskInput = "nnnn";
            this.uneUserDefinedHeatTransferCoefficient.MaxValue = 9999;
            this.uneUserDefinedHeatTransferCoefficient.MinValue = 0;
            this.uneUserDefinedHeatTransferCoefficient.Name = "uneUserDefinedHeatTransferCoefficient";
            this.uneUserDefinedHeatTransferCoefficient.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneUserDefinedHeatTransferCoefficient.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneUserDefinedHeatTransferCoefficient, ((bool)(resources.GetObject("uneUserDefinedHeatTransferCoefficient.ShowHelp"))));
            // 
            // chkHasUserDefinedHeatTransferCoefficient
            // 
            resources.ApplyResources(this.chkHasUserDefinedHeatTransferCoefficient, "chkHasUserDefinedHeatTransferCoefficient");
            this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedHeatTransferCoefficient, resources.GetString("chkHasUserDefinedHeatTransferCoefficient.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedHeatTransferCoefficient, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedHeatTransferCoefficient.HelpNavigator"))));
            this.chkHasUserDefinedHeatTransferCoefficient.Name = "chkHasUserDefinedHeatTransferCoefficient";
            this.helpProvider1.SetShowHelp(this.chkHasUserDefinedHeatTransferCoefficient, ((bool)(resources.GetObject("chkHasUserDefinedHeatTransferCoefficient.ShowHelp"))));
            // 
            // cmbLocation
            // 
            this.tblStorageTankUserControl.SetColumnSpan(this.cmbLocation, 2);
            this.cmbLocation.DropDownListWidth = -1;
            this.cmbLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbLocation, resources.GetString("cmbLocation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbLocation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbLocation.HelpNavigator"))));
            resources.ApplyResources(this.cmbLocation, "cmbLocation");
            this.cmbLocation.Name = "cmbLocation";
            this.helpProvider1.SetShowHelp(this.cmbLocation, ((bool)(resources.GetObject("cmbLocation.ShowHelp"))));
            // 
            // lblInsulationThicknessUnit
            // 
            resources.ApplyResources(this.lblInsulationThicknessUnit, "lblInsulationThicknessUnit");
            this.lblInsulationThicknessUnit.Name = "lblInsulationThicknessUnit";
            this.helpProvider1.SetShowHelp(this.lblInsulationThicknessUnit, ((bool)(resources.GetObject("lblInsulationThicknessUnit.ShowHelp"))));
            // 
            // lblAreaWithoutInsulationUnit
            // 
            resources.ApplyResources(this.lblAreaWithoutInsulationUnit, "lblAreaWithoutInsulationUnit");
            this.lblAreaWithoutInsulationUnit.Name = "lblAreaWithoutInsulationUnit";
            this.helpProvider1.SetShowHelp(this.lblAreaWithoutInsulationUnit, ((bool)(resources.GetObject("lblAreaWithoutInsulationUnit.ShowHelp"))));
            // 
            // lblVolumeUnit
            // 
            resources.ApplyResources(this.lblVolumeUnit, "lblVolumeUnit");
            this.lblVolumeUnit.Name = "lblVolumeUnit";
            this.helpProvider1.SetShowHelp(this.lblVolumeUnit, ((bool)(resources.GetObject("lblVolumeUnit.ShowHelp"))));
            // 
            // lblVolumeUsedForReheatingUnit
            // 
            resources.ApplyResources(this.lblVolumeUsedForReheatingUnit, "lblVolumeUsedForReheatingUnit");
            this.lblVolumeUsedForReheatingUnit.Name = "lblVolumeUsedForReheatingUnit";
            this.helpProvider1.SetShowHelp(this.lblVolumeUsedForReheatingUnit, ((bool)(resources.GetObject("lblVolumeUsedForReheatingUnit.ShowHelp"))));
            // 
            // lblInsulationLambdaUnit
            // 
            resources.ApplyResources(this.lblInsulationLambdaUnit, "lblInsulationLambdaUnit");
            this.lblInsulationLambdaUnit.Name = "lblInsulationLambdaUnit";
            this.helpProvider1.SetShowHelp(this.lblInsulationLambdaUnit, ((bool)(resources.GetObject("lblInsulationLambdaUnit.ShowHelp"))));
            // 
            // lblInsulationLambda
            // 
            resources.ApplyResources(this.lblInsulationLambda, "lblInsulationLambda");
            this.lblInsulationLambda.Name = "lblInsulationLambda";
            this.helpProvider1.SetShowHelp(this.lblInsulationLambda, ((bool)(resources.GetObject("lblInsulationLambda.ShowHelp"))));
            // 
            // lblInsulationThickness
            // 
            resources.ApplyResources(this.lblInsulationThickness, "lblInsulationThickness");
            this.lblInsulationThickness.Name = "lblInsulationThickness";
            this.helpProvider1.SetShowHelp(this.lblInsulationThickness, ((bool)(resources.GetObject("lblInsulationThickness.ShowHelp"))));
            // 
            // lblAreaWithoutInsulation
            // 
            resources.ApplyResources(this.lblAreaWithoutInsulation, "lblAreaWithoutInsulation");
            this.lblAreaWithoutInsulation.Name = "lblAreaWithoutInsulation";
            this.helpProvider1.SetShowHelp(this.lblAreaWithoutInsulation, ((bool)(resources.GetObject("lblAreaWithoutInsulation.ShowHelp"))));
            // 
            // lblVolumeUsedForReheating
            // 
            resources.ApplyResources(this.lblVolumeUsedForReheating, "lblVolumeUsedForReheating");
            this.lblVolumeUsedForReheating.Name = "lblVolumeUsedForReheating";
            this.helpProvider1.SetShowHelp(this.lblVolumeUsedForReheating, ((bool)(resources.GetObject("lblVolumeUsedForReheating.ShowHelp"))));
            // 
            // lblVolume
            // 
            resources.ApplyResources(this.lblVolume, "lblVolume");
            this.lblVolume.Name = "lblVolume";
            this.helpProvider1.SetShowHelp(this.lblVolume, ((bool)(resources.GetObject("lblVolume.ShowHelp"))));
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            this.helpProvider1.SetShowHelp(this.lblLocation, ((bool)(resources.GetObject("lblLocation.ShowHelp"))));
            // 
            // uneVolume
            // 
            this.helpProvider1.SetHelpKeyword(this.uneVolume, resources.GetString("uneVolume.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneVolume, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVolume.HelpNavigator"))));
            resources.ApplyResources(this.uneVolume, "uneVolume");
            this.uneVolume.MaskInput = "nnnn";
            this.uneVolume.MaxValue = 1000;
            this.uneVolume.MinValue = 0;
            this.uneVolume.Name = "uneVolume";
            this.uneVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVolume.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVolume, ((bool)(resources.GetObject("uneVolume.ShowHelp"))));
            // 
            // uneVolumeUsedForReheating
            // 
            this.helpProvider1.SetHelpKeyword(this.uneVolumeUsedForReheating, resources.GetString("uneVolumeUsedForReheating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneVolumeUsedForReheating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVolumeUsedForReheating.HelpNavigator"))));
            resources.ApplyResources(this.uneVolumeUsedForReheating, "uneVolumeUsedForReheating");
            this.uneVolumeUsedForReheating.MaskInput = "nnnn";
            this.uneVolumeUsedForReheating.MaxValue = 1000;
            this.uneVolumeUsedForReheating.MinValue = 0;
            this.uneVolumeUsedForReheating.Name = "uneVolumeUsedForReheating";
            this.uneVolumeUsedForReheating.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVolumeUsedForReheating.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVolumeUsedForReheating, ((bool)(resources.GetObject("uneVolumeUsedForReheating.ShowHelp"))));
            // 
            // uneAreaWithoutInsulation
            // 
            this.helpProvider1.SetHelpKeyword(this.uneAreaWithoutInsulation, resources.GetString("uneAreaWithoutInsulation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAreaWithoutInsulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAreaWithoutInsulation.HelpNavigator"))));
            resources.ApplyResources(this.uneAreaWithoutInsulation, "uneAreaWithoutInsulation");
            this.uneAreaWithoutInsulation.MaskInput = "nnnn";
            this.uneAreaWithoutInsulation.MaxValue = 9999;
            this.uneAreaWithoutInsulation.MinValue = 0;
            this.uneAreaWithoutInsulation.Name = "uneAreaWithoutInsulation";
            this.uneAreaWithoutInsulation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAreaWithoutInsulation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAreaWithoutInsulation, ((bool)(resources.GetObject("uneAreaWithoutInsulation.ShowHelp"))));
            // 
            // uneInsulationThickness
            // 
            this.helpProvider1.SetHelpKeyword(this.uneInsulationThickness, resources.GetString("uneInsulationThickness.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneInsulationThickness, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneInsulationThickness.HelpNavigator"))));
            resources.ApplyResources(this.uneInsulationThickness, "uneInsulationThickness");
            this.uneInsulationThickness.MaskInput = "nnnn";
            this.uneInsulationThickness.MaxValue = 9999;
            this.uneInsulationThickness.MinValue = 0;
            this.uneInsulationThickness.Name = "uneInsulationThickness";
            this.uneInsulationThickness.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneInsulationThickness.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneInsulationThickness, ((bool)(resources.GetObject("uneInsulationThickness.ShowHelp"))));
            // 
            // uneInsulationLambda
            // 
            this.helpProvider1.SetHelpKeyword(this.uneInsulationLambda, resources.GetString("uneInsulationLambda.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneInsulationLambda, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneInsulationLambda.HelpNavigator"))));
            resources.ApplyResources(this.uneInsulationLambda, "uneInsulationLambda");
            this.uneInsulationLambda.MaskInput = "nnnn";
            this.uneInsulationLambda.MaxValue = 9999;
            this.uneInsulationLambda.MinValue = 0;
            this.uneInsulationLambda.Name = "uneInsulationLambda";
            this.uneInsulationLambda.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneInsulationLambda.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneInsulationLambda, ((bool)(resources.GetObject("uneInsulationLambda.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // StorageTankUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.egbStorageTank);
            this.Name = "StorageTankUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.egbStorageTank)).EndInit();
            this.egbStorageTank.ResumeLayout(false);
            this.egbStorageTank.PerformLayout();
            this.egbpStorageTank.ResumeLayout(false);
            this.egbpStorageTank.PerformLayout();
            this.tblStorageTankUserControl.ResumeLayout(false);
            this.tblStorageTankUserControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedHeatTransferCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedHeatTransferCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolumeUsedForReheating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaWithoutInsulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInsulationThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInsulationLambda)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox egbStorageTank;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpStorageTank;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblStorageTankUserControl;
        private Infragistics.Win.Misc.UltraLabel lblUserDefinedHeatTransferCoefficientUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneUserDefinedHeatTransferCoefficient;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasUserDefinedHeatTransferCoefficient;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLocation;
        private Infragistics.Win.Misc.UltraLabel lblInsulationThicknessUnit;
        private Infragistics.Win.Misc.UltraLabel lblAreaWithoutInsulationUnit;
        private Infragistics.Win.Misc.UltraLabel lblVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel lblVolumeUsedForReheatingUnit;
        private Infragistics.Win.Misc.UltraLabel lblInsulationLambdaUnit;
        private Infragistics.Win.Misc.UltraLabel lblInsulationLambda;
        private Infragistics.Win.Misc.UltraLabel lblInsulationThickness;
        private Infragistics.Win.Misc.UltraLabel lblAreaWithoutInsulation;
        private Infragistics.Win.Misc.UltraLabel lblVolumeUsedForReheating;
        private Infragistics.Win.Misc.UltraLabel lblVolume;
        private Infragistics.Win.Misc.UltraLabel lblLocation;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneVolume;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneVolumeUsedForReheating;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneAreaWithoutInsulation;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneInsulationThickness;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneInsulationLambda;
    }
}
