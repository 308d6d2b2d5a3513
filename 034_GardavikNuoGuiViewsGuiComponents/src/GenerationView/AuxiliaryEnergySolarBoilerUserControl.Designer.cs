namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
	partial class AuxiliaryEnergySolarBoilerUserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxiliaryEnergySolarBoilerUserControl));
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			this.tblAuxiliaryEnergySolarBoilerUserControl = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblAuxiliaryEnergyCalculationBasedOnFlatRate = new Infragistics.Win.Misc.UltraLabel();
			this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.chkHasCollectorPump = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cmbCalculationValueCollectorPumpBasedOnFlatRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblCalculationValueCollectorPumpBasedOnFlatRate = new Infragistics.Win.Misc.UltraLabel();
			this.uneCollectorPumpPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblCollectorPumpPower = new Infragistics.Win.Misc.UltraLabel();
			this.uneCollectorPumpControlPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblCollectorPumpControlPower = new Infragistics.Win.Misc.UltraLabel();
			this.lblCollectorPumpPowerUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblCollectorPumpControlPowerUnit = new Infragistics.Win.Misc.UltraLabel();
			this.chkHasFrostProtection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblAuxiliaryEnergyCollectorPump = new Infragistics.Win.Misc.UltraLabel();
			this.uneAuxiliaryEnergyCollectorPump = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblAuxiliaryEnergyCollectorPumpUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblFrostProtectionPowerUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblFrostProtectionPower = new Infragistics.Win.Misc.UltraLabel();
			this.uneFrostProtectionPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblAuxiliaryEnergyFrostProtection = new Infragistics.Win.Misc.UltraLabel();
			this.uneAuxiliaryEnergyFrostProtection = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblAuxiliaryEnergyFrostProtectionUnit = new Infragistics.Win.Misc.UltraLabel();
			this.egbAuxiliaryEnergySolarBoiler = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.egbpAuxiliaryEnergySolarBoiler = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tblAuxiliaryEnergySolarBoilerUserControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHasCollectorPump)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCalculationValueCollectorPumpBasedOnFlatRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneCollectorPumpPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneCollectorPumpControlPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHasFrostProtection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAuxiliaryEnergyCollectorPump)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneFrostProtectionPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAuxiliaryEnergyFrostProtection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbAuxiliaryEnergySolarBoiler)).BeginInit();
			this.egbAuxiliaryEnergySolarBoiler.SuspendLayout();
			this.egbpAuxiliaryEnergySolarBoiler.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblAuxiliaryEnergySolarBoilerUserControl
			// 
			resources.ApplyResources(this.tblAuxiliaryEnergySolarBoilerUserControl, "tblAuxiliaryEnergySolarBoilerUserControl");
			this.tblAuxiliaryEnergySolarBoilerUserControl.BackColor = System.Drawing.Color.Transparent;
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblAuxiliaryEnergyCalculationBasedOnFlatRate, 0, 0);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate, 2, 0);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.chkHasCollectorPump, 0, 1);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.cmbCalculationValueCollectorPumpBasedOnFlatRate, 2, 2);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblCalculationValueCollectorPumpBasedOnFlatRate, 1, 2);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.uneCollectorPumpPower, 3, 3);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblCollectorPumpPower, 1, 3);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.uneCollectorPumpControlPower, 3, 4);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblCollectorPumpControlPower, 1, 4);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblCollectorPumpPowerUnit, 4, 3);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblCollectorPumpControlPowerUnit, 4, 4);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.chkHasFrostProtection, 0, 6);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblAuxiliaryEnergyCollectorPump, 1, 5);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.uneAuxiliaryEnergyCollectorPump, 3, 5);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblAuxiliaryEnergyCollectorPumpUnit, 4, 5);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblFrostProtectionPowerUnit, 4, 7);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblFrostProtectionPower, 1, 7);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.uneFrostProtectionPower, 3, 7);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblAuxiliaryEnergyFrostProtection, 1, 8);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.uneAuxiliaryEnergyFrostProtection, 3, 8);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Controls.Add(this.lblAuxiliaryEnergyFrostProtectionUnit, 4, 8);
			this.tblAuxiliaryEnergySolarBoilerUserControl.Name = "tblAuxiliaryEnergySolarBoilerUserControl";
			this.helpProvider1.SetShowHelp(this.tblAuxiliaryEnergySolarBoilerUserControl, ((bool)(resources.GetObject("tblAuxiliaryEnergySolarBoilerUserControl.ShowHelp"))));
			// 
			// lblAuxiliaryEnergyCalculationBasedOnFlatRate
			// 
			resources.ApplyResources(this.lblAuxiliaryEnergyCalculationBasedOnFlatRate, "lblAuxiliaryEnergyCalculationBasedOnFlatRate");
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.lblAuxiliaryEnergyCalculationBasedOnFlatRate, 2);
			this.lblAuxiliaryEnergyCalculationBasedOnFlatRate.Name = "lblAuxiliaryEnergyCalculationBasedOnFlatRate";
			this.helpProvider1.SetShowHelp(this.lblAuxiliaryEnergyCalculationBasedOnFlatRate, ((bool)(resources.GetObject("lblAuxiliaryEnergyCalculationBasedOnFlatRate.ShowHelp"))));
			// 
			// cmbAuxiliaryEnergyCalculationBasedOnFlatRate
			// 
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate, 3);
			this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate.DropDownListWidth = -1;
			this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.helpProvider1.SetHelpKeyword(this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate, resources.GetString("cmbAuxiliaryEnergyCalculationBasedOnFlatRate.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAuxiliaryEnergyCalculationBasedOnFlatRate.HelpNavigator"))));
			valueListItem1.DataValue = false;
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = true;
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			resources.ApplyResources(this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate, "cmbAuxiliaryEnergyCalculationBasedOnFlatRate");
			this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate.Name = "cmbAuxiliaryEnergyCalculationBasedOnFlatRate";
			this.helpProvider1.SetShowHelp(this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate, ((bool)(resources.GetObject("cmbAuxiliaryEnergyCalculationBasedOnFlatRate.ShowHelp"))));
			// 
			// chkHasCollectorPump
			// 
			resources.ApplyResources(this.chkHasCollectorPump, "chkHasCollectorPump");
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.chkHasCollectorPump, 3);
			this.helpProvider1.SetHelpKeyword(this.chkHasCollectorPump, resources.GetString("chkHasCollectorPump.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkHasCollectorPump, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasCollectorPump.HelpNavigator"))));
			this.chkHasCollectorPump.Name = "chkHasCollectorPump";
			this.helpProvider1.SetShowHelp(this.chkHasCollectorPump, ((bool)(resources.GetObject("chkHasCollectorPump.ShowHelp"))));
			// 
			// cmbCalculationValueCollectorPumpBasedOnFlatRate
			// 
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.cmbCalculationValueCollectorPumpBasedOnFlatRate, 3);
			this.cmbCalculationValueCollectorPumpBasedOnFlatRate.DropDownListWidth = -1;
			this.cmbCalculationValueCollectorPumpBasedOnFlatRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.helpProvider1.SetHelpKeyword(this.cmbCalculationValueCollectorPumpBasedOnFlatRate, resources.GetString("cmbCalculationValueCollectorPumpBasedOnFlatRate.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbCalculationValueCollectorPumpBasedOnFlatRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCalculationValueCollectorPumpBasedOnFlatRate.HelpNavigator"))));
			valueListItem3.DataValue = false;
			resources.ApplyResources(valueListItem3, "valueListItem3");
			valueListItem3.ForceApplyResources = "";
			valueListItem4.DataValue = true;
			resources.ApplyResources(valueListItem4, "valueListItem4");
			valueListItem4.ForceApplyResources = "";
			this.cmbCalculationValueCollectorPumpBasedOnFlatRate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
			resources.ApplyResources(this.cmbCalculationValueCollectorPumpBasedOnFlatRate, "cmbCalculationValueCollectorPumpBasedOnFlatRate");
			this.cmbCalculationValueCollectorPumpBasedOnFlatRate.Name = "cmbCalculationValueCollectorPumpBasedOnFlatRate";
			this.helpProvider1.SetShowHelp(this.cmbCalculationValueCollectorPumpBasedOnFlatRate, ((bool)(resources.GetObject("cmbCalculationValueCollectorPumpBasedOnFlatRate.ShowHelp"))));
			// 
			// lblCalculationValueCollectorPumpBasedOnFlatRate
			// 
			resources.ApplyResources(this.lblCalculationValueCollectorPumpBasedOnFlatRate, "lblCalculationValueCollectorPumpBasedOnFlatRate");
			this.lblCalculationValueCollectorPumpBasedOnFlatRate.Name = "lblCalculationValueCollectorPumpBasedOnFlatRate";
			this.helpProvider1.SetShowHelp(this.lblCalculationValueCollectorPumpBasedOnFlatRate, ((bool)(resources.GetObject("lblCalculationValueCollectorPumpBasedOnFlatRate.ShowHelp"))));
			// 
			// uneCollectorPumpPower
			// 
			this.helpProvider1.SetHelpKeyword(this.uneCollectorPumpPower, resources.GetString("uneCollectorPumpPower.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneCollectorPumpPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCollectorPumpPower.HelpNavigator"))));
			resources.ApplyResources(this.uneCollectorPumpPower, "uneCollectorPumpPower");
			this.uneCollectorPumpPower.MaskInput = "nnnnn";
			this.uneCollectorPumpPower.MaxValue = 99999D;
			this.uneCollectorPumpPower.MinValue = 0;
			this.uneCollectorPumpPower.Name = "uneCollectorPumpPower";
			this.uneCollectorPumpPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.uneCollectorPumpPower.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneCollectorPumpPower, ((bool)(resources.GetObject("uneCollectorPumpPower.ShowHelp"))));
			// 
			// lblCollectorPumpPower
			// 
			resources.ApplyResources(this.lblCollectorPumpPower, "lblCollectorPumpPower");
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.lblCollectorPumpPower, 2);
			this.lblCollectorPumpPower.Name = "lblCollectorPumpPower";
			this.helpProvider1.SetShowHelp(this.lblCollectorPumpPower, ((bool)(resources.GetObject("lblCollectorPumpPower.ShowHelp"))));
			// 
			// uneCollectorPumpControlPower
			// 
			this.helpProvider1.SetHelpKeyword(this.uneCollectorPumpControlPower, resources.GetString("uneCollectorPumpControlPower.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneCollectorPumpControlPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCollectorPumpControlPower.HelpNavigator"))));
			resources.ApplyResources(this.uneCollectorPumpControlPower, "uneCollectorPumpControlPower");
			this.uneCollectorPumpControlPower.MaskInput = "nnnnn";
			this.uneCollectorPumpControlPower.MaxValue = 99999D;
			this.uneCollectorPumpControlPower.MinValue = 0;
			this.uneCollectorPumpControlPower.Name = "uneCollectorPumpControlPower";
			this.uneCollectorPumpControlPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.uneCollectorPumpControlPower.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneCollectorPumpControlPower, ((bool)(resources.GetObject("uneCollectorPumpControlPower.ShowHelp"))));
			// 
			// lblCollectorPumpControlPower
			// 
			resources.ApplyResources(this.lblCollectorPumpControlPower, "lblCollectorPumpControlPower");
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.lblCollectorPumpControlPower, 2);
			this.lblCollectorPumpControlPower.Name = "lblCollectorPumpControlPower";
			this.helpProvider1.SetShowHelp(this.lblCollectorPumpControlPower, ((bool)(resources.GetObject("lblCollectorPumpControlPower.ShowHelp"))));
			// 
			// lblCollectorPumpPowerUnit
			// 
			resources.ApplyResources(this.lblCollectorPumpPowerUnit, "lblCollectorPumpPowerUnit");
			this.lblCollectorPumpPowerUnit.Name = "lblCollectorPumpPowerUnit";
			this.helpProvider1.SetShowHelp(this.lblCollectorPumpPowerUnit, ((bool)(resources.GetObject("lblCollectorPumpPowerUnit.ShowHelp"))));
			// 
			// lblCollectorPumpControlPowerUnit
			// 
			resources.ApplyResources(this.lblCollectorPumpControlPowerUnit, "lblCollectorPumpControlPowerUnit");
			this.lblCollectorPumpControlPowerUnit.Name = "lblCollectorPumpControlPowerUnit";
			this.helpProvider1.SetShowHelp(this.lblCollectorPumpControlPowerUnit, ((bool)(resources.GetObject("lblCollectorPumpControlPowerUnit.ShowHelp"))));
			// 
			// chkHasFrostProtection
			// 
			resources.ApplyResources(this.chkHasFrostProtection, "chkHasFrostProtection");
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.chkHasFrostProtection, 3);
			this.helpProvider1.SetHelpKeyword(this.chkHasFrostProtection, resources.GetString("chkHasFrostProtection.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkHasFrostProtection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasFrostProtection.HelpNavigator"))));
			this.chkHasFrostProtection.Name = "chkHasFrostProtection";
			this.helpProvider1.SetShowHelp(this.chkHasFrostProtection, ((bool)(resources.GetObject("chkHasFrostProtection.ShowHelp"))));
			// 
			// lblAuxiliaryEnergyCollectorPump
			// 
			resources.ApplyResources(this.lblAuxiliaryEnergyCollectorPump, "lblAuxiliaryEnergyCollectorPump");
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.lblAuxiliaryEnergyCollectorPump, 2);
			this.lblAuxiliaryEnergyCollectorPump.Name = "lblAuxiliaryEnergyCollectorPump";
			this.helpProvider1.SetShowHelp(this.lblAuxiliaryEnergyCollectorPump, ((bool)(resources.GetObject("lblAuxiliaryEnergyCollectorPump.ShowHelp"))));
			// 
			// uneAuxiliaryEnergyCollectorPump
			// 
			this.helpProvider1.SetHelpKeyword(this.uneAuxiliaryEnergyCollectorPump, resources.GetString("uneAuxiliaryEnergyCollectorPump.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneAuxiliaryEnergyCollectorPump, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAuxiliaryEnergyCollectorPump.HelpNavigator"))));
			resources.ApplyResources(this.uneAuxiliaryEnergyCollectorPump, "uneAuxiliaryEnergyCollectorPump");
			this.uneAuxiliaryEnergyCollectorPump.MaskInput = "nnnnn";
			this.uneAuxiliaryEnergyCollectorPump.MaxValue = 99999D;
			this.uneAuxiliaryEnergyCollectorPump.MinValue = 0;
			this.uneAuxiliaryEnergyCollectorPump.Name = "uneAuxiliaryEnergyCollectorPump";
			this.uneAuxiliaryEnergyCollectorPump.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.uneAuxiliaryEnergyCollectorPump.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneAuxiliaryEnergyCollectorPump, ((bool)(resources.GetObject("uneAuxiliaryEnergyCollectorPump.ShowHelp"))));
			// 
			// lblAuxiliaryEnergyCollectorPumpUnit
			// 
			resources.ApplyResources(this.lblAuxiliaryEnergyCollectorPumpUnit, "lblAuxiliaryEnergyCollectorPumpUnit");
			this.lblAuxiliaryEnergyCollectorPumpUnit.Name = "lblAuxiliaryEnergyCollectorPumpUnit";
			this.helpProvider1.SetShowHelp(this.lblAuxiliaryEnergyCollectorPumpUnit, ((bool)(resources.GetObject("lblAuxiliaryEnergyCollectorPumpUnit.ShowHelp"))));
			// 
			// lblFrostProtectionPowerUnit
			// 
			resources.ApplyResources(this.lblFrostProtectionPowerUnit, "lblFrostProtectionPowerUnit");
			this.lblFrostProtectionPowerUnit.Name = "lblFrostProtectionPowerUnit";
			this.helpProvider1.SetShowHelp(this.lblFrostProtectionPowerUnit, ((bool)(resources.GetObject("lblFrostProtectionPowerUnit.ShowHelp"))));
			// 
			// lblFrostProtectionPower
			// 
			resources.ApplyResources(this.lblFrostProtectionPower, "lblFrostProtectionPower");
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.lblFrostProtectionPower, 2);
			this.lblFrostProtectionPower.Name = "lblFrostProtectionPower";
			this.helpProvider1.SetShowHelp(this.lblFrostProtectionPower, ((bool)(resources.GetObject("lblFrostProtectionPower.ShowHelp"))));
			// 
			// uneFrostProtectionPower
			// 
			this.helpProvider1.SetHelpKeyword(this.uneFrostProtectionPower, resources.GetString("uneFrostProtectionPower.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneFrostProtectionPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrostProtectionPower.HelpNavigator"))));
			resources.ApplyResources(this.uneFrostProtectionPower, "uneFrostProtectionPower");
			this.uneFrostProtectionPower.MaskInput = "nnnnn";
			this.uneFrostProtectionPower.MaxValue = 99999D;
			this.uneFrostProtectionPower.MinValue = 0;
			this.uneFrostProtectionPower.Name = "uneFrostProtectionPower";
			this.uneFrostProtectionPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.uneFrostProtectionPower.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneFrostProtectionPower, ((bool)(resources.GetObject("uneFrostProtectionPower.ShowHelp"))));
			// 
			// lblAuxiliaryEnergyFrostProtection
			// 
			resources.ApplyResources(this.lblAuxiliaryEnergyFrostProtection, "lblAuxiliaryEnergyFrostProtection");
			this.tblAuxiliaryEnergySolarBoilerUserControl.SetColumnSpan(this.lblAuxiliaryEnergyFrostProtection, 2);
			this.lblAuxiliaryEnergyFrostProtection.Name = "lblAuxiliaryEnergyFrostProtection";
			this.helpProvider1.SetShowHelp(this.lblAuxiliaryEnergyFrostProtection, ((bool)(resources.GetObject("lblAuxiliaryEnergyFrostProtection.ShowHelp"))));
			// 
			// uneAuxiliaryEnergyFrostProtection
			// 
			this.helpProvider1.SetHelpKeyword(this.uneAuxiliaryEnergyFrostProtection, resources.GetString("uneAuxiliaryEnergyFrostProtection.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneAuxiliaryEnergyFrostProtection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAuxiliaryEnergyFrostProtection.HelpNavigator"))));
			resources.ApplyResources(this.uneAuxiliaryEnergyFrostProtection, "uneAuxiliaryEnergyFrostProtection");
			this.uneAuxiliaryEnergyFrostProtection.MaskInput = "nnnn";
			this.uneAuxiliaryEnergyFrostProtection.MaxValue = 9999;
			this.uneAuxiliaryEnergyFrostProtection.MinValue = 0;
			this.uneAuxiliaryEnergyFrostProtection.Name = "uneAuxiliaryEnergyFrostProtection";
			this.uneAuxiliaryEnergyFrostProtection.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
			this.uneAuxiliaryEnergyFrostProtection.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneAuxiliaryEnergyFrostProtection, ((bool)(resources.GetObject("uneAuxiliaryEnergyFrostProtection.ShowHelp"))));
			// 
			// lblAuxiliaryEnergyFrostProtectionUnit
			// 
			resources.ApplyResources(this.lblAuxiliaryEnergyFrostProtectionUnit, "lblAuxiliaryEnergyFrostProtectionUnit");
			this.lblAuxiliaryEnergyFrostProtectionUnit.Name = "lblAuxiliaryEnergyFrostProtectionUnit";
			this.helpProvider1.SetShowHelp(this.lblAuxiliaryEnergyFrostProtectionUnit, ((bool)(resources.GetObject("lblAuxiliaryEnergyFrostProtectionUnit.ShowHelp"))));
			// 
			// egbAuxiliaryEnergySolarBoiler
			// 
			this.egbAuxiliaryEnergySolarBoiler.Controls.Add(this.egbpAuxiliaryEnergySolarBoiler);
			this.egbAuxiliaryEnergySolarBoiler.ExpandedSize = new System.Drawing.Size(525, 261);
			this.egbAuxiliaryEnergySolarBoiler.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Toggle;
			resources.ApplyResources(this.egbAuxiliaryEnergySolarBoiler, "egbAuxiliaryEnergySolarBoiler");
			this.egbAuxiliaryEnergySolarBoiler.Name = "egbAuxiliaryEnergySolarBoiler";
			this.egbAuxiliaryEnergySolarBoiler.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbAuxiliaryEnergySolarBoiler, ((bool)(resources.GetObject("egbAuxiliaryEnergySolarBoiler.ShowHelp"))));
			this.egbAuxiliaryEnergySolarBoiler.TabStop = false;
			// 
			// egbpAuxiliaryEnergySolarBoiler
			// 
			resources.ApplyResources(this.egbpAuxiliaryEnergySolarBoiler, "egbpAuxiliaryEnergySolarBoiler");
			this.egbpAuxiliaryEnergySolarBoiler.Controls.Add(this.tblAuxiliaryEnergySolarBoilerUserControl);
			this.egbpAuxiliaryEnergySolarBoiler.Name = "egbpAuxiliaryEnergySolarBoiler";
			this.helpProvider1.SetShowHelp(this.egbpAuxiliaryEnergySolarBoiler, ((bool)(resources.GetObject("egbpAuxiliaryEnergySolarBoiler.ShowHelp"))));
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// AuxiliaryEnergySolarBoilerUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.egbAuxiliaryEnergySolarBoiler);
			this.Name = "AuxiliaryEnergySolarBoilerUserControl2";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.tblAuxiliaryEnergySolarBoilerUserControl.ResumeLayout(false);
			this.tblAuxiliaryEnergySolarBoilerUserControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAuxiliaryEnergyCalculationBasedOnFlatRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHasCollectorPump)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCalculationValueCollectorPumpBasedOnFlatRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneCollectorPumpPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneCollectorPumpControlPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHasFrostProtection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAuxiliaryEnergyCollectorPump)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneFrostProtectionPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAuxiliaryEnergyFrostProtection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbAuxiliaryEnergySolarBoiler)).EndInit();
			this.egbAuxiliaryEnergySolarBoiler.ResumeLayout(false);
			this.egbAuxiliaryEnergySolarBoiler.PerformLayout();
			this.egbpAuxiliaryEnergySolarBoiler.ResumeLayout(false);
			this.egbpAuxiliaryEnergySolarBoiler.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblAuxiliaryEnergySolarBoilerUserControl;
		private Infragistics.Win.Misc.UltraLabel lblAuxiliaryEnergyCalculationBasedOnFlatRate;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAuxiliaryEnergyCalculationBasedOnFlatRate;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasCollectorPump;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCalculationValueCollectorPumpBasedOnFlatRate;
		private Infragistics.Win.Misc.UltraLabel lblCalculationValueCollectorPumpBasedOnFlatRate;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneCollectorPumpPower;
		private Infragistics.Win.Misc.UltraLabel lblCollectorPumpPower;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneCollectorPumpControlPower;
		private Infragistics.Win.Misc.UltraLabel lblCollectorPumpControlPower;
		private Infragistics.Win.Misc.UltraLabel lblCollectorPumpPowerUnit;
		private Infragistics.Win.Misc.UltraLabel lblCollectorPumpControlPowerUnit;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasFrostProtection;
		private Infragistics.Win.Misc.UltraLabel lblAuxiliaryEnergyCollectorPump;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneAuxiliaryEnergyCollectorPump;
		private Infragistics.Win.Misc.UltraLabel lblAuxiliaryEnergyCollectorPumpUnit;
		private Infragistics.Win.Misc.UltraLabel lblFrostProtectionPowerUnit;
		private Infragistics.Win.Misc.UltraLabel lblFrostProtectionPower;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneFrostProtectionPower;
		private Infragistics.Win.Misc.UltraLabel lblAuxiliaryEnergyFrostProtection;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneAuxiliaryEnergyFrostProtection;
		private Infragistics.Win.Misc.UltraLabel lblAuxiliaryEnergyFrostProtectionUnit;
		private Infragistics.Win.Misc.UltraExpandableGroupBox egbAuxiliaryEnergySolarBoiler;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpAuxiliaryEnergySolarBoiler;
		private System.Windows.Forms.HelpProvider helpProvider1;
	}
}
