namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    partial class DhwBoilerCollectiveDirectUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Library.InheritedControls.DoubleBufferedTableLayoutPanel tblDhwBoilerCollectiveDirectUserControl;
        private Infragistics.Win.Misc.UltraLabel lblVolume;
        private Library.InheritedControls.SelectOnTabNumericEditor uneVolume;
        private Infragistics.Win.Misc.UltraLabel lblVolumeUnit;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DhwBoilerCollectiveDirectUserControl));
            this.tblDhwBoilerCollectiveDirectUserControl = new Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblVolume = new Infragistics.Win.Misc.UltraLabel();
            this.uneVolume = new Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this.tblDhwBoilerCollectiveDirectUserControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // tblDhwBoilerCollectiveDirectUserControl
            // 
            resources.ApplyResources(this.tblDhwBoilerCollectiveDirectUserControl, "tblDhwBoilerCollectiveDirectUserControl");
            this.tblDhwBoilerCollectiveDirectUserControl.BackColor = System.Drawing.Color.Transparent;
            this.tblDhwBoilerCollectiveDirectUserControl.Controls.Add(this.lblVolume, 0, 0);
            this.tblDhwBoilerCollectiveDirectUserControl.Controls.Add(this.uneVolume, 1, 0);
            this.tblDhwBoilerCollectiveDirectUserControl.Controls.Add(this.lblVolumeUnit, 2, 0);
            this.tblDhwBoilerCollectiveDirectUserControl.Name = "tblDhwBoilerCollectiveDirectUserControl";
            // 
            // lblVolume
            // 
            resources.ApplyResources(this.lblVolume, "lblVolume");
            this.lblVolume.Name = "lblVolume";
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
            // lblVolumeUnit
            // 
            resources.ApplyResources(this.lblVolumeUnit, "lblVolumeUnit");
            this.lblVolumeUnit.Name = "lblVolumeUnit";
            // 
            // DhwBoilerCollectiveDirectUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblDhwBoilerCollectiveDirectUserControl);
            this.Name = "DhwBoilerCollectiveDirectUserControl";
            this.tblDhwBoilerCollectiveDirectUserControl.ResumeLayout(false);
            this.tblDhwBoilerCollectiveDirectUserControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
