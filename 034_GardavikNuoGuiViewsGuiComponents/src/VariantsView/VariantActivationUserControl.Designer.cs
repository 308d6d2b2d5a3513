namespace Gardavik.NuoGui.Views.GuiComponents.VariantsView
{
    partial class VariantActivationUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSourceVariants;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.ComboBox comboBoxVariants;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Actieve variant", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariantActivationUserControl));
            this.bindingSourceVariants = new System.Windows.Forms.BindingSource(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.comboBoxVariants = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVariants)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSourceVariants
            // 
            this.bindingSourceVariants.DataSource = typeof(Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant);
            this.bindingSourceVariants.Sort = "";
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // comboBoxVariants
            // 
            this.comboBoxVariants.DataSource = this.bindingSourceVariants;
            this.comboBoxVariants.DisplayMember = "Name";
            this.comboBoxVariants.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxVariants, "comboBoxVariants");
            this.comboBoxVariants.FormattingEnabled = true;
            this.comboBoxVariants.Name = "comboBoxVariants";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.ultraToolTipManager.SetUltraToolTip(this.comboBoxVariants, ultraToolTipInfo1);
            this.comboBoxVariants.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxVariantsOnSelectionChangeCommitted);
            // 
            // VariantActivationUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxVariants);
            this.Name = "VariantActivationUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVariants)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
