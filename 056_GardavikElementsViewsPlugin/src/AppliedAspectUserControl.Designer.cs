namespace Gardavik.Elements.Views.Plugin
{
    partial class AppliedAspectUserControl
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppliedAspectUserControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.bindingSourceAppliedAspect = new System.Windows.Forms.BindingSource(this.components);
            this.ultraComboEditorAspectTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonActivateTemplate = new Infragistics.Win.Misc.UltraButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.bindingSourceAspectTemplates = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAppliedAspect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAspectTemplates)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAspectTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorAspectTemplates
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraComboEditorAspectTemplates.Appearance = appearance1;
            resources.ApplyResources(this.ultraComboEditorAspectTemplates, "ultraComboEditorAspectTemplates");
            this.ultraComboEditorAspectTemplates.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraComboEditorAspectTemplates.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraComboEditorAspectTemplates.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraComboEditorAspectTemplates.DropDownListWidth = -1;
            this.ultraComboEditorAspectTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorAspectTemplates.Name = "ultraComboEditorAspectTemplates";
            this.ultraComboEditorAspectTemplates.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorAspectTemplates.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraComboEditorAspectTemplates.SelectionChangeCommitted += new System.EventHandler(this.UltraComboEditorAspectTemplatesOnSelectionChangeCommitted);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraComboEditorAspectTemplates, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonActivateTemplate, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonActivateTemplate
            // 
            appearance2.Image = "Arrow Next.ico";
            this.buttonActivateTemplate.Appearance = appearance2;
            this.buttonActivateTemplate.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            resources.ApplyResources(this.buttonActivateTemplate, "buttonActivateTemplate");
            this.buttonActivateTemplate.ImageList = this.imageList;
            this.buttonActivateTemplate.Name = "buttonActivateTemplate";
            this.buttonActivateTemplate.Click += new System.EventHandler(this.ButtonActivateTemplateOnClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Arrow Next.ico");
            this.imageList.Images.SetKeyName(1, "Check Errors.ico");
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // AppliedAspectUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AppliedAspectUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAppliedAspect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAspectTemplates)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAspectTemplates)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ImageList imageList;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.BindingSource bindingSourceAspectTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorAspectTemplates;
        private System.Windows.Forms.BindingSource bindingSourceAppliedAspect;
        private Infragistics.Win.Misc.UltraButton buttonActivateTemplate;
    }
}
