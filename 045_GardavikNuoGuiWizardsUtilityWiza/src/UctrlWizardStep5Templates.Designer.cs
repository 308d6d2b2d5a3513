namespace Gardavik.NuoGui.Wizards.Utility.WizardPages
{
    partial class UctrlWizardStep5Templates
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomsRoomRequirementTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHallwayArchitecturalTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomsArchitecturalTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHallwayEmissionTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomsEmissionTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHallwayVentilationTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomsVentilationTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHallwayOrganizationTemplates;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOrganizationTemplates;
        private System.Windows.Forms.Label lblVentilationTemplates;
        private System.Windows.Forms.Label lblEmissionTemplates;
        private System.Windows.Forms.Label lblArchitecturalTemplates;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblRoomRequirementTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomsOrganizationTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHallwayRoomRequirementTemplates;
        private System.Windows.Forms.Label lblEmissionDhwTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomsEmissionDhwTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHallwayEmissionDhwTemplates;
        private System.Windows.Forms.HelpProvider helpProvider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep5Templates));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem41 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem42 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem43 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem44 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem45 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem46 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem47 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem48 = new Infragistics.Win.ValueListItem();
            this.tableLayoutPanelTemplates = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbHallwayEmissionTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblArchitecturalTemplates = new System.Windows.Forms.Label();
            this.cmbRoomsArchitecturalTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblVentilationTemplates = new System.Windows.Forms.Label();
            this.cmbRoomsVentilationTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblOrganizationTemplates = new System.Windows.Forms.Label();
            this.cmbRoomsOrganizationTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblRoomRequirementTemplates = new System.Windows.Forms.Label();
            this.cmbRoomsRoomRequirementTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEmissionTemplates = new System.Windows.Forms.Label();
            this.cmbRoomsEmissionTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbHallwayRoomRequirementTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbHallwayArchitecturalTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbHallwayVentilationTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbHallwayOrganizationTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEmissionDhwTemplates = new System.Windows.Forms.Label();
            this.cmbRoomsEmissionDhwTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbHallwayEmissionDhwTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanelTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayEmissionTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsArchitecturalTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsVentilationTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsOrganizationTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsRoomRequirementTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsEmissionTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayRoomRequirementTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayArchitecturalTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayVentilationTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayOrganizationTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsEmissionDhwTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayEmissionDhwTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tableLayoutPanelTemplates
            // 
            resources.ApplyResources(this.tableLayoutPanelTemplates, "tableLayoutPanelTemplates");
            this.tableLayoutPanelTemplates.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbHallwayEmissionTemplates, 2, 6);
            this.tableLayoutPanelTemplates.Controls.Add(this.label7, 1, 1);
            this.tableLayoutPanelTemplates.Controls.Add(this.label8, 2, 1);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblArchitecturalTemplates, 0, 4);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbRoomsArchitecturalTemplates, 1, 4);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblVentilationTemplates, 0, 5);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbRoomsVentilationTemplates, 1, 5);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblOrganizationTemplates, 0, 3);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbRoomsOrganizationTemplates, 1, 3);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblRoomRequirementTemplates, 0, 2);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbRoomsRoomRequirementTemplates, 1, 2);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblEmissionTemplates, 0, 6);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbRoomsEmissionTemplates, 1, 6);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbHallwayRoomRequirementTemplates, 2, 2);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbHallwayArchitecturalTemplates, 2, 4);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbHallwayVentilationTemplates, 2, 5);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbHallwayOrganizationTemplates, 2, 3);
            this.tableLayoutPanelTemplates.Controls.Add(this.lblEmissionDhwTemplates, 0, 7);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbRoomsEmissionDhwTemplates, 1, 7);
            this.tableLayoutPanelTemplates.Controls.Add(this.cmbHallwayEmissionDhwTemplates, 2, 7);
            this.tableLayoutPanelTemplates.Name = "tableLayoutPanelTemplates";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelTemplates, ((bool)(resources.GetObject("tableLayoutPanelTemplates.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanelTemplates.SetColumnSpan(this.label1, 3);
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // cmbHallwayEmissionTemplates
            // 
            this.cmbHallwayEmissionTemplates.DropDownListWidth = -1;
            this.cmbHallwayEmissionTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHallwayEmissionTemplates, resources.GetString("cmbHallwayEmissionTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHallwayEmissionTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHallwayEmissionTemplates.HelpNavigator"))));
            valueListItem1.DataValue = "No template";
            valueListItem2.DataValue = "Template A";
            valueListItem3.DataValue = "Template B";
            valueListItem4.DataValue = "Template C";
            this.cmbHallwayEmissionTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            resources.ApplyResources(this.cmbHallwayEmissionTemplates, "cmbHallwayEmissionTemplates");
            this.cmbHallwayEmissionTemplates.Name = "cmbHallwayEmissionTemplates";
            this.helpProvider1.SetShowHelp(this.cmbHallwayEmissionTemplates, ((bool)(resources.GetObject("cmbHallwayEmissionTemplates.ShowHelp"))));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.helpProvider1.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.helpProvider1.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            // 
            // lblArchitecturalTemplates
            // 
            resources.ApplyResources(this.lblArchitecturalTemplates, "lblArchitecturalTemplates");
            this.lblArchitecturalTemplates.Name = "lblArchitecturalTemplates";
            this.helpProvider1.SetShowHelp(this.lblArchitecturalTemplates, ((bool)(resources.GetObject("lblArchitecturalTemplates.ShowHelp"))));
            // 
            // cmbRoomsArchitecturalTemplates
            // 
            this.cmbRoomsArchitecturalTemplates.DropDownListWidth = -1;
            this.cmbRoomsArchitecturalTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoomsArchitecturalTemplates, resources.GetString("cmbRoomsArchitecturalTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoomsArchitecturalTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoomsArchitecturalTemplates.HelpNavigator"))));
            valueListItem5.DataValue = "No template";
            valueListItem6.DataValue = "Template A";
            valueListItem7.DataValue = "Template B";
            valueListItem8.DataValue = "Template C";
            this.cmbRoomsArchitecturalTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8});
            resources.ApplyResources(this.cmbRoomsArchitecturalTemplates, "cmbRoomsArchitecturalTemplates");
            this.cmbRoomsArchitecturalTemplates.Name = "cmbRoomsArchitecturalTemplates";
            this.helpProvider1.SetShowHelp(this.cmbRoomsArchitecturalTemplates, ((bool)(resources.GetObject("cmbRoomsArchitecturalTemplates.ShowHelp"))));
            // 
            // lblVentilationTemplates
            // 
            resources.ApplyResources(this.lblVentilationTemplates, "lblVentilationTemplates");
            this.lblVentilationTemplates.Name = "lblVentilationTemplates";
            this.helpProvider1.SetShowHelp(this.lblVentilationTemplates, ((bool)(resources.GetObject("lblVentilationTemplates.ShowHelp"))));
            // 
            // cmbRoomsVentilationTemplates
            // 
            this.cmbRoomsVentilationTemplates.DropDownListWidth = -1;
            this.cmbRoomsVentilationTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoomsVentilationTemplates, resources.GetString("cmbRoomsVentilationTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoomsVentilationTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoomsVentilationTemplates.HelpNavigator"))));
            valueListItem9.DataValue = "No template";
            valueListItem10.DataValue = "Template A";
            valueListItem11.DataValue = "Template B";
            valueListItem12.DataValue = "Template C";
            this.cmbRoomsVentilationTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12});
            resources.ApplyResources(this.cmbRoomsVentilationTemplates, "cmbRoomsVentilationTemplates");
            this.cmbRoomsVentilationTemplates.Name = "cmbRoomsVentilationTemplates";
            this.helpProvider1.SetShowHelp(this.cmbRoomsVentilationTemplates, ((bool)(resources.GetObject("cmbRoomsVentilationTemplates.ShowHelp"))));
            // 
            // lblOrganizationTemplates
            // 
            resources.ApplyResources(this.lblOrganizationTemplates, "lblOrganizationTemplates");
            this.lblOrganizationTemplates.Name = "lblOrganizationTemplates";
            this.helpProvider1.SetShowHelp(this.lblOrganizationTemplates, ((bool)(resources.GetObject("lblOrganizationTemplates.ShowHelp"))));
            // 
            // cmbRoomsOrganizationTemplates
            // 
            this.cmbRoomsOrganizationTemplates.DropDownListWidth = -1;
            this.cmbRoomsOrganizationTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoomsOrganizationTemplates, resources.GetString("cmbRoomsOrganizationTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoomsOrganizationTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoomsOrganizationTemplates.HelpNavigator"))));
            valueListItem13.DataValue = "No template";
            valueListItem14.DataValue = "Template A";
            valueListItem15.DataValue = "Template B";
            valueListItem16.DataValue = "Template C";
            this.cmbRoomsOrganizationTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16});
            resources.ApplyResources(this.cmbRoomsOrganizationTemplates, "cmbRoomsOrganizationTemplates");
            this.cmbRoomsOrganizationTemplates.Name = "cmbRoomsOrganizationTemplates";
            this.helpProvider1.SetShowHelp(this.cmbRoomsOrganizationTemplates, ((bool)(resources.GetObject("cmbRoomsOrganizationTemplates.ShowHelp"))));
            // 
            // lblRoomRequirementTemplates
            // 
            resources.ApplyResources(this.lblRoomRequirementTemplates, "lblRoomRequirementTemplates");
            this.lblRoomRequirementTemplates.Name = "lblRoomRequirementTemplates";
            this.helpProvider1.SetShowHelp(this.lblRoomRequirementTemplates, ((bool)(resources.GetObject("lblRoomRequirementTemplates.ShowHelp"))));
            // 
            // cmbRoomsRoomRequirementTemplates
            // 
            this.cmbRoomsRoomRequirementTemplates.DropDownListWidth = -1;
            this.cmbRoomsRoomRequirementTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoomsRoomRequirementTemplates, resources.GetString("cmbRoomsRoomRequirementTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoomsRoomRequirementTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoomsRoomRequirementTemplates.HelpNavigator"))));
            valueListItem17.DataValue = "No template";
            valueListItem18.DataValue = "Template A";
            valueListItem19.DataValue = "Template B";
            valueListItem20.DataValue = "Template C";
            this.cmbRoomsRoomRequirementTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            resources.ApplyResources(this.cmbRoomsRoomRequirementTemplates, "cmbRoomsRoomRequirementTemplates");
            this.cmbRoomsRoomRequirementTemplates.Name = "cmbRoomsRoomRequirementTemplates";
            this.helpProvider1.SetShowHelp(this.cmbRoomsRoomRequirementTemplates, ((bool)(resources.GetObject("cmbRoomsRoomRequirementTemplates.ShowHelp"))));
            // 
            // lblEmissionTemplates
            // 
            resources.ApplyResources(this.lblEmissionTemplates, "lblEmissionTemplates");
            this.lblEmissionTemplates.Name = "lblEmissionTemplates";
            this.helpProvider1.SetShowHelp(this.lblEmissionTemplates, ((bool)(resources.GetObject("lblEmissionTemplates.ShowHelp"))));
            // 
            // cmbRoomsEmissionTemplates
            // 
            this.cmbRoomsEmissionTemplates.DropDownListWidth = -1;
            this.cmbRoomsEmissionTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoomsEmissionTemplates, resources.GetString("cmbRoomsEmissionTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoomsEmissionTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoomsEmissionTemplates.HelpNavigator"))));
            valueListItem21.DataValue = "No template";
            valueListItem22.DataValue = "Template A";
            valueListItem23.DataValue = "Template B";
            valueListItem24.DataValue = "Template C";
            this.cmbRoomsEmissionTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24});
            resources.ApplyResources(this.cmbRoomsEmissionTemplates, "cmbRoomsEmissionTemplates");
            this.cmbRoomsEmissionTemplates.Name = "cmbRoomsEmissionTemplates";
            this.helpProvider1.SetShowHelp(this.cmbRoomsEmissionTemplates, ((bool)(resources.GetObject("cmbRoomsEmissionTemplates.ShowHelp"))));
            // 
            // cmbHallwayRoomRequirementTemplates
            // 
            this.cmbHallwayRoomRequirementTemplates.DropDownListWidth = -1;
            this.cmbHallwayRoomRequirementTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHallwayRoomRequirementTemplates, resources.GetString("cmbHallwayRoomRequirementTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHallwayRoomRequirementTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHallwayRoomRequirementTemplates.HelpNavigator"))));
            valueListItem25.DataValue = "No template";
            valueListItem26.DataValue = "Template A";
            valueListItem27.DataValue = "Template B";
            valueListItem28.DataValue = "Template C";
            this.cmbHallwayRoomRequirementTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28});
            resources.ApplyResources(this.cmbHallwayRoomRequirementTemplates, "cmbHallwayRoomRequirementTemplates");
            this.cmbHallwayRoomRequirementTemplates.Name = "cmbHallwayRoomRequirementTemplates";
            this.helpProvider1.SetShowHelp(this.cmbHallwayRoomRequirementTemplates, ((bool)(resources.GetObject("cmbHallwayRoomRequirementTemplates.ShowHelp"))));
            // 
            // cmbHallwayArchitecturalTemplates
            // 
            this.cmbHallwayArchitecturalTemplates.DropDownListWidth = -1;
            this.cmbHallwayArchitecturalTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHallwayArchitecturalTemplates, resources.GetString("cmbHallwayArchitecturalTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHallwayArchitecturalTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHallwayArchitecturalTemplates.HelpNavigator"))));
            valueListItem29.DataValue = "No template";
            valueListItem30.DataValue = "Template A";
            valueListItem31.DataValue = "Template B";
            valueListItem32.DataValue = "Template C";
            this.cmbHallwayArchitecturalTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32});
            resources.ApplyResources(this.cmbHallwayArchitecturalTemplates, "cmbHallwayArchitecturalTemplates");
            this.cmbHallwayArchitecturalTemplates.Name = "cmbHallwayArchitecturalTemplates";
            this.helpProvider1.SetShowHelp(this.cmbHallwayArchitecturalTemplates, ((bool)(resources.GetObject("cmbHallwayArchitecturalTemplates.ShowHelp"))));
            // 
            // cmbHallwayVentilationTemplates
            // 
            this.cmbHallwayVentilationTemplates.DropDownListWidth = -1;
            this.cmbHallwayVentilationTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHallwayVentilationTemplates, resources.GetString("cmbHallwayVentilationTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHallwayVentilationTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHallwayVentilationTemplates.HelpNavigator"))));
            valueListItem33.DataValue = "No template";
            valueListItem34.DataValue = "Template A";
            valueListItem35.DataValue = "Template B";
            valueListItem36.DataValue = "Template C";
            this.cmbHallwayVentilationTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem33,
            valueListItem34,
            valueListItem35,
            valueListItem36});
            resources.ApplyResources(this.cmbHallwayVentilationTemplates, "cmbHallwayVentilationTemplates");
            this.cmbHallwayVentilationTemplates.Name = "cmbHallwayVentilationTemplates";
            this.helpProvider1.SetShowHelp(this.cmbHallwayVentilationTemplates, ((bool)(resources.GetObject("cmbHallwayVentilationTemplates.ShowHelp"))));
            // 
            // cmbHallwayOrganizationTemplates
            // 
            this.cmbHallwayOrganizationTemplates.DropDownListWidth = -1;
            this.cmbHallwayOrganizationTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHallwayOrganizationTemplates, resources.GetString("cmbHallwayOrganizationTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHallwayOrganizationTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHallwayOrganizationTemplates.HelpNavigator"))));
            valueListItem37.DataValue = "No template";
            valueListItem38.DataValue = "Template A";
            valueListItem39.DataValue = "Template B";
            valueListItem40.DataValue = "Template C";
            this.cmbHallwayOrganizationTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem37,
            valueListItem38,
            valueListItem39,
            valueListItem40});
            resources.ApplyResources(this.cmbHallwayOrganizationTemplates, "cmbHallwayOrganizationTemplates");
            this.cmbHallwayOrganizationTemplates.Name = "cmbHallwayOrganizationTemplates";
            this.helpProvider1.SetShowHelp(this.cmbHallwayOrganizationTemplates, ((bool)(resources.GetObject("cmbHallwayOrganizationTemplates.ShowHelp"))));
            // 
            // lblEmissionDhwTemplates
            // 
            resources.ApplyResources(this.lblEmissionDhwTemplates, "lblEmissionDhwTemplates");
            this.lblEmissionDhwTemplates.Name = "lblEmissionDhwTemplates";
            this.helpProvider1.SetShowHelp(this.lblEmissionDhwTemplates, ((bool)(resources.GetObject("lblEmissionDhwTemplates.ShowHelp"))));
            // 
            // cmbRoomsEmissionDhwTemplates
            // 
            this.cmbRoomsEmissionDhwTemplates.DropDownListWidth = -1;
            this.cmbRoomsEmissionDhwTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoomsEmissionDhwTemplates, resources.GetString("cmbRoomsEmissionDhwTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoomsEmissionDhwTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoomsEmissionDhwTemplates.HelpNavigator"))));
            valueListItem41.DataValue = "No template";
            valueListItem42.DataValue = "Template A";
            valueListItem43.DataValue = "Template B";
            valueListItem44.DataValue = "Template C";
            this.cmbRoomsEmissionDhwTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem41,
            valueListItem42,
            valueListItem43,
            valueListItem44});
            resources.ApplyResources(this.cmbRoomsEmissionDhwTemplates, "cmbRoomsEmissionDhwTemplates");
            this.cmbRoomsEmissionDhwTemplates.Name = "cmbRoomsEmissionDhwTemplates";
            this.helpProvider1.SetShowHelp(this.cmbRoomsEmissionDhwTemplates, ((bool)(resources.GetObject("cmbRoomsEmissionDhwTemplates.ShowHelp"))));
            // 
            // cmbHallwayEmissionDhwTemplates
            // 
            this.cmbHallwayEmissionDhwTemplates.DropDownListWidth = -1;
            this.cmbHallwayEmissionDhwTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHallwayEmissionDhwTemplates, resources.GetString("cmbHallwayEmissionDhwTemplates.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHallwayEmissionDhwTemplates, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHallwayEmissionDhwTemplates.HelpNavigator"))));
            valueListItem45.DataValue = "No template";
            valueListItem46.DataValue = "Template A";
            valueListItem47.DataValue = "Template B";
            valueListItem48.DataValue = "Template C";
            this.cmbHallwayEmissionDhwTemplates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem45,
            valueListItem46,
            valueListItem47,
            valueListItem48});
            resources.ApplyResources(this.cmbHallwayEmissionDhwTemplates, "cmbHallwayEmissionDhwTemplates");
            this.cmbHallwayEmissionDhwTemplates.Name = "cmbHallwayEmissionDhwTemplates";
            this.helpProvider1.SetShowHelp(this.cmbHallwayEmissionDhwTemplates, ((bool)(resources.GetObject("cmbHallwayEmissionDhwTemplates.ShowHelp"))));
            // 
            // UctrlWizardStep5Templates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelTemplates);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep5Templates";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tableLayoutPanelTemplates.ResumeLayout(false);
            this.tableLayoutPanelTemplates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayEmissionTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsArchitecturalTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsVentilationTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsOrganizationTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsRoomRequirementTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsEmissionTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayRoomRequirementTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayArchitecturalTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayVentilationTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayOrganizationTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomsEmissionDhwTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHallwayEmissionDhwTemplates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
