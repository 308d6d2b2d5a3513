namespace Gardavik.Elements.Views.Plugin
{
    partial class RepeatClusterSettingsView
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepeatClusterSettingsView));
            this.ultraExpandableGroupBox = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.repeatClusterSettingsGridListControl = new Gardavik.Elements.Views.Plugin.RepeatClusterSettingsGridListControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox)).BeginInit();
            this.ultraExpandableGroupBox.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExpandableGroupBox
            // 
            this.ultraExpandableGroupBox.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this.ultraExpandableGroupBox, "ultraExpandableGroupBox");
            this.ultraExpandableGroupBox.ExpandedSize = new System.Drawing.Size(492, 200);
            this.ultraExpandableGroupBox.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.ultraExpandableGroupBox.Name = "ultraExpandableGroupBox";
            this.ultraExpandableGroupBox.ShowFocus = false;
            this.ultraExpandableGroupBox.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.repeatClusterSettingsGridListControl);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // repeatClusterSettingsGridListControl
            // 
            this.repeatClusterSettingsGridListControl.DataItem = null;
            resources.ApplyResources(this.repeatClusterSettingsGridListControl, "repeatClusterSettingsGridListControl");
            this.repeatClusterSettingsGridListControl.EditContent = true;
            this.repeatClusterSettingsGridListControl.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Default;
            this.repeatClusterSettingsGridListControl.HeaderVisible = true;
            this.repeatClusterSettingsGridListControl.Name = "repeatClusterSettingsGridListControl";
            this.repeatClusterSettingsGridListControl.RowFilters = true;
            this.repeatClusterSettingsGridListControl.RowSelectors = true;
            this.repeatClusterSettingsGridListControl.SearchColumnKey = "Name";
            this.repeatClusterSettingsGridListControl.StandardButtonEnabled = Gardavik.NuoGui.Presenters.Library.StandardButton.Search | Gardavik.NuoGui.Presenters.Library.StandardButton.ExportToExcel | Gardavik.NuoGui.Presenters.Library.StandardButton.New | Gardavik.NuoGui.Presenters.Library.StandardButton.Copy | Gardavik.NuoGui.Presenters.Library.StandardButton.Delete;
            this.repeatClusterSettingsGridListControl.StandardButtonHandlingExternally = Gardavik.NuoGui.Presenters.Library.StandardButton.None;
            this.repeatClusterSettingsGridListControl.StandardButtonVisible = Gardavik.NuoGui.Presenters.Library.StandardButton.Search | Gardavik.NuoGui.Presenters.Library.StandardButton.ExportToExcel;
            // 
            // RepeatClusterSettingsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraExpandableGroupBox);
            this.Name = "RepeatClusterSettingsView";
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox)).EndInit();
            this.ultraExpandableGroupBox.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Gardavik.Elements.Views.Plugin.RepeatClusterSettingsGridListControl repeatClusterSettingsGridListControl;
    }
}
