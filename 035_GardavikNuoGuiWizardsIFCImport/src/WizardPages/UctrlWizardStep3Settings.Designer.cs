namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages
{
    partial class UctrlWizardStep3Settings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep3Settings));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.checkBoxDoMergeColumn = new System.Windows.Forms.CheckBox();
            this.optionImportType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.checkboxDoSubfaceImport = new System.Windows.Forms.CheckBox();
            this.checkboxStitching = new System.Windows.Forms.CheckBox();
            this.radioButtonMergedImport = new System.Windows.Forms.RadioButton();
            this.radioButtonDefaultImport = new System.Windows.Forms.RadioButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionImportType)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ultraGroupBox2
            // 
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Controls.Add(this.checkBoxDoMergeColumn);
            this.ultraGroupBox2.Controls.Add(this.optionImportType);
            this.ultraGroupBox2.Controls.Add(this.checkboxDoSubfaceImport);
            this.ultraGroupBox2.Controls.Add(this.checkboxStitching);
            this.helpProvider1.SetHelpKeyword(this.ultraGroupBox2, resources.GetString("ultraGroupBox2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraGroupBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraGroupBox2.HelpNavigator"))));
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.helpProvider1.SetShowHelp(this.ultraGroupBox2, ((bool)(resources.GetObject("ultraGroupBox2.ShowHelp"))));
            // 
            // checkBoxDoMergeColumn
            // 
            resources.ApplyResources(this.checkBoxDoMergeColumn, "checkBoxDoMergeColumn");
            this.helpProvider1.SetHelpKeyword(this.checkBoxDoMergeColumn, resources.GetString("checkBoxDoMergeColumn.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.checkBoxDoMergeColumn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxDoMergeColumn.HelpNavigator"))));
            this.checkBoxDoMergeColumn.Name = "checkBoxDoMergeColumn";
            this.helpProvider1.SetShowHelp(this.checkBoxDoMergeColumn, ((bool)(resources.GetObject("checkBoxDoMergeColumn.ShowHelp"))));
            this.checkBoxDoMergeColumn.UseVisualStyleBackColor = true;
            // 
            // optionImportType
            // 
            this.optionImportType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.helpProvider1.SetHelpKeyword(this.optionImportType, resources.GetString("optionImportType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.optionImportType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionImportType.HelpNavigator"))));
            this.optionImportType.ItemOrigin = new System.Drawing.Point(5, 0);
            valueListItem1.DataValue = "Default";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "Merged";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.optionImportType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optionImportType.ItemSpacingVertical = 5;
            resources.ApplyResources(this.optionImportType, "optionImportType");
            this.optionImportType.Name = "optionImportType";
            this.helpProvider1.SetShowHelp(this.optionImportType, ((bool)(resources.GetObject("optionImportType.ShowHelp"))));
            // 
            // checkboxDoSubfaceImport
            // 
            resources.ApplyResources(this.checkboxDoSubfaceImport, "checkboxDoSubfaceImport");
            this.helpProvider1.SetHelpKeyword(this.checkboxDoSubfaceImport, resources.GetString("checkboxDoSubfaceImport.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.checkboxDoSubfaceImport, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkboxDoSubfaceImport.HelpNavigator"))));
            this.checkboxDoSubfaceImport.Name = "checkboxDoSubfaceImport";
            this.helpProvider1.SetShowHelp(this.checkboxDoSubfaceImport, ((bool)(resources.GetObject("checkboxDoSubfaceImport.ShowHelp"))));
            this.checkboxDoSubfaceImport.UseVisualStyleBackColor = true;
            // 
            // checkboxStitching
            // 
            resources.ApplyResources(this.checkboxStitching, "checkboxStitching");
            this.helpProvider1.SetHelpKeyword(this.checkboxStitching, resources.GetString("checkboxStitching.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.checkboxStitching, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkboxStitching.HelpNavigator"))));
            this.checkboxStitching.Name = "checkboxStitching";
            this.helpProvider1.SetShowHelp(this.checkboxStitching, ((bool)(resources.GetObject("checkboxStitching.ShowHelp"))));
            this.checkboxStitching.UseVisualStyleBackColor = true;
            // 
            // radioButtonMergedImport
            // 
            resources.ApplyResources(this.radioButtonMergedImport, "radioButtonMergedImport");
            this.radioButtonMergedImport.Name = "radioButtonMergedImport";
            this.helpProvider1.SetShowHelp(this.radioButtonMergedImport, ((bool)(resources.GetObject("radioButtonMergedImport.ShowHelp"))));
            this.radioButtonMergedImport.TabStop = true;
            this.radioButtonMergedImport.Tag = "1";
            this.radioButtonMergedImport.UseVisualStyleBackColor = true;
            // 
            // radioButtonDefaultImport
            // 
            resources.ApplyResources(this.radioButtonDefaultImport, "radioButtonDefaultImport");
            this.radioButtonDefaultImport.Name = "radioButtonDefaultImport";
            this.helpProvider1.SetShowHelp(this.radioButtonDefaultImport, ((bool)(resources.GetObject("radioButtonDefaultImport.ShowHelp"))));
            this.radioButtonDefaultImport.Tag = "0";
            this.radioButtonDefaultImport.UseVisualStyleBackColor = true;
            // 
            // UctrlWizardStep3Settings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox2);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep3Settings";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionImportType)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.CheckBox checkboxStitching;
        private System.Windows.Forms.RadioButton radioButtonMergedImport;
        private System.Windows.Forms.RadioButton radioButtonDefaultImport;
        private System.Windows.Forms.CheckBox checkboxDoSubfaceImport;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionImportType;
        private System.Windows.Forms.CheckBox checkBoxDoMergeColumn;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
