namespace Gardavik.Plugin.ReverberationTime.ViewControl
{
    partial class ConstructionsToolControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructionsToolControl));
            this.egbFinishOutsideUpMaterial = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpFinishOutsideUpMaterial = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ctrFinishOutsideUpMaterial = new Gardavik.Plugin.ReverberationTime.ViewControl.MaterialControl();
            this.tblMain = new Gardavik.Plugin.ReverberationTime.ViewControl.TableLayoutPanelExtended();
            this.egbFinishInsideBelowMaterial = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpFinishInsideBelowMaterial = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ctrFinishInsideBelowMaterial = new Gardavik.Plugin.ReverberationTime.ViewControl.MaterialControl();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.egbFinishOutsideUpMaterial)).BeginInit();
            this.egbFinishOutsideUpMaterial.SuspendLayout();
            this.egbpFinishOutsideUpMaterial.SuspendLayout();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbFinishInsideBelowMaterial)).BeginInit();
            this.egbFinishInsideBelowMaterial.SuspendLayout();
            this.egbpFinishInsideBelowMaterial.SuspendLayout();
            this.SuspendLayout();
            // 
            // egbFinishOutsideUpMaterial
            // 
            this.egbFinishOutsideUpMaterial.Controls.Add(this.egbpFinishOutsideUpMaterial);
            this.egbFinishOutsideUpMaterial.ExpandedSize = new System.Drawing.Size(527, 157);
            this.egbFinishOutsideUpMaterial.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbFinishOutsideUpMaterial, "egbFinishOutsideUpMaterial");
            this.egbFinishOutsideUpMaterial.Name = "egbFinishOutsideUpMaterial";
            this.egbFinishOutsideUpMaterial.ShowFocus = false;
            this.egbFinishOutsideUpMaterial.TabStop = false;
            // 
            // egbpFinishOutsideUpMaterial
            // 
            resources.ApplyResources(this.egbpFinishOutsideUpMaterial, "egbpFinishOutsideUpMaterial");
            this.egbpFinishOutsideUpMaterial.Controls.Add(this.ctrFinishOutsideUpMaterial);
            this.egbpFinishOutsideUpMaterial.Name = "egbpFinishOutsideUpMaterial";
            // 
            // ctrFinishOutsideUpMaterial
            // 
            resources.ApplyResources(this.ctrFinishOutsideUpMaterial, "ctrFinishOutsideUpMaterial");
            this.ctrFinishOutsideUpMaterial.BackColor = System.Drawing.Color.Transparent;
            this.ctrFinishOutsideUpMaterial.Name = "ctrFinishOutsideUpMaterial";
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.egbFinishOutsideUpMaterial, 0, 0);
            this.tblMain.Controls.Add(this.egbFinishInsideBelowMaterial, 0, 1);
            this.tblMain.Name = "tblMain";
            // 
            // egbFinishInsideBelowMaterial
            // 
            this.egbFinishInsideBelowMaterial.Controls.Add(this.egbpFinishInsideBelowMaterial);
            this.egbFinishInsideBelowMaterial.ExpandedSize = new System.Drawing.Size(527, 157);
            this.egbFinishInsideBelowMaterial.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbFinishInsideBelowMaterial, "egbFinishInsideBelowMaterial");
            this.egbFinishInsideBelowMaterial.Name = "egbFinishInsideBelowMaterial";
            this.egbFinishInsideBelowMaterial.ShowFocus = false;
            this.egbFinishInsideBelowMaterial.TabStop = false;
            // 
            // egbpFinishInsideBelowMaterial
            // 
            resources.ApplyResources(this.egbpFinishInsideBelowMaterial, "egbpFinishInsideBelowMaterial");
            this.egbpFinishInsideBelowMaterial.Controls.Add(this.ctrFinishInsideBelowMaterial);
            this.egbpFinishInsideBelowMaterial.Name = "egbpFinishInsideBelowMaterial";
            // 
            // ctrFinishInsideBelowMaterial
            // 
            resources.ApplyResources(this.ctrFinishInsideBelowMaterial, "ctrFinishInsideBelowMaterial");
            this.ctrFinishInsideBelowMaterial.BackColor = System.Drawing.Color.Transparent;
            this.ctrFinishInsideBelowMaterial.Name = "ctrFinishInsideBelowMaterial";
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ConstructionsToolControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "ConstructionsToolControl";
            ((System.ComponentModel.ISupportInitialize)(this.egbFinishOutsideUpMaterial)).EndInit();
            this.egbFinishOutsideUpMaterial.ResumeLayout(false);
            this.egbFinishOutsideUpMaterial.PerformLayout();
            this.egbpFinishOutsideUpMaterial.ResumeLayout(false);
            this.egbpFinishOutsideUpMaterial.PerformLayout();
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbFinishInsideBelowMaterial)).EndInit();
            this.egbFinishInsideBelowMaterial.ResumeLayout(false);
            this.egbFinishInsideBelowMaterial.PerformLayout();
            this.egbpFinishInsideBelowMaterial.ResumeLayout(false);
            this.egbpFinishInsideBelowMaterial.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox egbFinishOutsideUpMaterial;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpFinishOutsideUpMaterial;
        private TableLayoutPanelExtended tblMain;
        private MaterialControl ctrFinishOutsideUpMaterial;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbFinishInsideBelowMaterial;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpFinishInsideBelowMaterial;
        private MaterialControl ctrFinishInsideBelowMaterial;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
