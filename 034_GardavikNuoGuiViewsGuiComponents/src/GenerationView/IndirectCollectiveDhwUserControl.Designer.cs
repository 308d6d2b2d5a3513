namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    partial class IndirectCollectiveDhwUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.HelpProvider helpProvider1;
		private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblIndirectCollectiveDhwSystemUserControl;
		private Infragistics.Win.Misc.UltraLabel lblSystemInsulationThickness;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSystemInsulationThickness;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEfficiencyBasedOnFlateRate;
		private Infragistics.Win.Misc.UltraExpandableGroupBox egbIndirectCollectiveDhw;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpIndirectCollectiveDhw;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndirectCollectiveDhwUserControl));
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.egbIndirectCollectiveDhw = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.egbpIndirectCollectiveDhw = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblIndirectCollectiveDhwSystemUserControl = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblSystemInsulationThickness = new Infragistics.Win.Misc.UltraLabel();
			this.cmbSystemInsulationThickness = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.chkEfficiencyBasedOnFlateRate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.egbIndirectCollectiveDhw)).BeginInit();
			this.egbIndirectCollectiveDhw.SuspendLayout();
			this.egbpIndirectCollectiveDhw.SuspendLayout();
			this.tblIndirectCollectiveDhwSystemUserControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbSystemInsulationThickness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEfficiencyBasedOnFlateRate)).BeginInit();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// egbIndirectCollectiveDhw
			// 
			this.egbIndirectCollectiveDhw.Controls.Add(this.egbpIndirectCollectiveDhw);
			this.egbIndirectCollectiveDhw.ExpandedSize = new System.Drawing.Size(525, 83);
			this.egbIndirectCollectiveDhw.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbIndirectCollectiveDhw, "egbIndirectCollectiveDhw");
			this.egbIndirectCollectiveDhw.Name = "egbIndirectCollectiveDhw";
			this.egbIndirectCollectiveDhw.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbIndirectCollectiveDhw, ((bool)(resources.GetObject("egbIndirectCollectiveDhw.ShowHelp"))));
			this.egbIndirectCollectiveDhw.TabStop = false;
			// 
			// egbpIndirectCollectiveDhw
			// 
			resources.ApplyResources(this.egbpIndirectCollectiveDhw, "egbpIndirectCollectiveDhw");
			this.egbpIndirectCollectiveDhw.Controls.Add(this.tblIndirectCollectiveDhwSystemUserControl);
			this.egbpIndirectCollectiveDhw.Name = "egbpIndirectCollectiveDhw";
			this.helpProvider1.SetShowHelp(this.egbpIndirectCollectiveDhw, ((bool)(resources.GetObject("egbpIndirectCollectiveDhw.ShowHelp"))));
			// 
			// tblIndirectCollectiveDhwSystemUserControl
			// 
			resources.ApplyResources(this.tblIndirectCollectiveDhwSystemUserControl, "tblIndirectCollectiveDhwSystemUserControl");
			this.tblIndirectCollectiveDhwSystemUserControl.BackColor = System.Drawing.Color.Transparent;
			this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.lblSystemInsulationThickness, 0, 1);
			this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.cmbSystemInsulationThickness, 1, 1);
			this.tblIndirectCollectiveDhwSystemUserControl.Controls.Add(this.chkEfficiencyBasedOnFlateRate, 0, 0);
			this.tblIndirectCollectiveDhwSystemUserControl.Name = "tblIndirectCollectiveDhwSystemUserControl";
			this.helpProvider1.SetShowHelp(this.tblIndirectCollectiveDhwSystemUserControl, ((bool)(resources.GetObject("tblIndirectCollectiveDhwSystemUserControl.ShowHelp"))));
			// 
			// lblSystemInsulationThickness
			// 
			resources.ApplyResources(this.lblSystemInsulationThickness, "lblSystemInsulationThickness");
			this.lblSystemInsulationThickness.Name = "lblSystemInsulationThickness";
			this.helpProvider1.SetShowHelp(this.lblSystemInsulationThickness, ((bool)(resources.GetObject("lblSystemInsulationThickness.ShowHelp"))));
			// 
			// cmbSystemInsulationThickness
			// 
			this.tblIndirectCollectiveDhwSystemUserControl.SetColumnSpan(this.cmbSystemInsulationThickness, 2);
			this.cmbSystemInsulationThickness.DropDownListWidth = -1;
			this.cmbSystemInsulationThickness.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.helpProvider1.SetHelpKeyword(this.cmbSystemInsulationThickness, resources.GetString("cmbSystemInsulationThickness.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbSystemInsulationThickness, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSystemInsulationThickness.HelpNavigator"))));
			resources.ApplyResources(this.cmbSystemInsulationThickness, "cmbSystemInsulationThickness");
			this.cmbSystemInsulationThickness.Name = "cmbSystemInsulationThickness";
			this.helpProvider1.SetShowHelp(this.cmbSystemInsulationThickness, ((bool)(resources.GetObject("cmbSystemInsulationThickness.ShowHelp"))));
			// 
			// chkEfficiencyBasedOnFlateRate
			// 
			resources.ApplyResources(this.chkEfficiencyBasedOnFlateRate, "chkEfficiencyBasedOnFlateRate");
			this.tblIndirectCollectiveDhwSystemUserControl.SetColumnSpan(this.chkEfficiencyBasedOnFlateRate, 3);
			this.helpProvider1.SetHelpKeyword(this.chkEfficiencyBasedOnFlateRate, resources.GetString("chkEfficiencyBasedOnFlateRate.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkEfficiencyBasedOnFlateRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkEfficiencyBasedOnFlateRate.HelpNavigator"))));
			this.chkEfficiencyBasedOnFlateRate.Name = "chkEfficiencyBasedOnFlateRate";
			this.helpProvider1.SetShowHelp(this.chkEfficiencyBasedOnFlateRate, ((bool)(resources.GetObject("chkEfficiencyBasedOnFlateRate.ShowHelp"))));
			// 
			// IndirectCollectiveDhwUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.egbIndirectCollectiveDhw);
			this.Name = "IndirectCollectiveDhwUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.egbIndirectCollectiveDhw)).EndInit();
			this.egbIndirectCollectiveDhw.ResumeLayout(false);
			this.egbIndirectCollectiveDhw.PerformLayout();
			this.egbpIndirectCollectiveDhw.ResumeLayout(false);
			this.egbpIndirectCollectiveDhw.PerformLayout();
			this.tblIndirectCollectiveDhwSystemUserControl.ResumeLayout(false);
			this.tblIndirectCollectiveDhwSystemUserControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbSystemInsulationThickness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEfficiencyBasedOnFlateRate)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion
    }
}
