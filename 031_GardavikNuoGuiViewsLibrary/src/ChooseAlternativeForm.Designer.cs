namespace Gardavik.NuoGui.Views.Library
{
    using System.Windows.Forms;

    partial class ChooseAlternativeForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOk;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReplacingTemplate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblReplaceItem;
        private Infragistics.Win.Misc.UltraLabel lblInfoText;
        
        #region Windows Form-Designer generierter Code

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseAlternativeForm));
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.cmbReplacingTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfoText = new Infragistics.Win.Misc.UltraLabel();
            this.lblReplaceItem = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReplacingTemplate)).BeginInit();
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
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblInfoText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblReplaceItem, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbReplacingTemplate, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblInfoText
            // 
            resources.ApplyResources(this.lblInfoText, "lblInfoText");
            this.tableLayoutPanel1.SetColumnSpan(this.lblInfoText, 2);
            this.lblInfoText.Name = "lblInfoText";
            // 
            // lblReplaceItem
            // 
            resources.ApplyResources(this.lblReplaceItem, "lblReplaceItem");
            this.lblReplaceItem.Name = "lblReplaceItem";
            // 
            // ChooseAlternativeForm
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseAlternativeForm";
            ((System.ComponentModel.ISupportInitialize)(this.cmbReplacingTemplate)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
