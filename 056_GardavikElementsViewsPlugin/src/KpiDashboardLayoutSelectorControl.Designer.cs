namespace Gardavik.Elements.Views.Plugin
{
    partial class KpiDashboardLayoutSelectorControl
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

        private void InitializeComponent()
        {
            this.layoutSelectorUltraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSelectorUltraComboEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutSelectorUltraComboEditor
            // 
            this.layoutSelectorUltraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.layoutSelectorUltraComboEditor.Location = new System.Drawing.Point(3, 3);
            this.layoutSelectorUltraComboEditor.Name = "layoutSelectorUltraComboEditor";
            this.layoutSelectorUltraComboEditor.Size = new System.Drawing.Size(200, 21);
            this.layoutSelectorUltraComboEditor.TabIndex = 4;
            this.layoutSelectorUltraComboEditor.SelectionChanged += new System.EventHandler(this.LayoutSelectorUltraComboEditorSelectionChanged);
            // 
            // KpiDashboardLayoutSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutSelectorUltraComboEditor);
            this.Name = "KpiDashboardLayoutSelectorControl2";
            this.Size = new System.Drawing.Size(206, 27);
            ((System.ComponentModel.ISupportInitialize)(this.layoutSelectorUltraComboEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinEditors.UltraComboEditor layoutSelectorUltraComboEditor;
    }
}
