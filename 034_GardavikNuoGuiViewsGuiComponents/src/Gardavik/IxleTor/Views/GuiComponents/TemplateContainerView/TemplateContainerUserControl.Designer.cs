namespace Gardavik.IxleTor.Views.GuiComponents.TemplateContainerView
{
    partial class TemplateContainerUserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateContainerUserControl));
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.tableLayoutPanel1 = new Gardavik.IxleTor.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
			this.pnlContainer = new System.Windows.Forms.Panel();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.btnSaveAsNewTemplate = new Infragistics.Win.Misc.UltraButton();
			this.cmbTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.chkFollowTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFollowTemplate)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.pnlContainer, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.pnlHeader, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
			this.btnSaveAsNewTemplate.Click += new System.EventHandler(this.btnSaveAsNewTemplate_Click);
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
			appearance14.ForeColor = System.Drawing.Color.White;
			// 
			// appearance14.FontData
			// 
			resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
			resources.ApplyResources(appearance14, "appearance14");
			appearance14.ForceApplyResources = "FontData|";
			this.chkFollowTemplate.Appearance = appearance14;
			this.chkFollowTemplate.Checked = true;
			this.chkFollowTemplate.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.chkFollowTemplate, "chkFollowTemplate");
			this.chkFollowTemplate.Name = "chkFollowTemplate";
			this.chkFollowTemplate.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.chkFollowTemplate_BeforeCheckStateChanged);
			// 
			// TemplateContainerUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "TemplateContainerUserControl";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFollowTemplate)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

		private Library.BaseClasses.ViewComponentBase userControl;
		private Gardavik.IxleTor.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel pnlContainer;
		private System.Windows.Forms.Panel pnlHeader;
		protected Infragistics.Win.UltraWinEditors.UltraCheckEditor chkFollowTemplate;
		protected Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTemplate;
		protected Infragistics.Win.Misc.UltraButton btnSaveAsNewTemplate;

    }
}
