namespace Gardavik.Elements.Views.Plugin
{
    partial class AppliedGroupUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSourceGroups;
        private System.Windows.Forms.BindingSource bindingSourceAppliedGroup;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorGroups;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraButton buttonActivateGroup;
        private System.Windows.Forms.ImageList imageList;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppliedGroupUserControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.bindingSourceGroups = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceAppliedGroup = new System.Windows.Forms.BindingSource(this.components);
            this.ultraComboEditorGroups = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonActivateGroup = new Infragistics.Win.Misc.UltraButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAppliedGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGroups)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraComboEditorGroups
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraComboEditorGroups.Appearance = appearance1;
            resources.ApplyResources(this.ultraComboEditorGroups, "ultraComboEditorGroups");
            this.ultraComboEditorGroups.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraComboEditorGroups.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraComboEditorGroups.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraComboEditorGroups.DropDownListWidth = -1;
            this.ultraComboEditorGroups.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorGroups.Name = "ultraComboEditorGroups";
            this.ultraComboEditorGroups.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorGroups.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.buttonActivateGroup, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraComboEditorGroups, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonActivateGroup
            // 
            appearance2.Image = "Arrow Next.ico";
            this.buttonActivateGroup.Appearance = appearance2;
            this.buttonActivateGroup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            resources.ApplyResources(this.buttonActivateGroup, "buttonActivateGroup");
            this.buttonActivateGroup.ImageList = this.imageList;
            this.buttonActivateGroup.Name = "buttonActivateGroup";
            this.buttonActivateGroup.Click += new System.EventHandler(this.ButtonActivateGroupOnClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Arrow Next.ico");
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // AppliedGroupUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AppliedGroupUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAppliedGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGroups)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
