namespace Gardavik.NuoGui.Views.Gui.MdiChildView
{
    partial class MdiChildForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdiChildForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbUseTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkUseTemplate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlControl = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUseTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseTemplate)).BeginInit();
            this.pnlControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.cmbUseTemplate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkUseTemplate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlControl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(652, 448);
            this.tableLayoutPanel1.TabIndex = 28;
            // 
            // cmbUseTemplate
            // 
            this.cmbUseTemplate.DropDownListWidth = -1;
            this.cmbUseTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbUseTemplate.Location = new System.Drawing.Point(161, 3);
            this.cmbUseTemplate.Name = "cmbUseTemplate";
            this.cmbUseTemplate.Size = new System.Drawing.Size(194, 21);
            this.cmbUseTemplate.TabIndex = 28;
            this.cmbUseTemplate.Visible = false;
            // 
            // chkUseTemplate
            // 
            this.chkUseTemplate.Location = new System.Drawing.Point(3, 3);
            this.chkUseTemplate.Name = "chkUseTemplate";
            this.chkUseTemplate.Size = new System.Drawing.Size(152, 20);
            this.chkUseTemplate.TabIndex = 30;
            this.chkUseTemplate.Text = "Use template:";
            this.chkUseTemplate.Visible = false;
            // 
            // pnlControl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlControl, 2);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(0, 27);
            this.pnlControl.Margin = new System.Windows.Forms.Padding(0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(652, 421);
            this.pnlControl.TabIndex = 31;
            // 
            // MdiChildForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(652, 448);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MdiChildForm";
            this.Text = "MdiChildForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MdiChildFormFormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MdiChildFormFormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUseTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseTemplate)).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUseTemplate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseTemplate;
        private Infragistics.Win.Misc.UltraPanel pnlControl;
    }
}
