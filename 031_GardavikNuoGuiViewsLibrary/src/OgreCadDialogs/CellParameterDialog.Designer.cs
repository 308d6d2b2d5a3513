namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs {
    partial class CellParameterDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellParameterDialog));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.lblInputHeightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblEmissionTxt = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationTxt = new Infragistics.Win.Misc.UltraLabel();
            this.lblArchitecturalTxt = new Infragistics.Win.Misc.UltraLabel();
            this.lblOrganisationTxt = new Infragistics.Win.Misc.UltraLabel();
            this.lblRoomRequirementsTxt = new Infragistics.Win.Misc.UltraLabel();
            this.lblRoomNameTxt = new Infragistics.Win.Misc.UltraLabel();
            this.txtRoomNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.numGrossHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblRoomNumberText = new Infragistics.Win.Misc.UltraLabel();
            this.lblGrossHeightTxt = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuildingText = new Infragistics.Win.Misc.UltraLabel();
            this.lblEpgSpaceText = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbEpgSpace = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.txtRoomName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbBuilding = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ruimtePictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.templatesPanel = new System.Windows.Forms.Panel();
            this.templatesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cmbRoomOrganisation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDomesticHotWater = new Infragistics.Win.Misc.UltraLabel();
            this.cmbRoomRequirements = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoomArchitectural = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoomVentilation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoomEmission = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbDomesticHotWater = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoomNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGrossHeight)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEpgSpace)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoomName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuilding)).BeginInit();
            this.templatesPanel.SuspendLayout();
            this.templatesTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomOrganisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomRequirements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomArchitectural)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomVentilation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomEmission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDomesticHotWater)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputHeightUnit
            // 
            resources.ApplyResources(this.lblInputHeightUnit, "lblInputHeightUnit");
            resources.ApplyResources(appearance1, "appearance1");
            this.lblInputHeightUnit.Appearance = appearance1;
            this.lblInputHeightUnit.Name = "lblInputHeightUnit";
            this.helpProvider1.SetShowHelp(this.lblInputHeightUnit, ((bool)(resources.GetObject("lblInputHeightUnit.ShowHelp"))));
            // 
            // lblEmissionTxt
            // 
            resources.ApplyResources(this.lblEmissionTxt, "lblEmissionTxt");
            resources.ApplyResources(appearance2, "appearance2");
            this.lblEmissionTxt.Appearance = appearance2;
            this.lblEmissionTxt.Name = "lblEmissionTxt";
            this.helpProvider1.SetShowHelp(this.lblEmissionTxt, ((bool)(resources.GetObject("lblEmissionTxt.ShowHelp"))));
            // 
            // lblVentilationTxt
            // 
            resources.ApplyResources(this.lblVentilationTxt, "lblVentilationTxt");
            resources.ApplyResources(appearance3, "appearance3");
            this.lblVentilationTxt.Appearance = appearance3;
            this.lblVentilationTxt.Name = "lblVentilationTxt";
            this.helpProvider1.SetShowHelp(this.lblVentilationTxt, ((bool)(resources.GetObject("lblVentilationTxt.ShowHelp"))));
            // 
            // lblArchitecturalTxt
            // 
            resources.ApplyResources(this.lblArchitecturalTxt, "lblArchitecturalTxt");
            resources.ApplyResources(appearance4, "appearance4");
            this.lblArchitecturalTxt.Appearance = appearance4;
            this.lblArchitecturalTxt.Name = "lblArchitecturalTxt";
            this.helpProvider1.SetShowHelp(this.lblArchitecturalTxt, ((bool)(resources.GetObject("lblArchitecturalTxt.ShowHelp"))));
            // 
            // lblOrganisationTxt
            // 
            resources.ApplyResources(this.lblOrganisationTxt, "lblOrganisationTxt");
            resources.ApplyResources(appearance5, "appearance5");
            this.lblOrganisationTxt.Appearance = appearance5;
            this.lblOrganisationTxt.Name = "lblOrganisationTxt";
            this.helpProvider1.SetShowHelp(this.lblOrganisationTxt, ((bool)(resources.GetObject("lblOrganisationTxt.ShowHelp"))));
            // 
            // lblRoomRequirementsTxt
            // 
            resources.ApplyResources(this.lblRoomRequirementsTxt, "lblRoomRequirementsTxt");
            resources.ApplyResources(appearance6, "appearance6");
            this.lblRoomRequirementsTxt.Appearance = appearance6;
            this.lblRoomRequirementsTxt.Name = "lblRoomRequirementsTxt";
            this.helpProvider1.SetShowHelp(this.lblRoomRequirementsTxt, ((bool)(resources.GetObject("lblRoomRequirementsTxt.ShowHelp"))));
            // 
            // lblRoomNameTxt
            // 
            resources.ApplyResources(this.lblRoomNameTxt, "lblRoomNameTxt");
            resources.ApplyResources(appearance7, "appearance7");
            this.lblRoomNameTxt.Appearance = appearance7;
            this.lblRoomNameTxt.Name = "lblRoomNameTxt";
            this.helpProvider1.SetShowHelp(this.lblRoomNameTxt, ((bool)(resources.GetObject("lblRoomNameTxt.ShowHelp"))));
            // 
            // txtRoomNumber
            // 
            resources.ApplyResources(this.txtRoomNumber, "txtRoomNumber");
            this.txtRoomNumber.Name = "txtRoomNumber";
            this.helpProvider1.SetShowHelp(this.txtRoomNumber, ((bool)(resources.GetObject("txtRoomNumber.ShowHelp"))));
            // 
            // numGrossHeight
            // 
            this.numGrossHeight.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            resources.ApplyResources(appearance8, "appearance8");
            this.numGrossHeight.Appearance = appearance8;
            resources.ApplyResources(this.numGrossHeight, "numGrossHeight");
            this.numGrossHeight.MaskInput = "{double:6.0}";
            this.numGrossHeight.MaxValue = 999999;
            this.numGrossHeight.MinValue = 51D;
            this.numGrossHeight.Name = "numGrossHeight";
            this.numGrossHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numGrossHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numGrossHeight, ((bool)(resources.GetObject("numGrossHeight.ShowHelp"))));
            this.numGrossHeight.Value = 3250D;
            // 
            // lblRoomNumberText
            // 
            resources.ApplyResources(this.lblRoomNumberText, "lblRoomNumberText");
            resources.ApplyResources(appearance9, "appearance9");
            this.lblRoomNumberText.Appearance = appearance9;
            this.lblRoomNumberText.Name = "lblRoomNumberText";
            this.helpProvider1.SetShowHelp(this.lblRoomNumberText, ((bool)(resources.GetObject("lblRoomNumberText.ShowHelp"))));
            // 
            // lblGrossHeightTxt
            // 
            resources.ApplyResources(this.lblGrossHeightTxt, "lblGrossHeightTxt");
            resources.ApplyResources(appearance10, "appearance10");
            this.lblGrossHeightTxt.Appearance = appearance10;
            this.lblGrossHeightTxt.Name = "lblGrossHeightTxt";
            this.helpProvider1.SetShowHelp(this.lblGrossHeightTxt, ((bool)(resources.GetObject("lblGrossHeightTxt.ShowHelp"))));
            // 
            // lblBuildingText
            // 
            resources.ApplyResources(this.lblBuildingText, "lblBuildingText");
            resources.ApplyResources(appearance11, "appearance11");
            this.lblBuildingText.Appearance = appearance11;
            this.lblBuildingText.Name = "lblBuildingText";
            this.helpProvider1.SetShowHelp(this.lblBuildingText, ((bool)(resources.GetObject("lblBuildingText.ShowHelp"))));
            // 
            // lblEpgSpaceText
            // 
            resources.ApplyResources(this.lblEpgSpaceText, "lblEpgSpaceText");
            resources.ApplyResources(appearance12, "appearance12");
            this.lblEpgSpaceText.Appearance = appearance12;
            this.lblEpgSpaceText.Name = "lblEpgSpaceText";
            this.helpProvider1.SetShowHelp(this.lblEpgSpaceText, ((bool)(resources.GetObject("lblEpgSpaceText.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblEpgSpaceText, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmbEpgSpace, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblBuildingText, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 4, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblGrossHeightTxt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRoomNumberText, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numGrossHeight, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtRoomNumber, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRoomNameTxt, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtRoomName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbBuilding, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblInputHeightUnit, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ruimtePictureBox, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.templatesPanel, 0, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // cmbEpgSpace
            // 
            resources.ApplyResources(this.cmbEpgSpace, "cmbEpgSpace");
            this.tableLayoutPanel1.SetColumnSpan(this.cmbEpgSpace, 3);
            this.cmbEpgSpace.DropDownListWidth = -1;
            this.cmbEpgSpace.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbEpgSpace.Name = "cmbEpgSpace";
            this.helpProvider1.SetShowHelp(this.cmbEpgSpace, ((bool)(resources.GetObject("cmbEpgSpace.ShowHelp"))));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Name = "panel2";
            this.helpProvider1.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.helpProvider1.SetShowHelp(this.btnOk, ((bool)(resources.GetObject("btnOk.ShowHelp"))));
            this.btnOk.Click += new System.EventHandler(this.BtOkClick);
            // 
            // txtRoomName
            // 
            resources.ApplyResources(this.txtRoomName, "txtRoomName");
            this.tableLayoutPanel1.SetColumnSpan(this.txtRoomName, 3);
            this.txtRoomName.Name = "txtRoomName";
            this.helpProvider1.SetShowHelp(this.txtRoomName, ((bool)(resources.GetObject("txtRoomName.ShowHelp"))));
            // 
            // cmbBuilding
            // 
            resources.ApplyResources(this.cmbBuilding, "cmbBuilding");
            this.tableLayoutPanel1.SetColumnSpan(this.cmbBuilding, 3);
            this.cmbBuilding.DropDownListWidth = -1;
            this.cmbBuilding.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbBuilding.Name = "cmbBuilding";
            this.helpProvider1.SetShowHelp(this.cmbBuilding, ((bool)(resources.GetObject("cmbBuilding.ShowHelp"))));
            // 
            // ruimtePictureBox
            // 
            resources.ApplyResources(this.ruimtePictureBox, "ruimtePictureBox");
            this.ruimtePictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ruimtePictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.ruimtePictureBox.Name = "ruimtePictureBox";
            this.tableLayoutPanel1.SetRowSpan(this.ruimtePictureBox, 12);
            this.ruimtePictureBox.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.helpProvider1.SetShowHelp(this.ruimtePictureBox, ((bool)(resources.GetObject("ruimtePictureBox.ShowHelp"))));
            // 
            // templatesPanel
            // 
            resources.ApplyResources(this.templatesPanel, "templatesPanel");
            this.templatesPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.SetColumnSpan(this.templatesPanel, 4);
            this.templatesPanel.Controls.Add(this.templatesTableLayoutPanel);
            this.templatesPanel.Name = "templatesPanel";
            this.tableLayoutPanel1.SetRowSpan(this.templatesPanel, 7);
            this.helpProvider1.SetShowHelp(this.templatesPanel, ((bool)(resources.GetObject("templatesPanel.ShowHelp"))));
            // 
            // templatesTableLayoutPanel
            // 
            resources.ApplyResources(this.templatesTableLayoutPanel, "templatesTableLayoutPanel");
            this.templatesTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.templatesTableLayoutPanel.Controls.Add(this.lblRoomRequirementsTxt, 0, 0);
            this.templatesTableLayoutPanel.Controls.Add(this.lblOrganisationTxt, 0, 1);
            this.templatesTableLayoutPanel.Controls.Add(this.lblArchitecturalTxt, 0, 2);
            this.templatesTableLayoutPanel.Controls.Add(this.cmbRoomOrganisation, 1, 1);
            this.templatesTableLayoutPanel.Controls.Add(this.lblVentilationTxt, 0, 3);
            this.templatesTableLayoutPanel.Controls.Add(this.lblEmissionTxt, 0, 4);
            this.templatesTableLayoutPanel.Controls.Add(this.lblDomesticHotWater, 0, 5);
            this.templatesTableLayoutPanel.Controls.Add(this.cmbRoomRequirements, 1, 0);
            this.templatesTableLayoutPanel.Controls.Add(this.cmbRoomArchitectural, 1, 2);
            this.templatesTableLayoutPanel.Controls.Add(this.cmbRoomVentilation, 1, 3);
            this.templatesTableLayoutPanel.Controls.Add(this.cmbRoomEmission, 1, 4);
            this.templatesTableLayoutPanel.Controls.Add(this.cmbDomesticHotWater, 1, 5);
            this.templatesTableLayoutPanel.Name = "templatesTableLayoutPanel";
            // 
            // cmbRoomOrganisation
            // 
            resources.ApplyResources(this.cmbRoomOrganisation, "cmbRoomOrganisation");
            this.cmbRoomOrganisation.DropDownListWidth = -1;
            this.cmbRoomOrganisation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbRoomOrganisation.Name = "cmbRoomOrganisation";
            this.helpProvider1.SetShowHelp(this.cmbRoomOrganisation, ((bool)(resources.GetObject("cmbRoomOrganisation.ShowHelp"))));
            // 
            // lblDomesticHotWater
            // 
            resources.ApplyResources(this.lblDomesticHotWater, "lblDomesticHotWater");
            resources.ApplyResources(appearance13, "appearance13");
            this.lblDomesticHotWater.Appearance = appearance13;
            this.lblDomesticHotWater.Name = "lblDomesticHotWater";
            this.helpProvider1.SetShowHelp(this.lblDomesticHotWater, ((bool)(resources.GetObject("lblDomesticHotWater.ShowHelp"))));
            // 
            // cmbRoomRequirements
            // 
            resources.ApplyResources(this.cmbRoomRequirements, "cmbRoomRequirements");
            this.cmbRoomRequirements.DropDownListWidth = -1;
            this.cmbRoomRequirements.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbRoomRequirements.Name = "cmbRoomRequirements";
            this.helpProvider1.SetShowHelp(this.cmbRoomRequirements, ((bool)(resources.GetObject("cmbRoomRequirements.ShowHelp"))));
            // 
            // cmbRoomArchitectural
            // 
            resources.ApplyResources(this.cmbRoomArchitectural, "cmbRoomArchitectural");
            this.cmbRoomArchitectural.DropDownListWidth = -1;
            this.cmbRoomArchitectural.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbRoomArchitectural.Name = "cmbRoomArchitectural";
            this.helpProvider1.SetShowHelp(this.cmbRoomArchitectural, ((bool)(resources.GetObject("cmbRoomArchitectural.ShowHelp"))));
            // 
            // cmbRoomVentilation
            // 
            resources.ApplyResources(this.cmbRoomVentilation, "cmbRoomVentilation");
            this.cmbRoomVentilation.DropDownListWidth = -1;
            this.cmbRoomVentilation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbRoomVentilation.Name = "cmbRoomVentilation";
            this.helpProvider1.SetShowHelp(this.cmbRoomVentilation, ((bool)(resources.GetObject("cmbRoomVentilation.ShowHelp"))));
            // 
            // cmbRoomEmission
            // 
            resources.ApplyResources(this.cmbRoomEmission, "cmbRoomEmission");
            this.cmbRoomEmission.DropDownListWidth = -1;
            this.cmbRoomEmission.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbRoomEmission.Name = "cmbRoomEmission";
            this.helpProvider1.SetShowHelp(this.cmbRoomEmission, ((bool)(resources.GetObject("cmbRoomEmission.ShowHelp"))));
            // 
            // cmbDomesticHotWater
            // 
            resources.ApplyResources(this.cmbDomesticHotWater, "cmbDomesticHotWater");
            this.cmbDomesticHotWater.DropDownListWidth = -1;
            this.cmbDomesticHotWater.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDomesticHotWater.Name = "cmbDomesticHotWater";
            this.helpProvider1.SetShowHelp(this.cmbDomesticHotWater, ((bool)(resources.GetObject("cmbDomesticHotWater.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // CellParameterDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "CellParameterDialog";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.txtRoomNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGrossHeight)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEpgSpace)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRoomName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuilding)).EndInit();
            this.templatesPanel.ResumeLayout(false);
            this.templatesPanel.PerformLayout();
            this.templatesTableLayoutPanel.ResumeLayout(false);
            this.templatesTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomOrganisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomRequirements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomArchitectural)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomVentilation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoomEmission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDomesticHotWater)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblInputHeightUnit;
        private Infragistics.Win.Misc.UltraLabel lblEmissionTxt;
        private Infragistics.Win.Misc.UltraLabel lblVentilationTxt;
        private Infragistics.Win.Misc.UltraLabel lblArchitecturalTxt;
        private Infragistics.Win.Misc.UltraLabel lblOrganisationTxt;
        private Infragistics.Win.Misc.UltraLabel lblRoomRequirementsTxt;
        private Infragistics.Win.Misc.UltraLabel lblRoomNameTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRoomNumber;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblEpgSpaceText;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEpgSpace;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomOrganisation;
        private Infragistics.Win.Misc.UltraLabel lblBuildingText;
        private Infragistics.Win.Misc.UltraLabel lblGrossHeightTxt;
        private Infragistics.Win.Misc.UltraLabel lblRoomNumberText;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor numGrossHeight;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRoomName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBuilding;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomRequirements;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomArchitectural;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomVentilation;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoomEmission;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ruimtePictureBox;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDomesticHotWater;
        private Infragistics.Win.Misc.UltraLabel lblDomesticHotWater;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Panel templatesPanel;
        private System.Windows.Forms.TableLayoutPanel templatesTableLayoutPanel;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOk;
    }
}
