namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
    partial class UctrlWizardStep6Templates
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep6Templates));
            this.cmbRoomRequirementsTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbArchitecturalTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbEmissionTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbVentilationTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSubmitTemplatesToRooms = new System.Windows.Forms.Label();
            this.lblOrganizationTemplates = new System.Windows.Forms.Label();
            this.lblVentilationTemplates = new System.Windows.Forms.Label();
            this.lblArchitecturalTemplates = new System.Windows.Forms.Label();
            this.lblRoomRequirementsTemplates = new System.Windows.Forms.Label();
            this.cmbOrganizationTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEmissionTemplates = new System.Windows.Forms.Label();
            this.lblEmissionDhwTemplates = new System.Windows.Forms.Label();
            this.cmbEmissionDhwTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tableLayoutPanelTemplates = new System.Windows.Forms.TableLayoutPanel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomRequirementsTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbArchitecturalTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmissionTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrganizationTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmissionDhwTemplates)).BeginInit();
            this.tableLayoutPanelTemplates.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // cmbRoomRequirementsTemplates
            // 
            this.cmbRoomRequirementsTemplates.DropDownListWidth = -1;
            this.cmbRoomRequirementsTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoomRequirementsTemplates, resources.GetString("cmbRoomRequirementsTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoomRequirementsTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoomRequirementsTemplates.HelpNavigator"))));
            resources.ApplyResources(this.cmbRoomRequirementsTemplates, "cmbRoomRequirementsTemplates");
            this.cmbRoomRequirementsTemplates.Name = "cmbRoomRequirementsTemplates";
            this.helpProvider1.SetShowHelp(this.cmbRoomRequirementsTemplates, ((bool)(resources.GetObject("cmbRoomRequirementsTemplates.ShowHelp"))));
            // 
            // cmbArchitecturalTemplates
            // 
            this.cmbArchitecturalTemplates.DropDownListWidth = -1;
            this.cmbArchitecturalTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbArchitecturalTemplates, resources.GetString("cmbArchitecturalTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbArchitecturalTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbArchitecturalTemplates.HelpNavigator"))));
            resources.ApplyResources(this.cmbArchitecturalTemplates, "cmbArchitecturalTemplates");
            this.cmbArchitecturalTemplates.Name = "cmbArchitecturalTemplates";
            this.helpProvider1.SetShowHelp(this.cmbArchitecturalTemplates, ((bool)(resources.GetObject("cmbArchitecturalTemplates.ShowHelp"))));
            // 
            // cmbEmissionTemplates
            // 
            this.cmbEmissionTemplates.DropDownListWidth = -1;
            this.cmbEmissionTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbEmissionTemplates, resources.GetString("cmbEmissionTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEmissionTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEmissionTemplates.HelpNavigator"))));
            resources.ApplyResources(this.cmbEmissionTemplates, "cmbEmissionTemplates");
            this.cmbEmissionTemplates.Name = "cmbEmissionTemplates";
            this.helpProvider1.SetShowHelp(this.cmbEmissionTemplates, ((bool)(resources.GetObject("cmbEmissionTemplates.ShowHelp"))));
            // 
            // cmbVentilationTemplates
            // 
            this.cmbVentilationTemplates.DropDownListWidth = -1;
            this.cmbVentilationTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationTemplates, resources.GetString("cmbVentilationTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationTemplates.HelpNavigator"))));
            resources.ApplyResources(this.cmbVentilationTemplates, "cmbVentilationTemplates");
            this.cmbVentilationTemplates.Name = "cmbVentilationTemplates";
            this.helpProvider1.SetShowHelp(this.cmbVentilationTemplates, ((bool)(resources.GetObject("cmbVentilationTemplates.ShowHelp"))));
            // 
            // lblSubmitTemplatesToRooms
            // 
            resources.ApplyResources(this.lblSubmitTemplatesToRooms, "lblSubmitTemplatesToRooms");
            this.tableLayoutPanelTemplates.SetColumnSpan(this.lblSubmitTemplatesToRooms, 2);
            this.lblSubmitTemplatesToRooms.Name = "lblSubmitTemplatesToRooms";
            this.helpProvider1.SetShowHelp(this.lblSubmitTemplatesToRooms, ((bool)(resources.GetObject("lblSubmitTemplatesToRooms.ShowHelp"))));
            // 
            // lblOrganizationTemplates
            // 
            resources.ApplyResources(this.lblOrganizationTemplates, "lblOrganizationTemplates");
            this.lblOrganizationTemplates.Name = "lblOrganizationTemplates";
            this.helpProvider1.SetShowHelp(this.lblOrganizationTemplates, ((bool)(resources.GetObject("lblOrganizationTemplates.ShowHelp"))));
            // 
            // lblVentilationTemplates
            // 
            resources.ApplyResources(this.lblVentilationTemplates, "lblVentilationTemplates");
            this.lblVentilationTemplates.Name = "lblVentilationTemplates";
            this.helpProvider1.SetShowHelp(this.lblVentilationTemplates, ((bool)(resources.GetObject("lblVentilationTemplates.ShowHelp"))));
            // 
            // lblArchitecturalTemplates
            // 
            resources.ApplyResources(this.lblArchitecturalTemplates, "lblArchitecturalTemplates");
            this.lblArchitecturalTemplates.Name = "lblArchitecturalTemplates";
            this.helpProvider1.SetShowHelp(this.lblArchitecturalTemplates, ((bool)(resources.GetObject("lblArchitecturalTemplates.ShowHelp"))));
            // 
            // lblRoomRequirementsTemplates
            // 
            resources.ApplyResources(this.lblRoomRequirementsTemplates, "lblRoomRequirementsTemplates");
            this.lblRoomRequirementsTemplates.Name = "lblRoomRequirementsTemplates";
            this.helpProvider1.SetShowHelp(this.lblRoomRequirementsTemplates, ((bool)(resources.GetObject("lblRoomRequirementsTemplates.ShowHelp"))));
            // 
            // cmbOrganizationTemplates
            // 
            this.cmbOrganizationTemplates.DropDownListWidth = -1;
            this.cmbOrganizationTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbOrganizationTemplates, resources.GetString("cmbOrganizationTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOrganizationTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOrganizationTemplates.HelpNavigator"))));
            resources.ApplyResources(this.cmbOrganizationTemplates, "cmbOrganizationTemplates");
            this.cmbOrganizationTemplates.Name = "cmbOrganizationTemplates";
            this.helpProvider1.SetShowHelp(this.cmbOrganizationTemplates, ((bool)(resources.GetObject("cmbOrganizationTemplates.ShowHelp"))));
            // 
            // lblEmissionTemplates
            // 
            resources.ApplyResources(this.lblEmissionTemplates, "lblEmissionTemplates");
            this.lblEmissionTemplates.Name = "lblEmissionTemplates";
            this.helpProvider1.SetShowHelp(this.lblEmissionTemplates, ((bool)(resources.GetObject("lblEmissionTemplates.ShowHelp"))));
            // 
            // lblEmissionDhwTemplates
            // 
            resources.ApplyResources(this.lblEmissionDhwTemplates, "lblEmissionDhwTemplates");
            this.lblEmissionDhwTemplates.Name = "lblEmissionDhwTemplates";
            this.helpProvider1.SetShowHelp(this.lblEmissionDhwTemplates, ((bool)(resources.GetObject("lblEmissionDhwTemplates.ShowHelp"))));
            // 
            // cmbEmissionDhwTemplates
            // 
            this.cmbEmissionDhwTemplates.DropDownListWidth = -1;
            this.cmbEmissionDhwTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbEmissionDhwTemplates, resources.GetString("cmbEmissionDhwTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEmissionDhwTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEmissionDhwTemplates.HelpNavigator"))));
            resources.ApplyResources(this.cmbEmissionDhwTemplates, "cmbEmissionDhwTemplates");
            this.cmbEmissionDhwTemplates.Name = "cmbEmissionDhwTemplates";
            this.helpProvider1.SetShowHelp(this.cmbEmissionDhwTemplates, ((bool)(resources.GetObject("cmbEmissionDhwTemplates.ShowHelp"))));
            // 
            // tableLayoutPanelTemplates
            // 
            resources.ApplyResources(this.tableLayoutPanelTemplates, "tableLayoutPanelTemplates");
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbEmissionDhwTemplates, 1, 6);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblEmissionDhwTemplates, 0, 6);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbEmissionTemplates, 1, 5);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbArchitecturalTemplates, 1, 3);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblEmissionTemplates, 0, 5);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbVentilationTemplates, 1, 4);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbRoomRequirementsTemplates, 1, 1);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblVentilationTemplates, 0, 4);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblSubmitTemplatesToRooms, 0, 0);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblRoomRequirementsTemplates, 0, 1);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblOrganizationTemplates, 0, 2);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblArchitecturalTemplates, 0, 3);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbOrganizationTemplates, 1, 2);
            this.tableLayoutPanelTemplates.Name = "tableLayoutPanelTemplates";
            // 
            // UctrlWizardStep6Templates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelTemplates);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep6Templates";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomRequirementsTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbArchitecturalTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmissionTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrganizationTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmissionDhwTemplates)).EndInit();
            this.tableLayoutPanelTemplates.ResumeLayout(false);
            this.tableLayoutPanelTemplates.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomRequirementsTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbArchitecturalTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEmissionTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbVentilationTemplates;
        private System.Windows.Forms.Label lblSubmitTemplatesToRooms;
        private System.Windows.Forms.Label lblOrganizationTemplates;
        private System.Windows.Forms.Label lblVentilationTemplates;
        private System.Windows.Forms.Label lblEmissionTemplates;
        private System.Windows.Forms.Label lblArchitecturalTemplates;
        private System.Windows.Forms.Label lblRoomRequirementsTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOrganizationTemplates;
        private System.Windows.Forms.Label lblEmissionDhwTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEmissionDhwTemplates;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTemplates;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
