namespace Gardavik.NuoGui.Views.GuiComponents.TemplateContainerView
{
    partial class TemplateContainerUserControlBase
    {
        #region Constants, Externs and Types

        private System.ComponentModel.IContainer components;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblTemplateContainer;
        private System.Windows.Forms.Panel pnlHeader;

        #endregion // Constants, Externs and Types

        #region Methods and Operators

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gardavik.NuoGui.Views.GuiComponents.TemplateContainerView.TemplateContainerUserControlBase));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.tblTemplateContainer = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.btnSaveAsNewTemplate = new Infragistics.Win.Misc.UltraButton();
            this.cmbTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkFollowTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tblTemplateContainer.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFollowTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // tblTemplateContainer
            // 
            resources.ApplyResources(this.tblTemplateContainer, "tblTemplateContainer");
            this.tblTemplateContainer.Controls.Add(this.pnlContainer, 0, 1);
            this.tblTemplateContainer.Controls.Add(this.pnlHeader, 0, 0);
            this.tblTemplateContainer.Name = "tblTemplateContainer";
            // 
            // pnlContainer
            // 
            resources.ApplyResources(this.pnlContainer, "pnlContainer");
            this.pnlContainer.Name = "pnlContainer";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlHeader.Controls.Add(this.btnSaveAsNewTemplate);
            this.pnlHeader.Controls.Add(this.cmbTemplate);
            this.pnlHeader.Controls.Add(this.chkFollowTemplate);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // btnSaveAsNewTemplate
            // 
            resources.ApplyResources(this.btnSaveAsNewTemplate, "btnSaveAsNewTemplate");
            this.btnSaveAsNewTemplate.Name = "btnSaveAsNewTemplate";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownListWidth = -1;
            this.cmbTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbTemplate, "cmbTemplate");
            this.cmbTemplate.Name = "cmbTemplate";
            // 
            // chkFollowTemplate
            // 
            appearance3.ForeColor = System.Drawing.Color.White;
            this.chkFollowTemplate.Appearance = appearance3;
            this.chkFollowTemplate.Checked = true;
            this.chkFollowTemplate.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkFollowTemplate, "chkFollowTemplate");
            this.chkFollowTemplate.Name = "chkFollowTemplate";
            // 
            // TemplateContainerUserControlBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblTemplateContainer);
            this.Name = "TemplateContainerUserControlBase";
            this.tblTemplateContainer.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFollowTemplate)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion // Methods and Operators

        protected Infragistics.Win.Misc.UltraButton btnSaveAsNewTemplate;
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTemplate;
        protected Infragistics.Win.UltraWinEditors.UltraCheckEditor chkFollowTemplate;
        protected System.Windows.Forms.Panel pnlContainer;
    }
}
