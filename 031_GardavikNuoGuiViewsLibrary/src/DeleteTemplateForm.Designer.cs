using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.Library
{
    partial class DeleteTemplateForm
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteTemplateForm));
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.cmbReplacingTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblInfoText = new Infragistics.Win.Misc.UltraLabel();
            this.chkUseReplacingTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblReplaceItem = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReplacingTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseReplacingTemplate)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // cmbReplacingTemplate
            // 
            resources.ApplyResources(this.cmbReplacingTemplate, "cmbReplacingTemplate");
            this.cmbReplacingTemplate.DropDownListWidth = -1;
            this.cmbReplacingTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbReplacingTemplate.Name = "cmbReplacingTemplate";
            this.tableLayoutPanel1.SetRowSpan(this.cmbReplacingTemplate, 2);
            // 
            // lblInfoText
            // 
            resources.ApplyResources(this.lblInfoText, "lblInfoText");
            this.lblInfoText.Name = "lblInfoText";
            // 
            // chkUseReplacingTemplate
            // 
            resources.ApplyResources(this.chkUseReplacingTemplate, "chkUseReplacingTemplate");
            this.chkUseReplacingTemplate.Name = "chkUseReplacingTemplate";
            this.chkUseReplacingTemplate.CheckedChanged += new System.EventHandler(this.ultraCheckEditor1_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chkUseReplacingTemplate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbReplacingTemplate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblReplaceItem, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblReplaceItem
            // 
            resources.ApplyResources(this.lblReplaceItem, "lblReplaceItem");
            this.lblReplaceItem.Name = "lblReplaceItem";
            // 
            // DeleteTemplateForm
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblInfoText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteTemplateForm";
            ((System.ComponentModel.ISupportInitialize)(this.cmbReplacingTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseReplacingTemplate)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOk;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReplacingTemplate;
        private Infragistics.Win.Misc.UltraLabel lblInfoText;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseReplacingTemplate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblReplaceItem;

        #endregion
    }
}
