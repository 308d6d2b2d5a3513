namespace Gardavik.NuoGui.Views.GuiComponents.IhgView
{
    partial class IhgPersonsUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IhgPersonsUserControl));
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            this.tblTechnicalData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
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
            this.lblActivityUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneCloValueSummer = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneCloValueWinter = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneActivityValue = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpDescription = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.egbTechnicalData = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel13 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblMain = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.tblTechnicalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCloTypeWinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCloTypeSummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbActivityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultSensibleFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultConvectiveFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSensibleFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectiveFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueSummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueWinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneActivityValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.egbpDescription.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbTechnicalData)).BeginInit();
            this.egbTechnicalData.SuspendLayout();
            this.ultraExpandableGroupBoxPanel13.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblTechnicalData
            // 
            resources.ApplyResources(this.tblTechnicalData, "tblTechnicalData");
            this.tblTechnicalData.BackColor = System.Drawing.Color.Transparent;
            this.tblTechnicalData.Controls.Add(this.cmbCloTypeWinter, 1, 2);
            this.tblTechnicalData.Controls.Add(this.cmbCloTypeSummer, 1, 1);
            this.tblTechnicalData.Controls.Add(this.lblPower, 0, 0);
            this.tblTechnicalData.Controls.Add(this.unePower, 1, 0);
            this.tblTechnicalData.Controls.Add(this.lblCloSummer, 0, 1);
            this.tblTechnicalData.Controls.Add(this.lblCloWinter, 0, 2);
            this.tblTechnicalData.Controls.Add(this.lblActivity, 0, 3);
            this.tblTechnicalData.Controls.Add(this.cmbActivityType, 1, 3);
            this.tblTechnicalData.Controls.Add(this.lblSensibleFraction, 0, 4);
            this.tblTechnicalData.Controls.Add(this.cmbHasDefaultSensibleFraction, 1, 4);
            this.tblTechnicalData.Controls.Add(this.lblConvectiveFraction, 0, 5);
            this.tblTechnicalData.Controls.Add(this.cmbHasDefaultConvectiveFraction, 1, 5);
            this.tblTechnicalData.Controls.Add(this.cmbUnit, 2, 0);
            this.tblTechnicalData.Controls.Add(this.uneSensibleFraction, 3, 4);
            this.tblTechnicalData.Controls.Add(this.uneConvectiveFraction, 3, 5);
            this.tblTechnicalData.Controls.Add(this.lblCloSummerUnit, 4, 1);
            this.tblTechnicalData.Controls.Add(this.lblCloWinterUnit, 4, 2);
            this.tblTechnicalData.Controls.Add(this.lblSensibleFractionUnit, 4, 4);
            this.tblTechnicalData.Controls.Add(this.lblConvectiveFractionUnit, 4, 5);
            this.tblTechnicalData.Controls.Add(this.lblActivityUnit, 4, 3);
            this.tblTechnicalData.Controls.Add(this.uneCloValueSummer, 3, 1);
            this.tblTechnicalData.Controls.Add(this.uneCloValueWinter, 3, 2);
            this.tblTechnicalData.Controls.Add(this.uneActivityValue, 3, 3);
            this.helpProvider1.SetHelpKeyword(this.tblTechnicalData, resources.GetString("tblTechnicalData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblTechnicalData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblTechnicalData.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblTechnicalData, resources.GetString("tblTechnicalData.HelpString"));
            this.tblTechnicalData.Name = "tblTechnicalData";
            this.helpProvider1.SetShowHelp(this.tblTechnicalData, ((bool)(resources.GetObject("tblTechnicalData.ShowHelp"))));
            // 
            // cmbCloTypeWinter
            // 
            resources.ApplyResources(this.cmbCloTypeWinter, "cmbCloTypeWinter");
            this.tblTechnicalData.SetColumnSpan(this.cmbCloTypeWinter, 2);
            this.cmbCloTypeWinter.DropDownListWidth = -1;
            this.cmbCloTypeWinter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCloTypeWinter, resources.GetString("cmbCloTypeWinter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCloTypeWinter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCloTypeWinter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbCloTypeWinter, resources.GetString("cmbCloTypeWinter.HelpString"));
            valueListItem11.DataValue = true;
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = false;
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            this.cmbCloTypeWinter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            this.cmbCloTypeWinter.Name = "cmbCloTypeWinter";
            this.helpProvider1.SetShowHelp(this.cmbCloTypeWinter, ((bool)(resources.GetObject("cmbCloTypeWinter.ShowHelp"))));
            // 
            // cmbCloTypeSummer
            // 
            resources.ApplyResources(this.cmbCloTypeSummer, "cmbCloTypeSummer");
            this.tblTechnicalData.SetColumnSpan(this.cmbCloTypeSummer, 2);
            this.cmbCloTypeSummer.DropDownListWidth = -1;
            this.cmbCloTypeSummer.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCloTypeSummer, resources.GetString("cmbCloTypeSummer.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCloTypeSummer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCloTypeSummer.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbCloTypeSummer, resources.GetString("cmbCloTypeSummer.HelpString"));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.cmbCloTypeSummer.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cmbCloTypeSummer.Name = "cmbCloTypeSummer";
            this.helpProvider1.SetShowHelp(this.cmbCloTypeSummer, ((bool)(resources.GetObject("cmbCloTypeSummer.ShowHelp"))));
            // 
            // lblPower
            // 
            resources.ApplyResources(this.lblPower, "lblPower");
            this.helpProvider1.SetHelpKeyword(this.lblPower, resources.GetString("lblPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPower, resources.GetString("lblPower.HelpString"));
            this.lblPower.Name = "lblPower";
            this.helpProvider1.SetShowHelp(this.lblPower, ((bool)(resources.GetObject("lblPower.ShowHelp"))));
            // 
            // unePower
            // 
            resources.ApplyResources(this.unePower, "unePower");
            this.helpProvider1.SetHelpKeyword(this.unePower, resources.GetString("unePower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.unePower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.unePower, resources.GetString("unePower.HelpString"));
            this.unePower.MaskInput = "nnnnn.nnn";
            this.unePower.MaxValue = 99999.999D;
            this.unePower.MinValue = 0D;
            this.unePower.Name = "unePower";
            this.unePower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unePower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.unePower, ((bool)(resources.GetObject("unePower.ShowHelp"))));
            this.unePower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCloSummer
            // 
            resources.ApplyResources(this.lblCloSummer, "lblCloSummer");
            this.helpProvider1.SetHelpKeyword(this.lblCloSummer, resources.GetString("lblCloSummer.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCloSummer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCloSummer.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCloSummer, resources.GetString("lblCloSummer.HelpString"));
            this.lblCloSummer.Name = "lblCloSummer";
            this.helpProvider1.SetShowHelp(this.lblCloSummer, ((bool)(resources.GetObject("lblCloSummer.ShowHelp"))));
            // 
            // lblCloWinter
            // 
            resources.ApplyResources(this.lblCloWinter, "lblCloWinter");
            this.helpProvider1.SetHelpKeyword(this.lblCloWinter, resources.GetString("lblCloWinter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCloWinter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCloWinter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCloWinter, resources.GetString("lblCloWinter.HelpString"));
            this.lblCloWinter.Name = "lblCloWinter";
            this.helpProvider1.SetShowHelp(this.lblCloWinter, ((bool)(resources.GetObject("lblCloWinter.ShowHelp"))));
            // 
            // lblActivity
            // 
            resources.ApplyResources(this.lblActivity, "lblActivity");
            this.helpProvider1.SetHelpKeyword(this.lblActivity, resources.GetString("lblActivity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblActivity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblActivity.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblActivity, resources.GetString("lblActivity.HelpString"));
            this.lblActivity.Name = "lblActivity";
            this.helpProvider1.SetShowHelp(this.lblActivity, ((bool)(resources.GetObject("lblActivity.ShowHelp"))));
            // 
            // cmbActivityType
            // 
            resources.ApplyResources(this.cmbActivityType, "cmbActivityType");
            this.tblTechnicalData.SetColumnSpan(this.cmbActivityType, 2);
            this.cmbActivityType.DropDownListWidth = -1;
            this.cmbActivityType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbActivityType, resources.GetString("cmbActivityType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbActivityType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbActivityType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbActivityType, resources.GetString("cmbActivityType.HelpString"));
            this.cmbActivityType.Name = "cmbActivityType";
            this.helpProvider1.SetShowHelp(this.cmbActivityType, ((bool)(resources.GetObject("cmbActivityType.ShowHelp"))));
            // 
            // lblSensibleFraction
            // 
            resources.ApplyResources(this.lblSensibleFraction, "lblSensibleFraction");
            this.helpProvider1.SetHelpKeyword(this.lblSensibleFraction, resources.GetString("lblSensibleFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSensibleFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSensibleFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSensibleFraction, resources.GetString("lblSensibleFraction.HelpString"));
            this.lblSensibleFraction.Name = "lblSensibleFraction";
            this.helpProvider1.SetShowHelp(this.lblSensibleFraction, ((bool)(resources.GetObject("lblSensibleFraction.ShowHelp"))));
            // 
            // cmbHasDefaultSensibleFraction
            // 
            resources.ApplyResources(this.cmbHasDefaultSensibleFraction, "cmbHasDefaultSensibleFraction");
            this.tblTechnicalData.SetColumnSpan(this.cmbHasDefaultSensibleFraction, 2);
            this.cmbHasDefaultSensibleFraction.DropDownListWidth = -1;
            this.cmbHasDefaultSensibleFraction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHasDefaultSensibleFraction, resources.GetString("cmbHasDefaultSensibleFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHasDefaultSensibleFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHasDefaultSensibleFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHasDefaultSensibleFraction, resources.GetString("cmbHasDefaultSensibleFraction.HelpString"));
            valueListItem3.DataValue = true;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = false;
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.cmbHasDefaultSensibleFraction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cmbHasDefaultSensibleFraction.Name = "cmbHasDefaultSensibleFraction";
            this.helpProvider1.SetShowHelp(this.cmbHasDefaultSensibleFraction, ((bool)(resources.GetObject("cmbHasDefaultSensibleFraction.ShowHelp"))));
            // 
            // lblConvectiveFraction
            // 
            resources.ApplyResources(this.lblConvectiveFraction, "lblConvectiveFraction");
            this.helpProvider1.SetHelpKeyword(this.lblConvectiveFraction, resources.GetString("lblConvectiveFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblConvectiveFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblConvectiveFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblConvectiveFraction, resources.GetString("lblConvectiveFraction.HelpString"));
            this.lblConvectiveFraction.Name = "lblConvectiveFraction";
            this.helpProvider1.SetShowHelp(this.lblConvectiveFraction, ((bool)(resources.GetObject("lblConvectiveFraction.ShowHelp"))));
            // 
            // cmbHasDefaultConvectiveFraction
            // 
            resources.ApplyResources(this.cmbHasDefaultConvectiveFraction, "cmbHasDefaultConvectiveFraction");
            this.tblTechnicalData.SetColumnSpan(this.cmbHasDefaultConvectiveFraction, 2);
            this.cmbHasDefaultConvectiveFraction.DropDownListWidth = -1;
            this.cmbHasDefaultConvectiveFraction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHasDefaultConvectiveFraction, resources.GetString("cmbHasDefaultConvectiveFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHasDefaultConvectiveFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHasDefaultConvectiveFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHasDefaultConvectiveFraction, resources.GetString("cmbHasDefaultConvectiveFraction.HelpString"));
            valueListItem13.DataValue = true;
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.DataValue = false;
            resources.ApplyResources(valueListItem14, "valueListItem14");
            valueListItem14.ForceApplyResources = "";
            this.cmbHasDefaultConvectiveFraction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            this.cmbHasDefaultConvectiveFraction.Name = "cmbHasDefaultConvectiveFraction";
            this.helpProvider1.SetShowHelp(this.cmbHasDefaultConvectiveFraction, ((bool)(resources.GetObject("cmbHasDefaultConvectiveFraction.ShowHelp"))));
            // 
            // cmbUnit
            // 
            resources.ApplyResources(this.cmbUnit, "cmbUnit");
            this.tblTechnicalData.SetColumnSpan(this.cmbUnit, 2);
            this.cmbUnit.DropDownListWidth = -1;
            this.cmbUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUnit, resources.GetString("cmbUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbUnit, resources.GetString("cmbUnit.HelpString"));
            this.cmbUnit.Name = "cmbUnit";
            this.helpProvider1.SetShowHelp(this.cmbUnit, ((bool)(resources.GetObject("cmbUnit.ShowHelp"))));
            // 
            // uneSensibleFraction
            // 
            resources.ApplyResources(this.uneSensibleFraction, "uneSensibleFraction");
            this.helpProvider1.SetHelpKeyword(this.uneSensibleFraction, resources.GetString("uneSensibleFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSensibleFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSensibleFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneSensibleFraction, resources.GetString("uneSensibleFraction.HelpString"));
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
            resources.ApplyResources(this.uneConvectiveFraction, "uneConvectiveFraction");
            this.helpProvider1.SetHelpKeyword(this.uneConvectiveFraction, resources.GetString("uneConvectiveFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConvectiveFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConvectiveFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneConvectiveFraction, resources.GetString("uneConvectiveFraction.HelpString"));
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
            this.helpProvider1.SetHelpKeyword(this.lblCloSummerUnit, resources.GetString("lblCloSummerUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCloSummerUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCloSummerUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCloSummerUnit, resources.GetString("lblCloSummerUnit.HelpString"));
            this.lblCloSummerUnit.Name = "lblCloSummerUnit";
            this.helpProvider1.SetShowHelp(this.lblCloSummerUnit, ((bool)(resources.GetObject("lblCloSummerUnit.ShowHelp"))));
            // 
            // lblCloWinterUnit
            // 
            resources.ApplyResources(this.lblCloWinterUnit, "lblCloWinterUnit");
            this.helpProvider1.SetHelpKeyword(this.lblCloWinterUnit, resources.GetString("lblCloWinterUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCloWinterUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCloWinterUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCloWinterUnit, resources.GetString("lblCloWinterUnit.HelpString"));
            this.lblCloWinterUnit.Name = "lblCloWinterUnit";
            this.helpProvider1.SetShowHelp(this.lblCloWinterUnit, ((bool)(resources.GetObject("lblCloWinterUnit.ShowHelp"))));
            // 
            // lblSensibleFractionUnit
            // 
            resources.ApplyResources(this.lblSensibleFractionUnit, "lblSensibleFractionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblSensibleFractionUnit, resources.GetString("lblSensibleFractionUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSensibleFractionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSensibleFractionUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSensibleFractionUnit, resources.GetString("lblSensibleFractionUnit.HelpString"));
            this.lblSensibleFractionUnit.Name = "lblSensibleFractionUnit";
            this.helpProvider1.SetShowHelp(this.lblSensibleFractionUnit, ((bool)(resources.GetObject("lblSensibleFractionUnit.ShowHelp"))));
            // 
            // lblConvectiveFractionUnit
            // 
            resources.ApplyResources(this.lblConvectiveFractionUnit, "lblConvectiveFractionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblConvectiveFractionUnit, resources.GetString("lblConvectiveFractionUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblConvectiveFractionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblConvectiveFractionUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblConvectiveFractionUnit, resources.GetString("lblConvectiveFractionUnit.HelpString"));
            this.lblConvectiveFractionUnit.Name = "lblConvectiveFractionUnit";
            this.helpProvider1.SetShowHelp(this.lblConvectiveFractionUnit, ((bool)(resources.GetObject("lblConvectiveFractionUnit.ShowHelp"))));
            // 
            // lblActivityUnit
            // 
            resources.ApplyResources(this.lblActivityUnit, "lblActivityUnit");
            this.helpProvider1.SetHelpKeyword(this.lblActivityUnit, resources.GetString("lblActivityUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblActivityUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblActivityUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblActivityUnit, resources.GetString("lblActivityUnit.HelpString"));
            this.lblActivityUnit.Name = "lblActivityUnit";
            this.helpProvider1.SetShowHelp(this.lblActivityUnit, ((bool)(resources.GetObject("lblActivityUnit.ShowHelp"))));
            // 
            // uneCloValueSummer
            // 
            resources.ApplyResources(this.uneCloValueSummer, "uneCloValueSummer");
            this.helpProvider1.SetHelpKeyword(this.uneCloValueSummer, resources.GetString("uneCloValueSummer.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCloValueSummer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCloValueSummer.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCloValueSummer, resources.GetString("uneCloValueSummer.HelpString"));
            this.uneCloValueSummer.MaskInput = "n.n";
            this.uneCloValueSummer.MaxValue = 9.9D;
            this.uneCloValueSummer.MinValue = 0D;
            this.uneCloValueSummer.Name = "uneCloValueSummer";
            this.uneCloValueSummer.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCloValueSummer.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCloValueSummer, ((bool)(resources.GetObject("uneCloValueSummer.ShowHelp"))));
            this.uneCloValueSummer.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneCloValueWinter
            // 
            resources.ApplyResources(this.uneCloValueWinter, "uneCloValueWinter");
            this.helpProvider1.SetHelpKeyword(this.uneCloValueWinter, resources.GetString("uneCloValueWinter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCloValueWinter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCloValueWinter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCloValueWinter, resources.GetString("uneCloValueWinter.HelpString"));
            this.uneCloValueWinter.MaskInput = "n.n";
            this.uneCloValueWinter.MaxValue = 9.9D;
            this.uneCloValueWinter.MinValue = 0D;
            this.uneCloValueWinter.Name = "uneCloValueWinter";
            this.uneCloValueWinter.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCloValueWinter.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCloValueWinter, ((bool)(resources.GetObject("uneCloValueWinter.ShowHelp"))));
            // 
            // uneActivityValue
            // 
            resources.ApplyResources(this.uneActivityValue, "uneActivityValue");
            this.helpProvider1.SetHelpKeyword(this.uneActivityValue, resources.GetString("uneActivityValue.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneActivityValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneActivityValue.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneActivityValue, resources.GetString("uneActivityValue.HelpString"));
            this.uneActivityValue.MaskInput = "n.nn";
            this.uneActivityValue.MaxValue = 9.99D;
            this.uneActivityValue.MinValue = 0.01D;
            this.uneActivityValue.Name = "uneActivityValue";
            this.uneActivityValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneActivityValue.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneActivityValue, ((bool)(resources.GetObject("uneActivityValue.ShowHelp"))));
            this.uneActivityValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // egbDescription
            // 
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Controls.Add(this.egbpDescription);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(470, 80);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Toggle;
            this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbDescription, resources.GetString("egbDescription.HelpString"));
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.TabStop = false;
            // 
            // egbpDescription
            // 
            resources.ApplyResources(this.egbpDescription, "egbpDescription");
            this.egbpDescription.Controls.Add(this.tblDescription);
            this.helpProvider1.SetHelpKeyword(this.egbpDescription, resources.GetString("egbpDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbpDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbpDescription, resources.GetString("egbpDescription.HelpString"));
            this.egbpDescription.Name = "egbpDescription";
            this.helpProvider1.SetShowHelp(this.egbpDescription, ((bool)(resources.GetObject("egbpDescription.ShowHelp"))));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.helpProvider1.SetHelpKeyword(this.tblDescription, resources.GetString("tblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblDescription, resources.GetString("tblDescription.HelpString"));
            this.tblDescription.Name = "tblDescription";
            this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.helpProvider1.SetHelpKeyword(this.lblName, resources.GetString("lblName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblName, resources.GetString("lblName.HelpString"));
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.helpProvider1.SetHelpKeyword(this.lblDescription, resources.GetString("lblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDescription, resources.GetString("lblDescription.HelpString"));
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtDescription, resources.GetString("txtDescription.HelpString"));
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtName, resources.GetString("txtName.HelpString"));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // egbTechnicalData
            // 
            resources.ApplyResources(this.egbTechnicalData, "egbTechnicalData");
            this.egbTechnicalData.Controls.Add(this.ultraExpandableGroupBoxPanel13);
            this.egbTechnicalData.ExpandedSize = new System.Drawing.Size(470, 195);
            this.egbTechnicalData.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Toggle;
            this.helpProvider1.SetHelpKeyword(this.egbTechnicalData, resources.GetString("egbTechnicalData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbTechnicalData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbTechnicalData.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbTechnicalData, resources.GetString("egbTechnicalData.HelpString"));
            this.egbTechnicalData.Name = "egbTechnicalData";
            this.egbTechnicalData.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbTechnicalData, ((bool)(resources.GetObject("egbTechnicalData.ShowHelp"))));
            this.egbTechnicalData.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel13
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel13, "ultraExpandableGroupBoxPanel13");
            this.ultraExpandableGroupBoxPanel13.Controls.Add(this.tblTechnicalData);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel13, resources.GetString("ultraExpandableGroupBoxPanel13.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel13, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel13.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel13, resources.GetString("ultraExpandableGroupBoxPanel13.HelpString"));
            this.ultraExpandableGroupBoxPanel13.Name = "ultraExpandableGroupBoxPanel13";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel13, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel13.ShowHelp"))));
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.Transparent;
            this.tblMain.Controls.Add(this.egbTechnicalData, 0, 2);
            this.tblMain.Controls.Add(this.egbDescription, 0, 0);
            this.helpProvider1.SetHelpKeyword(this.tblMain, resources.GetString("tblMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblMain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblMain, resources.GetString("tblMain.HelpString"));
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "IhgPersonsUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblTechnicalData.ResumeLayout(false);
            this.tblTechnicalData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCloTypeWinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCloTypeSummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbActivityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultSensibleFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultConvectiveFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSensibleFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectiveFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueSummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCloValueWinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneActivityValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.egbpDescription.ResumeLayout(false);
            this.egbpDescription.PerformLayout();
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbTechnicalData)).EndInit();
            this.egbTechnicalData.ResumeLayout(false);
            this.egbTechnicalData.PerformLayout();
            this.ultraExpandableGroupBoxPanel13.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel13.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpDescription;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblDescription;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblTechnicalData;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCloTypeWinter;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCloTypeSummer;
        private Infragistics.Win.Misc.UltraLabel lblPower;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor unePower;
        private Infragistics.Win.Misc.UltraLabel lblCloSummer;
        private Infragistics.Win.Misc.UltraLabel lblCloWinter;
        private Infragistics.Win.Misc.UltraLabel lblActivity;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbActivityType;
        private Infragistics.Win.Misc.UltraLabel lblSensibleFraction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHasDefaultSensibleFraction;
        private Infragistics.Win.Misc.UltraLabel lblConvectiveFraction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHasDefaultConvectiveFraction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneSensibleFraction;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneConvectiveFraction;
        private Infragistics.Win.Misc.UltraLabel lblCloSummerUnit;
        private Infragistics.Win.Misc.UltraLabel lblCloWinterUnit;
        private Infragistics.Win.Misc.UltraLabel lblSensibleFractionUnit;
        private Infragistics.Win.Misc.UltraLabel lblConvectiveFractionUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneCloValueSummer;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneCloValueWinter;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneActivityValue;
        private Infragistics.Win.Misc.UltraLabel lblActivityUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbTechnicalData;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel13;
    }
}
