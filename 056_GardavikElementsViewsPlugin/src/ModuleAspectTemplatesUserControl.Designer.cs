namespace Gardavik.Elements.Views.Plugin
{
    partial class ModuleAspectTemplatesUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleAspectTemplatesUserControl));
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.tblModuleAspectTemplates = new System.Windows.Forms.TableLayoutPanel();
            this.moduleAspectUserControl = new Gardavik.Elements.Views.Plugin.ModuleAspectUserControl();
            this.egbAspectDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new System.Windows.Forms.TableLayoutPanel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.pnlAspectTemplates = new Infragistics.Win.Misc.UltraPanel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblModuleAspectTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbAspectDescription)).BeginInit();
            this.egbAspectDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            this.pnlAspectTemplates.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 186;
            // 
            // tblModuleAspectTemplates
            // 
            resources.ApplyResources(this.tblModuleAspectTemplates, "tblModuleAspectTemplates");
            this.tblModuleAspectTemplates.Controls.Add(this.moduleAspectUserControl, 0, 2);
            this.tblModuleAspectTemplates.Controls.Add(this.egbAspectDescription, 0, 0);
            this.tblModuleAspectTemplates.Name = "tblModuleAspectTemplates";
            // 
            // moduleAspectUserControl
            // 
            this.moduleAspectUserControl.AspectControl = null;
            resources.ApplyResources(this.moduleAspectUserControl, "moduleAspectUserControl");
            this.moduleAspectUserControl.BackColor = System.Drawing.Color.Transparent;
            this.moduleAspectUserControl.Name = "moduleAspectUserControl";
            // 
            // egbAspectDescription
            // 
            this.egbAspectDescription.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this.egbAspectDescription, "egbAspectDescription");
            this.egbAspectDescription.ExpandedSize = new System.Drawing.Size(301, 110);
            this.egbAspectDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbAspectDescription.Name = "egbAspectDescription";
            this.egbAspectDescription.ShowFocus = false;
            this.egbAspectDescription.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblDescription);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // tblDescription
            // 
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Controls.Add(this.lblVisualisation, 0, 2);
            this.tblDescription.Controls.Add(this.colVisualisation, 1, 2);
            this.tblDescription.Name = "tblDescription";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.lblVisualisation.Name = "lblVisualisation";
            // 
            // colVisualisation
            // 
            this.colVisualisation.Color = System.Drawing.Color.White;
            this.colVisualisation.DefaultColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.colVisualisation.Name = "colVisualisation";
            this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            // 
            // pnlAspectTemplates
            // 
            resources.ApplyResources(this.pnlAspectTemplates, "pnlAspectTemplates");
            this.pnlAspectTemplates.Name = "pnlAspectTemplates";
            // 
            // ModuleAspectTemplatesUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblModuleAspectTemplates);
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.pnlAspectTemplates);
            this.Name = "ModuleAspectTemplatesUserControl";
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            this.tblModuleAspectTemplates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbAspectDescription)).EndInit();
            this.egbAspectDescription.ResumeLayout(false);
            this.egbAspectDescription.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
            this.pnlAspectTemplates.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private System.Windows.Forms.TableLayoutPanel tblModuleAspectTemplates;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbAspectDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TableLayoutPanel tblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.Misc.UltraLabel lblVisualisation;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colVisualisation;
        private ModuleAspectUserControl moduleAspectUserControl;
        private Infragistics.Win.Misc.UltraPanel pnlAspectTemplates;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
