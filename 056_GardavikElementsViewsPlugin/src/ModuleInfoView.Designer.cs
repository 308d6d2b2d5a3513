namespace Gardavik.Elements.Views.Plugin
{
    partial class ModuleInfoView
    {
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraGridModules = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bindingSourceModules = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceModules)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridModules
            // 
            this.ultraGridModules.DataMember = null;
            this.ultraGridModules.DataSource = this.bindingSourceModules;
            this.ultraGridModules.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGridModules.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridModules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridModules.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridModules.Location = new System.Drawing.Point(0, 0);
            this.ultraGridModules.Name = "ultraGridModules";
            this.ultraGridModules.Size = new System.Drawing.Size(150, 150);
            this.ultraGridModules.TabIndex = 0;
            this.ultraGridModules.Text = "Modules";
            this.ultraGridModules.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.UltraGridModulesClickCell);
            // 
            // bindingSourceModules
            // 
            this.bindingSourceModules.AllowNew = true;
            // 
            // ModuleInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridModules);
            this.Name = "ModuleInfoView";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceModules)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridModules;
        private System.Windows.Forms.BindingSource bindingSourceModules;
    }
}
