namespace Gardavik.Elements.Views.Plugin
{
    partial class AppliedAspectDataControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppliedAspectDataControl));
            this.bindingSourceAppliedAspect = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.moduleAspectUserControl1 = new Gardavik.Elements.Views.Plugin.ModuleAspectUserControl();
            this.TemplateSelectionPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTemplateSelection = new System.Windows.Forms.TableLayoutPanel();
            this.UseTemplateCheckBox = new System.Windows.Forms.CheckBox();
            this.AppliedAspectTemplateControl = new Gardavik.Elements.Views.Plugin.AppliedAspectUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAppliedAspect)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.TemplateSelectionPanel.SuspendLayout();
            this.tableLayoutPanelTemplateSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.moduleAspectUserControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TemplateSelectionPanel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // moduleAspectUserControl1
            // 
            resources.ApplyResources(this.moduleAspectUserControl1, "moduleAspectUserControl1");
            this.moduleAspectUserControl1.AspectControl = null;
            this.moduleAspectUserControl1.BackColor = System.Drawing.SystemColors.Control;
            this.moduleAspectUserControl1.Name = "moduleAspectUserControl1";
            // 
            // TemplateSelectionPanel
            // 
            resources.ApplyResources(this.TemplateSelectionPanel, "TemplateSelectionPanel");
            this.TemplateSelectionPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.TemplateSelectionPanel.Controls.Add(this.tableLayoutPanelTemplateSelection);
            this.TemplateSelectionPanel.Name = "TemplateSelectionPanel";
            // 
            // tableLayoutPanelTemplateSelection
            // 
            resources.ApplyResources(this.tableLayoutPanelTemplateSelection, "tableLayoutPanelTemplateSelection");
            this.tableLayoutPanelTemplateSelection.Controls.Add(this.UseTemplateCheckBox, 0, 0);
            this.tableLayoutPanelTemplateSelection.Controls.Add(this.AppliedAspectTemplateControl, 0, 1);
            this.tableLayoutPanelTemplateSelection.Name = "tableLayoutPanelTemplateSelection";
            // 
            // UseTemplateCheckBox
            // 
            resources.ApplyResources(this.UseTemplateCheckBox, "UseTemplateCheckBox");
            this.UseTemplateCheckBox.Name = "UseTemplateCheckBox";
            this.UseTemplateCheckBox.UseVisualStyleBackColor = true;
            this.UseTemplateCheckBox.CheckedChanged += new System.EventHandler(this.UseTemplateCheckBoxOnCheckedChanged);
            // 
            // AppliedAspectTemplateControl
            // 
            resources.ApplyResources(this.AppliedAspectTemplateControl, "AppliedAspectTemplateControl");
            this.AppliedAspectTemplateControl.AppliedAspectWrapper = null;
            this.AppliedAspectTemplateControl.AspectDefinition = null;
            this.AppliedAspectTemplateControl.Name = "AppliedAspectTemplateControl";
            // 
            // AppliedAspectDataControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AppliedAspectDataControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAppliedAspect)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.TemplateSelectionPanel.ResumeLayout(false);
            this.tableLayoutPanelTemplateSelection.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSourceAppliedAspect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel TemplateSelectionPanel;
        private System.Windows.Forms.CheckBox UseTemplateCheckBox;
        private ModuleAspectUserControl moduleAspectUserControl1;
        private AppliedAspectUserControl AppliedAspectTemplateControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTemplateSelection;
    }
}
