namespace Gardavik.NuoGui.Views.GuiComponents.IhgView
{
    partial class IhgPersonsDataUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IhgPersonsDataUserControl));
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            this.tblPowerPersons = new System.Windows.Forms.TableLayoutPanel();
            this.cmbCloTypeWinter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbCloTypeSummer = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblPower = new Infragistics.Win.Misc.UltraLabel();
            this.unePower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCloSummer = new Infragistics.Win.Misc.UltraLabel();
            this.lblCloWinter = new Infragistics.Win.Misc.UltraLabel();
            this.lblActivity = new Infragistics.Win.Misc.UltraLabel();
            this.cmbActivityType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSensibleFraction = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHasDefaultSensibleFraction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblConvectiveFraction = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHasDefaultConvectiveFraction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneSensibleFraction = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneConvectiveFraction = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCloSummerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCloWinterUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSensibleFractionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblConvectiveFractionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uneCloValueSummer = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneCloValueSummerBasedOnType = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.uneCloValueWinterBasedOnType = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneCloValueWinter = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.uneMetabolismBasedOnActivity = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneActivityValue = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblActivityUnit = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblPowerPersons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCloTypeWinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCloTypeSummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbActivityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultSensibleFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultConvectiveFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSensibleFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectiveFraction)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueSummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueSummerBasedOnType)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueWinterBasedOnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueWinter)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneMetabolismBasedOnActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneActivityValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tblPowerPersons
            // 
            resources.ApplyResources(this.tblPowerPersons, "tblPowerPersons");
            this.tblPowerPersons.BackColor = System.Drawing.Color.Transparent;
            this.tblPowerPersons.Controls.Add(this.cmbCloTypeWinter, 1, 2);
            this.tblPowerPersons.Controls.Add(this.cmbCloTypeSummer, 1, 1);
            this.tblPowerPersons.Controls.Add(this.lblPower, 0, 0);
            this.tblPowerPersons.Controls.Add(this.unePower, 1, 0);
            this.tblPowerPersons.Controls.Add(this.lblCloSummer, 0, 1);
            this.tblPowerPersons.Controls.Add(this.lblCloWinter, 0, 2);
            this.tblPowerPersons.Controls.Add(this.lblActivity, 0, 3);
            this.tblPowerPersons.Controls.Add(this.cmbActivityType, 1, 3);
            this.tblPowerPersons.Controls.Add(this.lblSensibleFraction, 0, 4);
            this.tblPowerPersons.Controls.Add(this.cmbHasDefaultSensibleFraction, 1, 4);
            this.tblPowerPersons.Controls.Add(this.lblConvectiveFraction, 0, 5);
            this.tblPowerPersons.Controls.Add(this.cmbHasDefaultConvectiveFraction, 1, 5);
            this.tblPowerPersons.Controls.Add(this.cmbUnit, 2, 0);
            this.tblPowerPersons.Controls.Add(this.uneSensibleFraction, 3, 4);
            this.tblPowerPersons.Controls.Add(this.uneConvectiveFraction, 3, 5);
            this.tblPowerPersons.Controls.Add(this.lblCloSummerUnit, 4, 1);
            this.tblPowerPersons.Controls.Add(this.lblCloWinterUnit, 4, 2);
            this.tblPowerPersons.Controls.Add(this.lblSensibleFractionUnit, 4, 4);
            this.tblPowerPersons.Controls.Add(this.lblConvectiveFractionUnit, 4, 5);
            this.tblPowerPersons.Controls.Add(this.tableLayoutPanel1, 3, 1);
            this.tblPowerPersons.Controls.Add(this.tableLayoutPanel2, 3, 2);
            this.tblPowerPersons.Controls.Add(this.tableLayoutPanel3, 3, 3);
            this.tblPowerPersons.Controls.Add(this.lblActivityUnit, 4, 3);
            this.tblPowerPersons.Name = "tblPowerPersons";
            this.helpProvider1.SetShowHelp(this.tblPowerPersons, ((bool)(resources.GetObject("tblPowerPersons.ShowHelp"))));
            // 
            // cmbCloTypeWinter
            // 
            this.tblPowerPersons.SetColumnSpan(this.cmbCloTypeWinter, 2);
            this.cmbCloTypeWinter.DropDownListWidth = -1;
            this.cmbCloTypeWinter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCloTypeWinter, resources.GetString("cmbCloTypeWinter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCloTypeWinter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCloTypeWinter.HelpNavigator"))));
            valueListItem11.DataValue = true;
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = false;
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            this.cmbCloTypeWinter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            resources.ApplyResources(this.cmbCloTypeWinter, "cmbCloTypeWinter");
            this.cmbCloTypeWinter.Name = "cmbCloTypeWinter";
            this.helpProvider1.SetShowHelp(this.cmbCloTypeWinter, ((bool)(resources.GetObject("cmbCloTypeWinter.ShowHelp"))));
            // 
            // cmbCloTypeSummer
            // 
            this.tblPowerPersons.SetColumnSpan(this.cmbCloTypeSummer, 2);
            this.cmbCloTypeSummer.DropDownListWidth = -1;
            this.cmbCloTypeSummer.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCloTypeSummer, resources.GetString("cmbCloTypeSummer.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCloTypeSummer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCloTypeSummer.HelpNavigator"))));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.cmbCloTypeSummer.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this.cmbCloTypeSummer, "cmbCloTypeSummer");
            this.cmbCloTypeSummer.Name = "cmbCloTypeSummer";
            this.helpProvider1.SetShowHelp(this.cmbCloTypeSummer, ((bool)(resources.GetObject("cmbCloTypeSummer.ShowHelp"))));
            // 
            // lblPower
            // 
            resources.ApplyResources(this.lblPower, "lblPower");
            this.lblPower.Name = "lblPower";
            this.helpProvider1.SetShowHelp(this.lblPower, ((bool)(resources.GetObject("lblPower.ShowHelp"))));
            // 
            // unePower
            // 
            this.helpProvider1.SetHelpKeyword(this.unePower, resources.GetString("unePower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.unePower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePower.HelpNavigator"))));
            resources.ApplyResources(this.unePower, "unePower");
            this.unePower.MaskInput = "nnnnn.nnn";
            this.unePower.MaxValue = 99999.999;
            this.unePower.MinValue = 0d;
            this.unePower.Name = "unePower";
            this.unePower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unePower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.unePower, ((bool)(resources.GetObject("unePower.ShowHelp"))));
            this.unePower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCloSummer
            // 
            resources.ApplyResources(this.lblCloSummer, "lblCloSummer");
            this.lblCloSummer.Name = "lblCloSummer";
            this.helpProvider1.SetShowHelp(this.lblCloSummer, ((bool)(resources.GetObject("lblCloSummer.ShowHelp"))));
            // 
            // lblCloWinter
            // 
            resources.ApplyResources(this.lblCloWinter, "lblCloWinter");
            this.lblCloWinter.Name = "lblCloWinter";
            this.helpProvider1.SetShowHelp(this.lblCloWinter, ((bool)(resources.GetObject("lblCloWinter.ShowHelp"))));
            // 
            // lblActivity
            // 
            resources.ApplyResources(this.lblActivity, "lblActivity");
            this.lblActivity.Name = "lblActivity";
            this.helpProvider1.SetShowHelp(this.lblActivity, ((bool)(resources.GetObject("lblActivity.ShowHelp"))));
            // 
            // cmbActivityType
            // 
            this.tblPowerPersons.SetColumnSpan(this.cmbActivityType, 2);
            this.cmbActivityType.DropDownListWidth = -1;
            this.cmbActivityType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbActivityType, resources.GetString("cmbActivityType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbActivityType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbActivityType.HelpNavigator"))));
            resources.ApplyResources(this.cmbActivityType, "cmbActivityType");
            this.cmbActivityType.Name = "cmbActivityType";
            this.helpProvider1.SetShowHelp(this.cmbActivityType, ((bool)(resources.GetObject("cmbActivityType.ShowHelp"))));
            // 
            // lblSensibleFraction
            // 
            resources.ApplyResources(this.lblSensibleFraction, "lblSensibleFraction");
            this.lblSensibleFraction.Name = "lblSensibleFraction";
            this.helpProvider1.SetShowHelp(this.lblSensibleFraction, ((bool)(resources.GetObject("lblSensibleFraction.ShowHelp"))));
            // 
            // cmbHasDefaultSensibleFraction
            // 
            this.tblPowerPersons.SetColumnSpan(this.cmbHasDefaultSensibleFraction, 2);
            this.cmbHasDefaultSensibleFraction.DropDownListWidth = -1;
            this.cmbHasDefaultSensibleFraction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHasDefaultSensibleFraction, resources.GetString("cmbHasDefaultSensibleFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHasDefaultSensibleFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHasDefaultSensibleFraction.HelpNavigator"))));
            valueListItem3.DataValue = true;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = false;
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.cmbHasDefaultSensibleFraction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            resources.ApplyResources(this.cmbHasDefaultSensibleFraction, "cmbHasDefaultSensibleFraction");
            this.cmbHasDefaultSensibleFraction.Name = "cmbHasDefaultSensibleFraction";
            this.helpProvider1.SetShowHelp(this.cmbHasDefaultSensibleFraction, ((bool)(resources.GetObject("cmbHasDefaultSensibleFraction.ShowHelp"))));
            // 
            // lblConvectiveFraction
            // 
            resources.ApplyResources(this.lblConvectiveFraction, "lblConvectiveFraction");
            this.lblConvectiveFraction.Name = "lblConvectiveFraction";
            this.helpProvider1.SetShowHelp(this.lblConvectiveFraction, ((bool)(resources.GetObject("lblConvectiveFraction.ShowHelp"))));
            // 
            // cmbHasDefaultConvectiveFraction
            // 
            this.tblPowerPersons.SetColumnSpan(this.cmbHasDefaultConvectiveFraction, 2);
            this.cmbHasDefaultConvectiveFraction.DropDownListWidth = -1;
            this.cmbHasDefaultConvectiveFraction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHasDefaultConvectiveFraction, resources.GetString("cmbHasDefaultConvectiveFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHasDefaultConvectiveFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHasDefaultConvectiveFraction.HelpNavigator"))));
            valueListItem13.DataValue = true;
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.DataValue = false;
            resources.ApplyResources(valueListItem14, "valueListItem14");
            valueListItem14.ForceApplyResources = "";
            this.cmbHasDefaultConvectiveFraction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            resources.ApplyResources(this.cmbHasDefaultConvectiveFraction, "cmbHasDefaultConvectiveFraction");
            this.cmbHasDefaultConvectiveFraction.Name = "cmbHasDefaultConvectiveFraction";
            this.helpProvider1.SetShowHelp(this.cmbHasDefaultConvectiveFraction, ((bool)(resources.GetObject("cmbHasDefaultConvectiveFraction.ShowHelp"))));
            // 
            // cmbUnit
            // 
            this.tblPowerPersons.SetColumnSpan(this.cmbUnit, 2);
            this.cmbUnit.DropDownListWidth = -1;
            this.cmbUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUnit, resources.GetString("cmbUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUnit.HelpNavigator"))));
            resources.ApplyResources(this.cmbUnit, "cmbUnit");
            this.cmbUnit.Name = "cmbUnit";
            this.helpProvider1.SetShowHelp(this.cmbUnit, ((bool)(resources.GetObject("cmbUnit.ShowHelp"))));
            // 
            // uneSensibleFraction
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSensibleFraction, resources.GetString("uneSensibleFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSensibleFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSensibleFraction.HelpNavigator"))));
            resources.ApplyResources(this.uneSensibleFraction, "uneSensibleFraction");
            this.uneSensibleFraction.MaskInput = "n.nn";
            this.uneSensibleFraction.MaxValue = 1;
            this.uneSensibleFraction.MinValue = 0;
            this.uneSensibleFraction.Name = "uneSensibleFraction";
            this.uneSensibleFraction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSensibleFraction.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSensibleFraction, ((bool)(resources.GetObject("uneSensibleFraction.ShowHelp"))));
            this.uneSensibleFraction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneConvectiveFraction
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConvectiveFraction, resources.GetString("uneConvectiveFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConvectiveFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConvectiveFraction.HelpNavigator"))));
            resources.ApplyResources(this.uneConvectiveFraction, "uneConvectiveFraction");
            this.uneConvectiveFraction.MaskInput = "n.nn";
            this.uneConvectiveFraction.MaxValue = 1;
            this.uneConvectiveFraction.MinValue = 0;
            this.uneConvectiveFraction.Name = "uneConvectiveFraction";
            this.uneConvectiveFraction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneConvectiveFraction.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConvectiveFraction, ((bool)(resources.GetObject("uneConvectiveFraction.ShowHelp"))));
            this.uneConvectiveFraction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCloSummerUnit
            // 
            resources.ApplyResources(this.lblCloSummerUnit, "lblCloSummerUnit");
            this.lblCloSummerUnit.Name = "lblCloSummerUnit";
            this.helpProvider1.SetShowHelp(this.lblCloSummerUnit, ((bool)(resources.GetObject("lblCloSummerUnit.ShowHelp"))));
            // 
            // lblCloWinterUnit
            // 
            resources.ApplyResources(this.lblCloWinterUnit, "lblCloWinterUnit");
            this.lblCloWinterUnit.Name = "lblCloWinterUnit";
            this.helpProvider1.SetShowHelp(this.lblCloWinterUnit, ((bool)(resources.GetObject("lblCloWinterUnit.ShowHelp"))));
            // 
            // lblSensibleFractionUnit
            // 
            resources.ApplyResources(this.lblSensibleFractionUnit, "lblSensibleFractionUnit");
            this.lblSensibleFractionUnit.Name = "lblSensibleFractionUnit";
            this.helpProvider1.SetShowHelp(this.lblSensibleFractionUnit, ((bool)(resources.GetObject("lblSensibleFractionUnit.ShowHelp"))));
            // 
            // lblConvectiveFractionUnit
            // 
            resources.ApplyResources(this.lblConvectiveFractionUnit, "lblConvectiveFractionUnit");
            this.lblConvectiveFractionUnit.Name = "lblConvectiveFractionUnit";
            this.helpProvider1.SetShowHelp(this.lblConvectiveFractionUnit, ((bool)(resources.GetObject("lblConvectiveFractionUnit.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uneCloValueSummer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uneCloValueSummerBasedOnType, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // uneCloValueSummer
            // 
            this.helpProvider1.SetHelpKeyword(this.uneCloValueSummer, resources.GetString("uneCloValueSummer.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCloValueSummer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCloValueSummer.HelpNavigator"))));
            resources.ApplyResources(this.uneCloValueSummer, "uneCloValueSummer");
            this.uneCloValueSummer.MaskInput = "n.n";
            this.uneCloValueSummer.MaxValue = 9.9;
            this.uneCloValueSummer.MinValue = 0.1;
            this.uneCloValueSummer.Name = "uneCloValueSummer";
            this.uneCloValueSummer.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCloValueSummer.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCloValueSummer, ((bool)(resources.GetObject("uneCloValueSummer.ShowHelp"))));
            this.uneCloValueSummer.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneCloValueSummerBasedOnType
            // 
            resources.ApplyResources(this.uneCloValueSummerBasedOnType, "uneCloValueSummerBasedOnType");
            this.helpProvider1.SetHelpKeyword(this.uneCloValueSummerBasedOnType, resources.GetString("uneCloValueSummerBasedOnType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCloValueSummerBasedOnType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCloValueSummerBasedOnType.HelpNavigator"))));
            this.uneCloValueSummerBasedOnType.MaskInput = "n.n";
            this.uneCloValueSummerBasedOnType.MaxValue = 9.9;
            this.uneCloValueSummerBasedOnType.MinValue = 0.1;
            this.uneCloValueSummerBasedOnType.Name = "uneCloValueSummerBasedOnType";
            this.uneCloValueSummerBasedOnType.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCloValueSummerBasedOnType.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCloValueSummerBasedOnType, ((bool)(resources.GetObject("uneCloValueSummerBasedOnType.ShowHelp"))));
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.uneCloValueWinterBasedOnType, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.uneCloValueWinter, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // uneCloValueWinterBasedOnType
            // 
            resources.ApplyResources(this.uneCloValueWinterBasedOnType, "uneCloValueWinterBasedOnType");
            this.helpProvider1.SetHelpKeyword(this.uneCloValueWinterBasedOnType, resources.GetString("uneCloValueWinterBasedOnType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCloValueWinterBasedOnType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCloValueWinterBasedOnType.HelpNavigator"))));
            this.uneCloValueWinterBasedOnType.MaskInput = "n.n";
            this.uneCloValueWinterBasedOnType.MaxValue = 9.9;
            this.uneCloValueWinterBasedOnType.MinValue = 0.1;
            this.uneCloValueWinterBasedOnType.Name = "uneCloValueWinterBasedOnType";
            this.uneCloValueWinterBasedOnType.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCloValueWinterBasedOnType.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCloValueWinterBasedOnType, ((bool)(resources.GetObject("uneCloValueWinterBasedOnType.ShowHelp"))));
            // 
            // uneCloValueWinter
            // 
            this.helpProvider1.SetHelpKeyword(this.uneCloValueWinter, resources.GetString("uneCloValueWinter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCloValueWinter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCloValueWinter.HelpNavigator"))));
            resources.ApplyResources(this.uneCloValueWinter, "uneCloValueWinter");
            this.uneCloValueWinter.MaskInput = "n.n";
            this.uneCloValueWinter.MaxValue = 9.9;
            this.uneCloValueWinter.MinValue = 0.1;
            this.uneCloValueWinter.Name = "uneCloValueWinter";
            this.uneCloValueWinter.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCloValueWinter.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCloValueWinter, ((bool)(resources.GetObject("uneCloValueWinter.ShowHelp"))));
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.uneMetabolismBasedOnActivity, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.uneActivityValue, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel3, ((bool)(resources.GetObject("tableLayoutPanel3.ShowHelp"))));
            // 
            // uneMetabolismBasedOnActivity
            // 
            resources.ApplyResources(this.uneMetabolismBasedOnActivity, "uneMetabolismBasedOnActivity");
            this.helpProvider1.SetHelpKeyword(this.uneMetabolismBasedOnActivity, resources.GetString("uneMetabolismBasedOnActivity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneMetabolismBasedOnActivity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMetabolismBasedOnActivity.HelpNavigator"))));
            this.uneMetabolismBasedOnActivity.MaskInput = "n.nn";
            this.uneMetabolismBasedOnActivity.MaxValue = 9.99;
            this.uneMetabolismBasedOnActivity.MinValue = 0.01;
            this.uneMetabolismBasedOnActivity.Name = "uneMetabolismBasedOnActivity";
            this.uneMetabolismBasedOnActivity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMetabolismBasedOnActivity.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneMetabolismBasedOnActivity, ((bool)(resources.GetObject("uneMetabolismBasedOnActivity.ShowHelp"))));
            this.uneMetabolismBasedOnActivity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneActivityValue
            // 
            this.helpProvider1.SetHelpKeyword(this.uneActivityValue, resources.GetString("uneActivityValue.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneActivityValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneActivityValue.HelpNavigator"))));
            resources.ApplyResources(this.uneActivityValue, "uneActivityValue");
            this.uneActivityValue.MaskInput = "n.nn";
            this.uneActivityValue.MaxValue = 9.99;
            this.uneActivityValue.MinValue = 0.01;
            this.uneActivityValue.Name = "uneActivityValue";
            this.uneActivityValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneActivityValue.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneActivityValue, ((bool)(resources.GetObject("uneActivityValue.ShowHelp"))));
            this.uneActivityValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblActivityUnit
            // 
            resources.ApplyResources(this.lblActivityUnit, "lblActivityUnit");
            this.lblActivityUnit.Name = "lblActivityUnit";
            this.helpProvider1.SetShowHelp(this.lblActivityUnit, ((bool)(resources.GetObject("lblActivityUnit.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // IhgPersonsDataUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblPowerPersons);
            this.Name = "IhgPersonsDataUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblPowerPersons.ResumeLayout(false);
            this.tblPowerPersons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCloTypeWinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCloTypeSummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbActivityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultSensibleFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultConvectiveFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSensibleFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectiveFraction)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueSummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueSummerBasedOnType)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueWinterBasedOnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueWinter)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneMetabolismBasedOnActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneActivityValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblPowerPersons;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneConvectiveFraction;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneSensibleFraction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHasDefaultSensibleFraction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHasDefaultConvectiveFraction;
        private Infragistics.Win.Misc.UltraLabel lblConvectiveFraction;
        private Infragistics.Win.Misc.UltraLabel lblPower;
        private Infragistics.Win.Misc.UltraLabel lblSensibleFraction;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor unePower;
        private Infragistics.Win.Misc.UltraLabel lblCloSummer;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneCloValueSummer;
        private Infragistics.Win.Misc.UltraLabel lblCloSummerUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbActivityType;
        private Infragistics.Win.Misc.UltraLabel lblActivity;
        private Infragistics.Win.Misc.UltraLabel lblCloWinter;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneCloValueWinter;
        private Infragistics.Win.Misc.UltraLabel lblCloWinterUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCloTypeWinter;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCloTypeSummer;
        private Infragistics.Win.Misc.UltraLabel lblSensibleFractionUnit;
        private Infragistics.Win.Misc.UltraLabel lblConvectiveFractionUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneActivityValue;
        private Infragistics.Win.Misc.UltraLabel lblActivityUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneMetabolismBasedOnActivity;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneCloValueWinterBasedOnType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneCloValueSummerBasedOnType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
