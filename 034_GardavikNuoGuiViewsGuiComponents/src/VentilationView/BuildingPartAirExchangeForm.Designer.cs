namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView {
    partial class BuildingPartAirExchangeForm : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildingPartAirExchangeForm));
            this.tblAirFlowSummer = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneNightVentilation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblNightVentilation = new Infragistics.Win.Misc.UltraLabel();
            this.lblNight = new Infragistics.Win.Misc.UltraLabel();
            this.lblDay = new Infragistics.Win.Misc.UltraLabel();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.uneAirExchange = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.lblAirFlowSummerExtendedUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblExchangeFlowRate = new Infragistics.Win.Misc.UltraLabel();
            this.lblNetSupplyFlowRate = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblAirFlowSummer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneNightVentilation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAirExchange)).BeginInit();
            this.SuspendLayout();
            // 
            // tblAirFlowSummer
            // 
            resources.ApplyResources(this.tblAirFlowSummer, "tblAirFlowSummer");
            this.tblAirFlowSummer.BackColor = System.Drawing.Color.Transparent;
            this.tblAirFlowSummer.Controls.Add(this.cmbUnit, 4, 2);
            this.tblAirFlowSummer.Controls.Add(this.uneNight, 1, 2);
            this.tblAirFlowSummer.Controls.Add(this.uneNightVentilation, 2, 2);
            this.tblAirFlowSummer.Controls.Add(this.uneDay, 0, 2);
            this.tblAirFlowSummer.Controls.Add(this.lblNightVentilation, 2, 1);
            this.tblAirFlowSummer.Controls.Add(this.lblNight, 1, 1);
            this.tblAirFlowSummer.Controls.Add(this.lblDay, 0, 1);
            this.tblAirFlowSummer.Controls.Add(this.btnOk, 4, 3);
            this.tblAirFlowSummer.Controls.Add(this.uneAirExchange, 3, 2);
            this.tblAirFlowSummer.Controls.Add(this.btnCancel, 5, 3);
            this.tblAirFlowSummer.Controls.Add(this.lblAirFlowSummerExtendedUnit, 4, 0);
            this.tblAirFlowSummer.Controls.Add(this.lblExchangeFlowRate, 3, 0);
            this.tblAirFlowSummer.Controls.Add(this.lblNetSupplyFlowRate, 0, 0);
            this.tblAirFlowSummer.Name = "tblAirFlowSummer";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownListWidth = -1;
            this.cmbUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUnit, resources.GetString("cmbUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUnit.HelpNavigator"))));
            resources.ApplyResources(this.cmbUnit, "cmbUnit");
            this.cmbUnit.Name = "cmbUnit";
            this.helpProvider1.SetShowHelp(this.cmbUnit, ((bool)(resources.GetObject("cmbUnit.ShowHelp"))));
            this.cmbUnit.ValueChanged += new System.EventHandler(this.CmbUnitValueChanged);
            // 
            // uneNight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneNight, resources.GetString("uneNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneNight.HelpNavigator"))));
            resources.ApplyResources(this.uneNight, "uneNight");
            this.uneNight.Name = "uneNight";
            this.uneNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneNight, ((bool)(resources.GetObject("uneNight.ShowHelp"))));
            this.uneNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneNightVentilation
            // 
            this.helpProvider1.SetHelpKeyword(this.uneNightVentilation, resources.GetString("uneNightVentilation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneNightVentilation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneNightVentilation.HelpNavigator"))));
            resources.ApplyResources(this.uneNightVentilation, "uneNightVentilation");
            this.uneNightVentilation.MaskInput = "-nnn.nn";
            this.uneNightVentilation.Name = "uneNightVentilation";
            this.uneNightVentilation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneNightVentilation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneNightVentilation, ((bool)(resources.GetObject("uneNightVentilation.ShowHelp"))));
            this.uneNightVentilation.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneDay
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDay, resources.GetString("uneDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDay.HelpNavigator"))));
            resources.ApplyResources(this.uneDay, "uneDay");
            this.uneDay.Name = "uneDay";
            this.uneDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDay, ((bool)(resources.GetObject("uneDay.ShowHelp"))));
            this.uneDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblNightVentilation
            // 
            resources.ApplyResources(this.lblNightVentilation, "lblNightVentilation");
            this.lblNightVentilation.Name = "lblNightVentilation";
            // 
            // lblNight
            // 
            resources.ApplyResources(this.lblNight, "lblNight");
            this.lblNight.Name = "lblNight";
            // 
            // lblDay
            // 
            resources.ApplyResources(this.lblDay, "lblDay");
            this.lblDay.Name = "lblDay";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.helpProvider1.SetHelpKeyword(this.btnOk, resources.GetString("btnOk.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnOk, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOk.HelpNavigator"))));
            this.btnOk.Name = "btnOk";
            this.helpProvider1.SetShowHelp(this.btnOk, ((bool)(resources.GetObject("btnOk.ShowHelp"))));
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // uneAirExchange
            // 
            this.helpProvider1.SetHelpKeyword(this.uneAirExchange, resources.GetString("uneAirExchange.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAirExchange, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAirExchange.HelpNavigator"))));
            resources.ApplyResources(this.uneAirExchange, "uneAirExchange");
            this.uneAirExchange.MaskInput = "-nnn.nn";
            this.uneAirExchange.Name = "uneAirExchange";
            this.uneAirExchange.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAirExchange.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAirExchange, ((bool)(resources.GetObject("uneAirExchange.ShowHelp"))));
            this.uneAirExchange.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpKeyword(this.btnCancel, resources.GetString("btnCancel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
            this.btnCancel.Name = "btnCancel";
            this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // lblAirFlowSummerExtendedUnit
            // 
            resources.ApplyResources(this.lblAirFlowSummerExtendedUnit, "lblAirFlowSummerExtendedUnit");
            this.lblAirFlowSummerExtendedUnit.Name = "lblAirFlowSummerExtendedUnit";
            // 
            // lblExchangeFlowRate
            // 
            resources.ApplyResources(this.lblExchangeFlowRate, "lblExchangeFlowRate");
            this.lblExchangeFlowRate.Name = "lblExchangeFlowRate";
            // 
            // lblNetSupplyFlowRate
            // 
            resources.ApplyResources(this.lblNetSupplyFlowRate, "lblNetSupplyFlowRate");
            this.tblAirFlowSummer.SetColumnSpan(this.lblNetSupplyFlowRate, 3);
            this.lblNetSupplyFlowRate.Name = "lblNetSupplyFlowRate";
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // BuildingPartAirExchangeForm
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tblAirFlowSummer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BuildingPartAirExchangeForm";
            this.tblAirFlowSummer.ResumeLayout(false);
            this.tblAirFlowSummer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneNightVentilation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAirExchange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblAirFlowSummer;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneNight;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneNightVentilation;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDay;
        private Infragistics.Win.Misc.UltraLabel lblNetSupplyFlowRate;
        private Infragistics.Win.Misc.UltraLabel lblNightVentilation;
        private Infragistics.Win.Misc.UltraLabel lblExchangeFlowRate;
        private Infragistics.Win.Misc.UltraLabel lblNight;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneAirExchange;
        private Infragistics.Win.Misc.UltraLabel lblAirFlowSummerExtendedUnit;
        private Infragistics.Win.Misc.UltraButton btnOk;
        private Infragistics.Win.Misc.UltraLabel lblDay;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
