using Infragistics.Win;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Form which is visible when editing a templates of plugin
    /// </summary>
    sealed partial class ModuleAspectTemplatesForm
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleAspectTemplatesForm));
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.gridListUserControlTemplates = new Gardavik.NuoGui.Views.Library.List.GridListUserControl();
            this.bindingSourceItems = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.egbAspectData = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.moduleAspectUserControl = new global::Gardavik.Elements.Views.Plugin.ModuleAspectUserControl();
            this.egbAspectDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceItems)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbAspectData)).BeginInit();
            this.egbAspectData.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbAspectDescription)).BeginInit();
            this.egbAspectDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 186;
            // 
            // gridListUserControlTemplates
            // 
            this.gridListUserControlTemplates.ActiveObject = null;
            this.gridListUserControlTemplates.AllowDeleteRowByKey = false;
            resources.ApplyResources(this.gridListUserControlTemplates, "gridListUserControlTemplates");
            this.gridListUserControlTemplates.ExtendedLastColumn = true;
            this.gridListUserControlTemplates.HeaderVisible = true;
            this.gridListUserControlTemplates.IsBindingSourceHandlingChanges = false;
            this.gridListUserControlTemplates.Name = "gridListUserControlTemplates";
            this.gridListUserControlTemplates.OnlyRowSelection = true;
            this.gridListUserControlTemplates.RowFilters = false;
            this.gridListUserControlTemplates.RowSelectors = false;
            this.gridListUserControlTemplates.ShowButton = global::Gardavik.NuoGui.Views.Library.List.GridListUserControl.ToolbarButton.Add | global::Gardavik.NuoGui.Views.Library.List.GridListUserControl.ToolbarButton.Delete | global::Gardavik.NuoGui.Views.Library.List.GridListUserControl.ToolbarButton.Copy;
            this.gridListUserControlTemplates.ToolbarVisible = true;
            this.gridListUserControlTemplates.ViewBindingSource = null;
            this.gridListUserControlTemplates.ViewInputMode = Gardavik.NuoGui.Presenters.Library.ComponentInputModeType.Modifiable;
            this.gridListUserControlTemplates.NewRowRequested += this.GridListUserControlItemsOnNewRowRequested;
            this.gridListUserControlTemplates.CopyRowRequested += this.GridListUserControlItemsOnCopyRowRequested;
            this.gridListUserControlTemplates.DeleteRowRequested += this.GridListUserControlItemsOnUserControlItemsDeleteRowRequested;
            // 
            // bindingSourceItems
            // 
            this.bindingSourceItems.CurrentChanged += new System.EventHandler(this.BindingSourceItemsCurrentChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.egbAspectData, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.egbAspectDescription, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // egbAspectData
            // 
            this.egbAspectData.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this.egbAspectData, "egbAspectData");
            this.egbAspectData.ExpandedSize = new System.Drawing.Size(282, 356);
            this.egbAspectData.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.egbAspectData.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbAspectData.Name = "egbAspectData";
            this.egbAspectData.ShowFocus = false;
            this.egbAspectData.TabStop = false;
            this.egbAspectData.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.WindowsXP;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.moduleAspectUserControl);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // moduleAspectUserControl
            // 
            this.moduleAspectUserControl.AspectControl = null;
            this.moduleAspectUserControl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.moduleAspectUserControl, "moduleAspectUserControl");
            this.moduleAspectUserControl.Name = "moduleAspectUserControl";
            // 
            // egbAspectDescription
            // 
            this.egbAspectDescription.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this.egbAspectDescription, "egbAspectDescription");
            this.egbAspectDescription.ExpandedSize = new System.Drawing.Size(282, 110);
            this.egbAspectDescription.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.egbAspectDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbAspectDescription.Name = "egbAspectDescription";
            this.egbAspectDescription.ShowFocus = false;
            this.egbAspectDescription.TabStop = false;
            this.egbAspectDescription.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.WindowsXP;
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
            this.txtDescription.Name = "txtDescription";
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
            this.txtName.Name = "txtName";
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
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.colVisualisation.Name = "colVisualisation";
            // 
            // ModuleAspectTemplatesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.gridListUserControlTemplates);
            this.Name = "ModuleAspectTemplatesForm";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceItems)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbAspectData)).EndInit();
            this.egbAspectData.ResumeLayout(false);
            this.egbAspectData.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbAspectDescription)).EndInit();
            this.egbAspectDescription.ResumeLayout(false);
            this.egbAspectDescription.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private global::Gardavik.NuoGui.Views.Library.List.GridListUserControl gridListUserControlTemplates;
        private System.Windows.Forms.BindingSource bindingSourceItems;
        private global::Gardavik.Elements.Views.Plugin.ModuleAspectUserControl moduleAspectUserControl;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbAspectData;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbAspectDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private global::Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.Misc.UltraLabel lblVisualisation;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colVisualisation;
    }
}
