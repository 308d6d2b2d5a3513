namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    partial class IndirectCollectiveDhwSystemUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndirectCollectiveDhwSystemUserControl));
            this.tblIndirectCollectiveDhwSystemUserControl = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblDiameter = new Infragistics.Win.Misc.UltraLabel();
            this.lblIsolationThicknes = new Infragistics.Win.Misc.UltraLabel();
            this.lblVolume = new Infragistics.Win.Misc.UltraLabel();
            this.lblSystemInsulationThickness = new Infragistics.Win.Misc.UltraLabel();
            this.lblOuterSurface = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSystemInsulationThickness = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkEfficiencyBasedOnFlateRate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblLossFactor = new Infragistics.Win.Misc.UltraLabel();
            this.cmbIsolationThicknes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneOuterSurface = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbDiameter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneVolume = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneLossFactor = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblLossFactorUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblOuterSurfaceUnit = new Infragistics.Win.Misc.UltraLabel();
            this.tblIndirectCollectiveDhwSystemUserControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSystemInsulationThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEfficiencyBasedOnFlateRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIsolationThicknes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneOuterSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLossFactor)).BeginInit();
            this.SuspendLayout();
            // 
            // tblIndirectCollectiveDhwSystemUserControl
            // 
            resources.ApplyResources(this.tblIndirectCollectiveDhwSystemUserControl, "tblIndirectCollectiveDhwSystemUserControl");
            this.tblIndirectCollectiveDhwSystemUserControl.BackColor = System.Drawing.Color.Transparent;
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblDiameter, 0, 5);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblIsolationThicknes, 0, 6);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblVolume, 0, 3);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblSystemInsulationThickness, 0, 1);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblOuterSurface, 0, 2);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.cmbSystemInsulationThickness, 1, 1);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.chkEfficiencyBasedOnFlateRate, 0, 0);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblLossFactor, 0, 4);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.cmbIsolationThicknes, 1, 6);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.uneOuterSurface, 1, 2);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.cmbDiameter, 1, 5);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.uneVolume, 1, 3);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.uneLossFactor, 1, 4);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblLossFactorUnit, 2, 4);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblVolumeUnit, 2, 3);
            this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblOuterSurfaceUnit, 2, 2);
            this.tblIndirectCollectiveDhwSystemUserControl.Name = "tblIndirectCollectiveDhwSystemUserControl";
            // 
            // lblDiameter
            // 
            resources.ApplyResources(this.lblDiameter, "lblDiameter");
            this.lblDiameter.Name = "lblDiameter";
            // 
            // lblIsolationThicknes
            // 
            resources.ApplyResources(this.lblIsolationThicknes, "lblIsolationThicknes");
            this.lblIsolationThicknes.Name = "lblIsolationThicknes";
            // 
            // lblVolume
            // 
            resources.ApplyResources(this.lblVolume, "lblVolume");
            this.lblVolume.Name = "lblVolume";
            // 
            // lblSystemInsulationThickness
            // 
            resources.ApplyResources(this.lblSystemInsulationThickness, "lblSystemInsulationThickness");
            this.lblSystemInsulationThickness.Name = "lblSystemInsulationThickness";
            // 
            // lblOuterSurface
            // 
            resources.ApplyResources(this.lblOuterSurface, "lblOuterSurface");
            this.lblOuterSurface.Name = "lblOuterSurface";
            // 
            // cmbSystemInsulationThickness
            // 
            this.tblIndirectCollectiveDhwSystemUserControl.SetColumnSpan(this.cmbSystemInsulationThickness, 2);
            this.cmbSystemInsulationThickness.DropDownListWidth = -1;
            this.cmbSystemInsulationThickness.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbSystemInsulationThickness, "cmbSystemInsulationThickness");
            this.cmbSystemInsulationThickness.Name = "cmbSystemInsulationThickness";
            // 
            // chkEfficiencyBasedOnFlateRate
            // 
            resources.ApplyResources(this.chkEfficiencyBasedOnFlateRate, "chkEfficiencyBasedOnFlateRate");
            this.tblIndirectCollectiveDhwSystemUserControl.SetColumnSpan(this.chkEfficiencyBasedOnFlateRate, 3);
            this.chkEfficiencyBasedOnFlateRate.Name = "chkEfficiencyBasedOnFlateRate";
            // 
            // lblLossFactor
            // 
            resources.ApplyResources(this.lblLossFactor, "lblLossFactor");
            this.lblLossFactor.Name = "lblLossFactor";
            // 
            // cmbIsolationThicknes
            // 
            this.tblIndirectCollectiveDhwSystemUserControl.SetColumnSpan(this.cmbIsolationThicknes, 2);
            this.cmbIsolationThicknes.DropDownListWidth = -1;
            this.cmbIsolationThicknes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbIsolationThicknes, "cmbIsolationThicknes");
            this.cmbIsolationThicknes.Name = "cmbIsolationThicknes";
            // 
            // uneOuterSurface
            // 
            resources.ApplyResources(this.uneOuterSurface, "uneOuterSurface");
            this.uneOuterSurface.MaskInput = "nnnn";
            this.uneOuterSurface.MaxValue = 9999;
            this.uneOuterSurface.MinValue = 0;
            this.uneOuterSurface.Name = "uneOuterSurface";
            this.uneOuterSurface.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneOuterSurface.PromptChar = ' ';
            // 
            // cmbDiameter
            // 
            this.tblIndirectCollectiveDhwSystemUserControl.SetColumnSpan(this.cmbDiameter, 2);
            this.cmbDiameter.DropDownListWidth = -1;
            this.cmbDiameter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbDiameter, "cmbDiameter");
            this.cmbDiameter.Name = "cmbDiameter";
            // 
            // uneVolume
            // 
            resources.ApplyResources(this.uneVolume, "uneVolume");
            this.uneVolume.MaskInput = "nnnn";
            this.uneVolume.MaxValue = 9999;
            this.uneVolume.MinValue = 0;
            this.uneVolume.Name = "uneVolume";
            this.uneVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVolume.PromptChar = ' ';
            // 
            // uneLossFactor
            // 
            resources.ApplyResources(this.uneLossFactor, "uneLossFactor");
            this.uneLossFactor.MaskInput = "nnnn";
            this.uneLossFactor.MaxValue = 9999;
            this.uneLossFactor.MinValue = 0;
            this.uneLossFactor.Name = "uneLossFactor";
            this.uneLossFactor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneLossFactor.PromptChar = ' ';
            // 
            // lblLossFactorUnit
            // 
            resources.ApplyResources(this.lblLossFactorUnit, "lblLossFactorUnit");
            this.lblLossFactorUnit.Name = "lblLossFactorUnit";
            // 
            // lblVolumeUnit
            // 
            resources.ApplyResources(this.lblVolumeUnit, "lblVolumeUnit");
            this.lblVolumeUnit.Name = "lblVolumeUnit";
            // 
            // lblOuterSurfaceUnit
            // 
            resources.ApplyResources(this.lblOuterSurfaceUnit, "lblOuterSurfaceUnit");
            this.lblOuterSurfaceUnit.Name = "lblOuterSurfaceUnit";
            // 
            // IndirectCollectiveDhwSystemUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblIndirectCollectiveDhwSystemUserControl);
            this.Name = "IndirectCollectiveDhwSystemUserControl";
            this.tblIndirectCollectiveDhwSystemUserControl.ResumeLayout(false);
            this.tblIndirectCollectiveDhwSystemUserControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSystemInsulationThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEfficiencyBasedOnFlateRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIsolationThicknes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneOuterSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLossFactor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tblIndirectCollectiveDhwSystemUserControl;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneOuterSurface;
        private Infragistics.Win.Misc.UltraLabel lblVolume;
        private Infragistics.Win.Misc.UltraLabel lblSystemInsulationThickness;
        private Infragistics.Win.Misc.UltraLabel lblOuterSurface;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEfficiencyBasedOnFlateRate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSystemInsulationThickness;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbIsolationThicknes;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDiameter;
        private Infragistics.Win.Misc.UltraLabel lblLossFactorUnit;
        private Infragistics.Win.Misc.UltraLabel lblLossFactor;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneVolume;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneLossFactor;
        private Infragistics.Win.Misc.UltraLabel lblDiameter;
        private Infragistics.Win.Misc.UltraLabel lblIsolationThicknes;
        private Infragistics.Win.Misc.UltraLabel lblVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel lblOuterSurfaceUnit;
    }
}
