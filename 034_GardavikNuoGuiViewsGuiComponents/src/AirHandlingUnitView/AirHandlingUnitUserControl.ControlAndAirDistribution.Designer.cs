namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingUnitView
{
    partial class AirHandlingUnitUserControl
    {
        #region InitializeComponent

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirHandlingUnitUserControl));
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Gardavik.NuoGui.Views.Library.ControlBinding.ControlGroupList controlGroupList8 = new Gardavik.NuoGui.Views.Library.ControlBinding.ControlGroupList();
            this.helpProvider1.SetHelpKeyword(this.chkHasHumidityRecovery, resources.GetString("chkHasHumidityRecovery.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasHumidityRecovery, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasHumidityRecovery.HelpNavigator"))));
            this.chkHasHumidityRecovery.Name = "chkHasHumidityRecovery";
            this.helpProvider1.SetShowHelp(this.chkHasHumidityRecovery, ((bool)(resources.GetObject("chkHasHumidityRecovery.ShowHelp"))));
            this.egbDehumidification.Controls.Add(this.ultraExpandableGroupBoxPanel13);
            this.egbDehumidification.ExpandedSize = new System.Drawing.Size(534, 130);
            this.egbDehumidification.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.egbDehumidification.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDehumidification, resources.GetString("egbDehumidification.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDehumidification, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDehumidification.HelpNavigator"))));
            resources.ApplyResources(this.egbDehumidification, "egbDehumidification");
            this.egbDehumidification.Name = "egbDehumidification";
            this.egbDehumidification.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDehumidification, ((bool)(resources.GetObject("egbDehumidification.ShowHelp"))));
            this.egbDehumidification.TabStop = false;
            this.egbDehumidification.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel13
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel13, "ultraExpandableGroupBoxPanel13");
            this.ultraExpandableGroupBoxPanel13.Controls.Add(this.tblDehumidification);
            this.ultraExpandableGroupBoxPanel13.Name = "ultraExpandableGroupBoxPanel13";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel13, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel13.ShowHelp"))));
            // 
            // tblDehumidification
            // 
            resources.ApplyResources(this.tblDehumidification, "tblDehumidification");
            this.tblDehumidification.BackColor = System.Drawing.Color.Transparent;
            this.tblDehumidification.Controls.Add(this.chkDehumidification, 0, 0);
            this.tblDehumidification.Controls.Add(this.lblDehumidificationSetpoint, 1, 1);
            this.tblDehumidification.Controls.Add(this.uneDehumidificationSetpoint, 2, 1);
            this.tblDehumidification.Controls.Add(this.lblDehumidificationSetpointUnit, 3, 1);
            this.tblDehumidification.Name = "tblDehumidification";
            this.helpProvider1.SetShowHelp(this.tblDehumidification, ((bool)(resources.GetObject("tblDehumidification.ShowHelp"))));
            // 
            // chkDehumidification
            // 
            resources.ApplyResources(this.chkDehumidification, "chkDehumidification");
            this.tblDehumidification.SetColumnSpan(this.chkDehumidification, 2);
            this.helpProvider1.SetHelpKeyword(this.chkDehumidification, resources.GetString("chkDehumidification.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkDehumidification, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDehumidification.HelpNavigator"))));
            this.chkDehumidification.Name = "chkDehumidification";
            this.helpProvider1.SetShowHelp(this.chkDehumidification, ((bool)(resources.GetObject("chkDehumidification.ShowHelp"))));
            // 
            // lblDehumidificationSetpoint
            // 
            resources.ApplyResources(this.lblDehumidificationSetpoint, "lblDehumidificationSetpoint");
            this.lblDehumidificationSetpoint.Name = "lblDehumidificationSetpoint";
            this.helpProvider1.SetShowHelp(this.lblDehumidificationSetpoint, ((bool)(resources.GetObject("lblDehumidificationSetpoint.ShowHelp"))));
            // 
            // uneDehumidificationSetpoint
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDehumidificationSetpoint, resources.GetString("uneDehumidificationSetpoint.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDehumidificationSetpoint, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDehumidificationSetpoint.HelpNavigator"))));
            resources.ApplyResources(this.uneDehumidificationSetpoint, "uneDehumidificationSetpoint");
            this.uneDehumidificationSetpoint.MaskInput = "nn";
            this.uneDehumidificationSetpoint.MaxValue = 99;
            this.uneDehumidificationSetpoint.MinValue = 0;
            this.uneDehumidificationSetpoint.Name = "uneDehumidificationSetpoint";
            this.uneDehumidificationSetpoint.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDehumidificationSetpoint.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDehumidificationSetpoint, ((bool)(resources.GetObject("uneDehumidificationSetpoint.ShowHelp"))));
            this.uneDehumidificationSetpoint.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblDehumidificationSetpointUnit
            // 
            resources.ApplyResources(this.lblDehumidificationSetpointUnit, "lblDehumidificationSetpointUnit");
            this.lblDehumidificationSetpointUnit.Name = "lblDehumidificationSetpointUnit";
            this.helpProvider1.SetShowHelp(this.lblDehumidificationSetpointUnit, ((bool)(resources.GetObject("lblDehumidificationSetpointUnit.ShowHelp"))));
            // 
            // egbControl
            // 
            this.egbControl.Controls.Add(this.ultraExpandableGroupBoxPanel14);
            this.egbControl.ExpandedSize = new System.Drawing.Size(510, 540);
            this.egbControl.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.egbControl.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbControl, resources.GetString("egbControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbControl.HelpNavigator"))));
            resources.ApplyResources(this.egbControl, "egbControl");
            this.egbControl.Name = "egbControl";
            this.egbControl.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbControl, ((bool)(resources.GetObject("egbControl.ShowHelp"))));
            this.egbControl.TabStop = false;
            this.egbControl.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel14
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel14, "ultraExpandableGroupBoxPanel14");
            this.ultraExpandableGroupBoxPanel14.Controls.Add(this.tblNightVentilation);
            this.ultraExpandableGroupBoxPanel14.Name = "ultraExpandableGroupBoxPanel14";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel14, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel14.ShowHelp"))));
            // 
            // tblNightVentilation
            // 
            resources.ApplyResources(this.tblNightVentilation, "tblNightVentilation");
            this.tblNightVentilation.BackColor = System.Drawing.Color.Transparent;
            this.tblNightVentilation.Controls.Add(this.lblVentilationControlTypeForMechanicalAllSystems, 0, 0);
            this.tblNightVentilation.Controls.Add(this.cmbVentilationControlTypeForMechanicalAllSystems, 4, 0);
            this.tblNightVentilation.Controls.Add(this.chkHasVentilationNightSetback, 0, 1);
            this.tblNightVentilation.Controls.Add(this.chkHasNightHeatingControl, 0, 2);
            this.tblNightVentilation.Controls.Add(this.lblHasDefaultControlSettings, 1, 3);
            this.tblNightVentilation.Controls.Add(this.cmbHasDefaultControlSettings, 4, 3);
            this.tblNightVentilation.Controls.Add(this.lblIndoorTemperatureForNightHeatingOn, 2, 4);
            this.tblNightVentilation.Controls.Add(this.uneIndoorTemperatureForNightHeatingOn, 5, 4);
            this.tblNightVentilation.Controls.Add(this.lblIndoorTemperatureForNightHeatingOnUnit, 6, 4);
            this.tblNightVentilation.Controls.Add(this.lblIndoorTemperatureForNightHeatingOff, 2, 5);
            this.tblNightVentilation.Controls.Add(this.uneIndoorTemperatureForNightHeatingOff, 5, 5);
            this.tblNightVentilation.Controls.Add(this.lblIndoorTemperatureForNightHeatingOffUnit, 6, 5);
            this.tblNightVentilation.Controls.Add(this.chkNightCooling, 0, 6);
            this.tblNightVentilation.Controls.Add(this.lblNightCoolingType, 1, 7);
            this.tblNightVentilation.Controls.Add(this.cmbNightCoolingType, 4, 7);
            this.tblNightVentilation.Controls.Add(this.lblHasNightCoolingDefaultControlSettings, 1, 8);
            this.tblNightVentilation.Controls.Add(this.cmbHasNightCoolingDefaultControlSettings, 4, 8);
            this.tblNightVentilation.Controls.Add(this.lblIndoorTemperatureForNightCoolingOn, 2, 9);
            this.tblNightVentilation.Controls.Add(this.uneIndoorTemperatureForNightCoolingOn, 5, 9);
            this.tblNightVentilation.Controls.Add(this.lblIndoorTemperatureForNightCoolingOnUnit, 6, 9);
            this.tblNightVentilation.Controls.Add(this.lblMinimumOutsideTemperatureForNightCooling, 3, 10);
            this.tblNightVentilation.Controls.Add(this.uneMinimumOutsideTemperatureForNightCooling, 5, 10);
            this.tblNightVentilation.Controls.Add(this.lblMinimumOutsideTemperatureForNightCoolingUnit, 6, 10);
            this.tblNightVentilation.Controls.Add(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, 3, 11);
            this.tblNightVentilation.Controls.Add(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, 5, 11);
            this.tblNightVentilation.Controls.Add(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit, 6, 11);
            this.tblNightVentilation.Controls.Add(this.lblIndoorTemperatureForNightCoolingOff, 2, 12);
            this.tblNightVentilation.Controls.Add(this.uneIndoorTemperatureForNightCoolingOff, 5, 12);
            this.tblNightVentilation.Controls.Add(this.lblIndoorTemperatureForNightCoolingOffUnit, 6, 12);
            this.tblNightVentilation.Name = "tblNightVentilation";
            this.helpProvider1.SetShowHelp(this.tblNightVentilation, ((bool)(resources.GetObject("tblNightVentilation.ShowHelp"))));
            // 
            // lblVentilationControlTypeForMechanicalAllSystems
            // 
            resources.ApplyResources(this.lblVentilationControlTypeForMechanicalAllSystems, "lblVentilationControlTypeForMechanicalAllSystems");
            this.tblNightVentilation.SetColumnSpan(this.lblVentilationControlTypeForMechanicalAllSystems, 4);
            this.lblVentilationControlTypeForMechanicalAllSystems.Name = "lblVentilationControlTypeForMechanicalAllSystems";
            this.helpProvider1.SetShowHelp(this.lblVentilationControlTypeForMechanicalAllSystems, ((bool)(resources.GetObject("lblVentilationControlTypeForMechanicalAllSystems.ShowHelp"))));
            // 
            // cmbVentilationControlTypeForMechanicalAllSystems
            // 
            this.tblNightVentilation.SetColumnSpan(this.cmbVentilationControlTypeForMechanicalAllSystems, 2);
            this.cmbVentilationControlTypeForMechanicalAllSystems.DropDownListWidth = -1;
            this.cmbVentilationControlTypeForMechanicalAllSystems.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationControlTypeForMechanicalAllSystems, resources.GetString("cmbVentilationControlTypeForMechanicalAllSystems.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationControlTypeForMechanicalAllSystems, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationControlTypeForMechanicalAllSystems.HelpNavigator"))));
            valueListItem9.DataValue = true;
            resources.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            valueListItem10.DataValue = false;
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            this.cmbVentilationControlTypeForMechanicalAllSystems.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10});
            resources.ApplyResources(this.cmbVentilationControlTypeForMechanicalAllSystems, "cmbVentilationControlTypeForMechanicalAllSystems");
            this.cmbVentilationControlTypeForMechanicalAllSystems.Name = "cmbVentilationControlTypeForMechanicalAllSystems";
            this.helpProvider1.SetShowHelp(this.cmbVentilationControlTypeForMechanicalAllSystems, ((bool)(resources.GetObject("cmbVentilationControlTypeForMechanicalAllSystems.ShowHelp"))));
            // 
            // chkHasVentilationNightSetback
            // 
            resources.ApplyResources(this.chkHasVentilationNightSetback, "chkHasVentilationNightSetback");
            this.tblNightVentilation.SetColumnSpan(this.chkHasVentilationNightSetback, 6);
            this.helpProvider1.SetHelpKeyword(this.chkHasVentilationNightSetback, resources.GetString("chkHasVentilationNightSetback.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasVentilationNightSetback, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasVentilationNightSetback.HelpNavigator"))));
            this.chkHasVentilationNightSetback.Name = "chkHasVentilationNightSetback";
            this.helpProvider1.SetShowHelp(this.chkHasVentilationNightSetback, ((bool)(resources.GetObject("chkHasVentilationNightSetback.ShowHelp"))));
            // 
            // chkHasNightHeatingControl
            // 
            resources.ApplyResources(this.chkHasNightHeatingControl, "chkHasNightHeatingControl");
            this.tblNightVentilation.SetColumnSpan(this.chkHasNightHeatingControl, 6);
            this.helpProvider1.SetHelpKeyword(this.chkHasNightHeatingControl, resources.GetString("chkHasNightHeatingControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasNightHeatingControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasNightHeatingControl.HelpNavigator"))));
            this.chkHasNightHeatingControl.Name = "chkHasNightHeatingControl";
            this.helpProvider1.SetShowHelp(this.chkHasNightHeatingControl, ((bool)(resources.GetObject("chkHasNightHeatingControl.ShowHelp"))));
            // 
            // lblHasDefaultControlSettings
            // 
            resources.ApplyResources(this.lblHasDefaultControlSettings, "lblHasDefaultControlSettings");
            this.tblNightVentilation.SetColumnSpan(this.lblHasDefaultControlSettings, 3);
            this.lblHasDefaultControlSettings.Name = "lblHasDefaultControlSettings";
            this.helpProvider1.SetShowHelp(this.lblHasDefaultControlSettings, ((bool)(resources.GetObject("lblHasDefaultControlSettings.ShowHelp"))));
            // 
            // cmbHasDefaultControlSettings
            // 
            this.tblNightVentilation.SetColumnSpan(this.cmbHasDefaultControlSettings, 2);
            this.cmbHasDefaultControlSettings.DropDownListWidth = -1;
            this.cmbHasDefaultControlSettings.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHasDefaultControlSettings, resources.GetString("cmbHasDefaultControlSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHasDefaultControlSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHasDefaultControlSettings.HelpNavigator"))));
            valueListItem17.DataValue = true;
            resources.ApplyResources(valueListItem17, "valueListItem17");
            valueListItem17.ForceApplyResources = "";
            valueListItem18.DataValue = false;
            resources.ApplyResources(valueListItem18, "valueListItem18");
            valueListItem18.ForceApplyResources = "";
            this.cmbHasDefaultControlSettings.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18});
            resources.ApplyResources(this.cmbHasDefaultControlSettings, "cmbHasDefaultControlSettings");
            this.cmbHasDefaultControlSettings.Name = "cmbHasDefaultControlSettings";
            this.helpProvider1.SetShowHelp(this.cmbHasDefaultControlSettings, ((bool)(resources.GetObject("cmbHasDefaultControlSettings.ShowHelp"))));
            // 
            // lblIndoorTemperatureForNightHeatingOn
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightHeatingOn, "lblIndoorTemperatureForNightHeatingOn");
            this.tblNightVentilation.SetColumnSpan(this.lblIndoorTemperatureForNightHeatingOn, 3);
            this.lblIndoorTemperatureForNightHeatingOn.Name = "lblIndoorTemperatureForNightHeatingOn";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightHeatingOn, ((bool)(resources.GetObject("lblIndoorTemperatureForNightHeatingOn.ShowHelp"))));
            // 
            // uneIndoorTemperatureForNightHeatingOn
            // 
            resources.ApplyResources(this.uneIndoorTemperatureForNightHeatingOn, "uneIndoorTemperatureForNightHeatingOn");
            this.helpProvider1.SetHelpKeyword(this.uneIndoorTemperatureForNightHeatingOn, resources.GetString("uneIndoorTemperatureForNightHeatingOn.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneIndoorTemperatureForNightHeatingOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneIndoorTemperatureForNightHeatingOn.HelpNavigator"))));
            this.uneIndoorTemperatureForNightHeatingOn.MaskInput = "-nn.n";
            this.uneIndoorTemperatureForNightHeatingOn.MaxValue = 99;
            this.uneIndoorTemperatureForNightHeatingOn.MinValue = -99;
            this.uneIndoorTemperatureForNightHeatingOn.Name = "uneIndoorTemperatureForNightHeatingOn";
            this.uneIndoorTemperatureForNightHeatingOn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneIndoorTemperatureForNightHeatingOn.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneIndoorTemperatureForNightHeatingOn, ((bool)(resources.GetObject("uneIndoorTemperatureForNightHeatingOn.ShowHelp"))));
            this.uneIndoorTemperatureForNightHeatingOn.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblIndoorTemperatureForNightHeatingOnUnit
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightHeatingOnUnit, "lblIndoorTemperatureForNightHeatingOnUnit");
            this.lblIndoorTemperatureForNightHeatingOnUnit.Name = "lblIndoorTemperatureForNightHeatingOnUnit";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightHeatingOnUnit, ((bool)(resources.GetObject("lblIndoorTemperatureForNightHeatingOnUnit.ShowHelp"))));
            // 
            // lblIndoorTemperatureForNightHeatingOff
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightHeatingOff, "lblIndoorTemperatureForNightHeatingOff");
            this.tblNightVentilation.SetColumnSpan(this.lblIndoorTemperatureForNightHeatingOff, 3);
            this.lblIndoorTemperatureForNightHeatingOff.Name = "lblIndoorTemperatureForNightHeatingOff";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightHeatingOff, ((bool)(resources.GetObject("lblIndoorTemperatureForNightHeatingOff.ShowHelp"))));
            // 
            // uneIndoorTemperatureForNightHeatingOff
            // 
            resources.ApplyResources(this.uneIndoorTemperatureForNightHeatingOff, "uneIndoorTemperatureForNightHeatingOff");
            this.helpProvider1.SetHelpKeyword(this.uneIndoorTemperatureForNightHeatingOff, resources.GetString("uneIndoorTemperatureForNightHeatingOff.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneIndoorTemperatureForNightHeatingOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneIndoorTemperatureForNightHeatingOff.HelpNavigator"))));
            this.uneIndoorTemperatureForNightHeatingOff.MaskInput = "-nn.n";
            this.uneIndoorTemperatureForNightHeatingOff.MaxValue = 99;
            this.uneIndoorTemperatureForNightHeatingOff.MinValue = -99;
            this.uneIndoorTemperatureForNightHeatingOff.Name = "uneIndoorTemperatureForNightHeatingOff";
            this.uneIndoorTemperatureForNightHeatingOff.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneIndoorTemperatureForNightHeatingOff.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneIndoorTemperatureForNightHeatingOff, ((bool)(resources.GetObject("uneIndoorTemperatureForNightHeatingOff.ShowHelp"))));
            this.uneIndoorTemperatureForNightHeatingOff.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblIndoorTemperatureForNightHeatingOffUnit
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightHeatingOffUnit, "lblIndoorTemperatureForNightHeatingOffUnit");
            this.lblIndoorTemperatureForNightHeatingOffUnit.Name = "lblIndoorTemperatureForNightHeatingOffUnit";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightHeatingOffUnit, ((bool)(resources.GetObject("lblIndoorTemperatureForNightHeatingOffUnit.ShowHelp"))));
            // 
            // chkNightCooling
            // 
            resources.ApplyResources(this.chkNightCooling, "chkNightCooling");
            this.tblNightVentilation.SetColumnSpan(this.chkNightCooling, 6);
            this.helpProvider1.SetHelpKeyword(this.chkNightCooling, resources.GetString("chkNightCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkNightCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkNightCooling.HelpNavigator"))));
            this.chkNightCooling.Name = "chkNightCooling";
            this.helpProvider1.SetShowHelp(this.chkNightCooling, ((bool)(resources.GetObject("chkNightCooling.ShowHelp"))));
            // 
            // lblNightCoolingType
            // 
            resources.ApplyResources(this.lblNightCoolingType, "lblNightCoolingType");
            this.tblNightVentilation.SetColumnSpan(this.lblNightCoolingType, 3);
            this.lblNightCoolingType.Name = "lblNightCoolingType";
            this.helpProvider1.SetShowHelp(this.lblNightCoolingType, ((bool)(resources.GetObject("lblNightCoolingType.ShowHelp"))));
            // 
            // cmbNightCoolingType
            // 
            this.tblNightVentilation.SetColumnSpan(this.cmbNightCoolingType, 2);
            this.cmbNightCoolingType.DropDownListWidth = -1;
            this.cmbNightCoolingType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbNightCoolingType, resources.GetString("cmbNightCoolingType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbNightCoolingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbNightCoolingType.HelpNavigator"))));
            resources.ApplyResources(this.cmbNightCoolingType, "cmbNightCoolingType");
            this.cmbNightCoolingType.Name = "cmbNightCoolingType";
            this.helpProvider1.SetShowHelp(this.cmbNightCoolingType, ((bool)(resources.GetObject("cmbNightCoolingType.ShowHelp"))));
            // 
            // lblHasNightCoolingDefaultControlSettings
            // 
            resources.ApplyResources(this.lblHasNightCoolingDefaultControlSettings, "lblHasNightCoolingDefaultControlSettings");
            this.tblNightVentilation.SetColumnSpan(this.lblHasNightCoolingDefaultControlSettings, 3);
            this.lblHasNightCoolingDefaultControlSettings.Name = "lblHasNightCoolingDefaultControlSettings";
            this.helpProvider1.SetShowHelp(this.lblHasNightCoolingDefaultControlSettings, ((bool)(resources.GetObject("lblHasNightCoolingDefaultControlSettings.ShowHelp"))));
            // 
            // cmbHasNightCoolingDefaultControlSettings
            // 
            this.tblNightVentilation.SetColumnSpan(this.cmbHasNightCoolingDefaultControlSettings, 2);
            this.cmbHasNightCoolingDefaultControlSettings.DropDownListWidth = -1;
            this.cmbHasNightCoolingDefaultControlSettings.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHasNightCoolingDefaultControlSettings, resources.GetString("cmbHasNightCoolingDefaultControlSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHasNightCoolingDefaultControlSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHasNightCoolingDefaultControlSettings.HelpNavigator"))));
            valueListItem15.DataValue = true;
            resources.ApplyResources(valueListItem15, "valueListItem15");
            valueListItem15.ForceApplyResources = "";
            valueListItem16.DataValue = false;
            resources.ApplyResources(valueListItem16, "valueListItem16");
            valueListItem16.ForceApplyResources = "";
            this.cmbHasNightCoolingDefaultControlSettings.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16});
            resources.ApplyResources(this.cmbHasNightCoolingDefaultControlSettings, "cmbHasNightCoolingDefaultControlSettings");
            this.cmbHasNightCoolingDefaultControlSettings.Name = "cmbHasNightCoolingDefaultControlSettings";
            this.helpProvider1.SetShowHelp(this.cmbHasNightCoolingDefaultControlSettings, ((bool)(resources.GetObject("cmbHasNightCoolingDefaultControlSettings.ShowHelp"))));
            // 
            // lblIndoorTemperatureForNightCoolingOn
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightCoolingOn, "lblIndoorTemperatureForNightCoolingOn");
            this.tblNightVentilation.SetColumnSpan(this.lblIndoorTemperatureForNightCoolingOn, 3);
            this.lblIndoorTemperatureForNightCoolingOn.Name = "lblIndoorTemperatureForNightCoolingOn";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightCoolingOn, ((bool)(resources.GetObject("lblIndoorTemperatureForNightCoolingOn.ShowHelp"))));
            // 
            // uneIndoorTemperatureForNightCoolingOn
            // 
            resources.ApplyResources(this.uneIndoorTemperatureForNightCoolingOn, "uneIndoorTemperatureForNightCoolingOn");
            this.helpProvider1.SetHelpKeyword(this.uneIndoorTemperatureForNightCoolingOn, resources.GetString("uneIndoorTemperatureForNightCoolingOn.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneIndoorTemperatureForNightCoolingOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneIndoorTemperatureForNightCoolingOn.HelpNavigator"))));
            this.uneIndoorTemperatureForNightCoolingOn.MaskInput = "-nn.n";
            this.uneIndoorTemperatureForNightCoolingOn.MaxValue = 99;
            this.uneIndoorTemperatureForNightCoolingOn.MinValue = -99;
            this.uneIndoorTemperatureForNightCoolingOn.Name = "uneIndoorTemperatureForNightCoolingOn";
            this.uneIndoorTemperatureForNightCoolingOn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneIndoorTemperatureForNightCoolingOn.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneIndoorTemperatureForNightCoolingOn, ((bool)(resources.GetObject("uneIndoorTemperatureForNightCoolingOn.ShowHelp"))));
            this.uneIndoorTemperatureForNightCoolingOn.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblIndoorTemperatureForNightCoolingOnUnit
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightCoolingOnUnit, "lblIndoorTemperatureForNightCoolingOnUnit");
            this.lblIndoorTemperatureForNightCoolingOnUnit.Name = "lblIndoorTemperatureForNightCoolingOnUnit";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightCoolingOnUnit, ((bool)(resources.GetObject("lblIndoorTemperatureForNightCoolingOnUnit.ShowHelp"))));
            // 
            // lblMinimumOutsideTemperatureForNightCooling
            // 
            resources.ApplyResources(this.lblMinimumOutsideTemperatureForNightCooling, "lblMinimumOutsideTemperatureForNightCooling");
            this.tblNightVentilation.SetColumnSpan(this.lblMinimumOutsideTemperatureForNightCooling, 2);
            this.lblMinimumOutsideTemperatureForNightCooling.Name = "lblMinimumOutsideTemperatureForNightCooling";
            this.helpProvider1.SetShowHelp(this.lblMinimumOutsideTemperatureForNightCooling, ((bool)(resources.GetObject("lblMinimumOutsideTemperatureForNightCooling.ShowHelp"))));
            // 
            // uneMinimumOutsideTemperatureForNightCooling
            // 
            resources.ApplyResources(this.uneMinimumOutsideTemperatureForNightCooling, "uneMinimumOutsideTemperatureForNightCooling");
            this.helpProvider1.SetHelpKeyword(this.uneMinimumOutsideTemperatureForNightCooling, resources.GetString("uneMinimumOutsideTemperatureForNightCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneMinimumOutsideTemperatureForNightCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMinimumOutsideTemperatureForNightCooling.HelpNavigator"))));
            this.uneMinimumOutsideTemperatureForNightCooling.MaskInput = "-nn.n";
            this.uneMinimumOutsideTemperatureForNightCooling.MaxValue = 99;
            this.uneMinimumOutsideTemperatureForNightCooling.MinValue = -99;
            this.uneMinimumOutsideTemperatureForNightCooling.Name = "uneMinimumOutsideTemperatureForNightCooling";
            this.uneMinimumOutsideTemperatureForNightCooling.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMinimumOutsideTemperatureForNightCooling.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneMinimumOutsideTemperatureForNightCooling, ((bool)(resources.GetObject("uneMinimumOutsideTemperatureForNightCooling.ShowHelp"))));
            this.uneMinimumOutsideTemperatureForNightCooling.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblMinimumOutsideTemperatureForNightCoolingUnit
            // 
            resources.ApplyResources(this.lblMinimumOutsideTemperatureForNightCoolingUnit, "lblMinimumOutsideTemperatureForNightCoolingUnit");
            this.lblMinimumOutsideTemperatureForNightCoolingUnit.Name = "lblMinimumOutsideTemperatureForNightCoolingUnit";
            this.helpProvider1.SetShowHelp(this.lblMinimumOutsideTemperatureForNightCoolingUnit, ((bool)(resources.GetObject("lblMinimumOutsideTemperatureForNightCoolingUnit.ShowHelp"))));
            // 
            // lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling
            // 
            resources.ApplyResources(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, "lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling");
            this.tblNightVentilation.SetColumnSpan(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, 2);
            this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.Name = "lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling";
            this.helpProvider1.SetShowHelp(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((bool)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.ShowHelp"))));
            // 
            // uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling
            // 
            resources.ApplyResources(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, "uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling");
            this.helpProvider1.SetHelpKeyword(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, resources.GetString("uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.HelpNavigator"))));
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.MaskInput = "-nn.n";
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.MaxValue = 99;
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.MinValue = -99;
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.Name = "uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling";
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((bool)(resources.GetObject("uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.ShowHelp"))));
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit
            // 
            resources.ApplyResources(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit, "lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit");
            this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit.Name = "lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit";
            this.helpProvider1.SetShowHelp(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit, ((bool)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit.ShowHelp"))));
            // 
            // lblIndoorTemperatureForNightCoolingOff
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightCoolingOff, "lblIndoorTemperatureForNightCoolingOff");
            this.tblNightVentilation.SetColumnSpan(this.lblIndoorTemperatureForNightCoolingOff, 3);
            this.lblIndoorTemperatureForNightCoolingOff.Name = "lblIndoorTemperatureForNightCoolingOff";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightCoolingOff, ((bool)(resources.GetObject("lblIndoorTemperatureForNightCoolingOff.ShowHelp"))));
            // 
            // uneIndoorTemperatureForNightCoolingOff
            // 
            resources.ApplyResources(this.uneIndoorTemperatureForNightCoolingOff, "uneIndoorTemperatureForNightCoolingOff");
            this.helpProvider1.SetHelpKeyword(this.uneIndoorTemperatureForNightCoolingOff, resources.GetString("uneIndoorTemperatureForNightCoolingOff.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneIndoorTemperatureForNightCoolingOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneIndoorTemperatureForNightCoolingOff.HelpNavigator"))));
            this.uneIndoorTemperatureForNightCoolingOff.MaskInput = "-nn.n";
            this.uneIndoorTemperatureForNightCoolingOff.MaxValue = 99;
            this.uneIndoorTemperatureForNightCoolingOff.MinValue = -99;
            this.uneIndoorTemperatureForNightCoolingOff.Name = "uneIndoorTemperatureForNightCoolingOff";
            this.uneIndoorTemperatureForNightCoolingOff.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneIndoorTemperatureForNightCoolingOff.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneIndoorTemperatureForNightCoolingOff, ((bool)(resources.GetObject("uneIndoorTemperatureForNightCoolingOff.ShowHelp"))));
            this.uneIndoorTemperatureForNightCoolingOff.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblIndoorTemperatureForNightCoolingOffUnit
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightCoolingOffUnit, "lblIndoorTemperatureForNightCoolingOffUnit");
            this.lblIndoorTemperatureForNightCoolingOffUnit.Name = "lblIndoorTemperatureForNightCoolingOffUnit";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightCoolingOffUnit, ((bool)(resources.GetObject("lblIndoorTemperatureForNightCoolingOffUnit.ShowHelp"))));
            // 
            // egbAirDistribution
            // 
            this.egbAirDistribution.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbAirDistribution.ExpandedSize = new System.Drawing.Size(534, 540);
            this.egbAirDistribution.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.egbAirDistribution.HeaderAppearance = appearance2;
            this.egbAirDistribution.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbAirDistribution, resources.GetString("egbAirDistribution.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbAirDistribution, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbAirDistribution.HelpNavigator"))));
            resources.ApplyResources(this.egbAirDistribution, "egbAirDistribution");
            this.egbAirDistribution.Name = "egbAirDistribution";
            this.egbAirDistribution.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbAirDistribution, ((bool)(resources.GetObject("egbAirDistribution.ShowHelp"))));
            this.egbAirDistribution.TabStop = false;
            this.egbAirDistribution.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tableLayoutPanel1);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chkHasAirDucts, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkIsInsideBuilding, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkIsInsulated, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAirTightnessClass, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmbAirTightnessClass, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblStructure, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmbStructure, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.UctrlTemperature, 0, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // chkHasAirDucts
            // 
            resources.ApplyResources(this.chkHasAirDucts, "chkHasAirDucts");
            this.tableLayoutPanel1.SetColumnSpan(this.chkHasAirDucts, 2);
            this.helpProvider1.SetHelpKeyword(this.chkHasAirDucts, resources.GetString("chkHasAirDucts.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasAirDucts, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasAirDucts.HelpNavigator"))));
            this.chkHasAirDucts.Name = "chkHasAirDucts";
            this.helpProvider1.SetShowHelp(this.chkHasAirDucts, ((bool)(resources.GetObject("chkHasAirDucts.ShowHelp"))));
            // 
            // chkIsInsideBuilding
            // 
            resources.ApplyResources(this.chkIsInsideBuilding, "chkIsInsideBuilding");
            this.tableLayoutPanel1.SetColumnSpan(this.chkIsInsideBuilding, 2);
            this.helpProvider1.SetHelpKeyword(this.chkIsInsideBuilding, resources.GetString("chkIsInsideBuilding.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkIsInsideBuilding, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkIsInsideBuilding.HelpNavigator"))));
            this.chkIsInsideBuilding.Name = "chkIsInsideBuilding";
            this.helpProvider1.SetShowHelp(this.chkIsInsideBuilding, ((bool)(resources.GetObject("chkIsInsideBuilding.ShowHelp"))));
            // 
            // chkIsInsulated
            // 
            resources.ApplyResources(this.chkIsInsulated, "chkIsInsulated");
            this.tableLayoutPanel1.SetColumnSpan(this.chkIsInsulated, 2);
            this.helpProvider1.SetHelpKeyword(this.chkIsInsulated, resources.GetString("chkIsInsulated.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkIsInsulated, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkIsInsulated.HelpNavigator"))));
            this.chkIsInsulated.Name = "chkIsInsulated";
            this.helpProvider1.SetShowHelp(this.chkIsInsulated, ((bool)(resources.GetObject("chkIsInsulated.ShowHelp"))));
            // 
            // lblAirTightnessClass
            // 
            resources.ApplyResources(this.lblAirTightnessClass, "lblAirTightnessClass");
            this.lblAirTightnessClass.Name = "lblAirTightnessClass";
            this.helpProvider1.SetShowHelp(this.lblAirTightnessClass, ((bool)(resources.GetObject("lblAirTightnessClass.ShowHelp"))));
            // 
            // cmbAirTightnessClass
            // 
            this.cmbAirTightnessClass.DropDownListWidth = -1;
            this.cmbAirTightnessClass.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbAirTightnessClass, resources.GetString("cmbAirTightnessClass.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbAirTightnessClass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAirTightnessClass.HelpNavigator"))));
            resources.ApplyResources(this.cmbAirTightnessClass, "cmbAirTightnessClass");
            this.cmbAirTightnessClass.Name = "cmbAirTightnessClass";
            this.helpProvider1.SetShowHelp(this.cmbAirTightnessClass, ((bool)(resources.GetObject("cmbAirTightnessClass.ShowHelp"))));
            // 
            // lblStructure
            // 
            resources.ApplyResources(this.lblStructure, "lblStructure");
            this.lblStructure.Name = "lblStructure";
            this.helpProvider1.SetShowHelp(this.lblStructure, ((bool)(resources.GetObject("lblStructure.ShowHelp"))));
            // 
            // cmbStructure
            // 
            this.cmbStructure.DropDownListWidth = -1;
            this.cmbStructure.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbStructure, resources.GetString("cmbStructure.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbStructure, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbStructure.HelpNavigator"))));
            resources.ApplyResources(this.cmbStructure, "cmbStructure");
            this.cmbStructure.Name = "cmbStructure";
            this.helpProvider1.SetShowHelp(this.cmbStructure, ((bool)(resources.GetObject("cmbStructure.ShowHelp"))));
            // 
            // UctrlTemperature
            // 
            resources.ApplyResources(this.UctrlTemperature, "UctrlTemperature");
            this.tableLayoutPanel1.SetColumnSpan(this.UctrlTemperature, 2);
            this.helpProvider1.SetHelpKeyword(this.UctrlTemperature, resources.GetString("UctrlTemperature.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.UctrlTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("UctrlTemperature.HelpNavigator"))));
            this.UctrlTemperature.HighlightColor = System.Drawing.Color.Empty;
            this.UctrlTemperature.MainListUserControl = null;
            this.UctrlTemperature.Name = "UctrlTemperature";
            this.UctrlTemperature.PreventHideAll = false;
            this.helpProvider1.SetShowHelp(this.UctrlTemperature, ((bool)(resources.GetObject("UctrlTemperature.ShowHelp"))));
            this.UctrlTemperature.ShowLabelOnEmpty = true;
            this.UctrlTemperature.Title = null;
            this.UctrlTemperature.ViewControlGroups = controlGroupList8;
            this.UctrlTemperature.ViewInputMode = Gardavik.NuoGui.Presenters.Library.ComponentInputModeType.Default;
            this.UctrlTemperature.ViewPresenter = null;
            // 
            // egbFinancial
            // 
            this.tblMain.SetColumnSpan(this.egbFinancial, 2);
            this.egbFinancial.Controls.Add(this.ultraExpandableGroupBoxPanel12);
            this.egbFinancial.ExpandedSize = new System.Drawing.Size(1050, 112);
            this.egbFinancial.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.egbFinancial.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbFinancial, "egbFinancial");
            this.egbFinancial.Name = "egbFinancial";
            this.egbFinancial.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbFinancial, ((bool)(resources.GetObject("egbFinancial.ShowHelp"))));
            this.egbFinancial.TabStop = false;
            this.egbFinancial.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel12
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel12, "ultraExpandableGroupBoxPanel12");
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.tblFinancial);
            this.ultraExpandableGroupBoxPanel12.Name = "ultraExpandableGroupBoxPanel12";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel12, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel12.ShowHelp"))));
            // 
            // tblFinancial
            // 
            resources.ApplyResources(this.tblFinancial, "tblFinancial");
            this.tblFinancial.BackColor = System.Drawing.Color.Transparent;
            this.tblFinancial.Controls.Add(this.lblInvestment, 0, 0);
            this.tblFinancial.Controls.Add(this.uneInvestment, 1, 0);
            this.tblFinancial.Controls.Add(this.cmbInvestment, 2, 0);
            this.tblFinancial.Controls.Add(this.lblMaintenance, 0, 1);
            this.tblFinancial.Controls.Add(this.uneMaintenance, 1, 1);
            this.tblFinancial.Controls.Add(this.cmbMaintenance, 2, 1);
            this.tblFinancial.Controls.Add(this.lblLifeExpectancy, 0, 2);
            this.tblFinancial.Controls.Add(this.uneLifeExpectancy, 1, 2);
            this.tblFinancial.Controls.Add(this.lblLifeExpectancyUnit, 2, 2);
            this.tblFinancial.Name = "tblFinancial";
            this.helpProvider1.SetShowHelp(this.tblFinancial, ((bool)(resources.GetObject("tblFinancial.ShowHelp"))));
            // 
            // lblInvestment
            // 
            resources.ApplyResources(this.lblInvestment, "lblInvestment");
            this.lblInvestment.Name = "lblInvestment";
            this.helpProvider1.SetShowHelp(this.lblInvestment, ((bool)(resources.GetObject("lblInvestment.ShowHelp"))));
            // 
            // uneInvestment
            // 
            resources.ApplyResources(this.uneInvestment, "uneInvestment");
            this.uneInvestment.MaskInput = "-nnn.nn";
            this.uneInvestment.Name = "uneInvestment";
            this.uneInvestment.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneInvestment.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneInvestment, ((bool)(resources.GetObject("uneInvestment.ShowHelp"))));
            this.uneInvestment.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbInvestment
            // 
            this.cmbInvestment.DropDownListWidth = -1;
            this.cmbInvestment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbInvestment, "cmbInvestment");
            this.cmbInvestment.Name = "cmbInvestment";
            this.helpProvider1.SetShowHelp(this.cmbInvestment, ((bool)(resources.GetObject("cmbInvestment.ShowHelp"))));
            // 
            // lblMaintenance
            // 
            resources.ApplyResources(this.lblMaintenance, "lblMaintenance");
            this.lblMaintenance.Name = "lblMaintenance";
            this.helpProvider1.SetShowHelp(this.lblMaintenance, ((bool)(resources.GetObject("lblMaintenance.ShowHelp"))));
            // 
            // uneMaintenance
            // 
            resources.ApplyResources(this.uneMaintenance, "uneMaintenance");
            this.uneMaintenance.MaskInput = "-nnn.nn";
            this.uneMaintenance.Name = "uneMaintenance";
            this.uneMaintenance.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMaintenance.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneMaintenance, ((bool)(resources.GetObject("uneMaintenance.ShowHelp"))));
            this.uneMaintenance.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbMaintenance
            // 
            this.cmbMaintenance.DropDownListWidth = -1;
            this.cmbMaintenance.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbMaintenance, "cmbMaintenance");
            this.cmbMaintenance.Name = "cmbMaintenance";
            this.helpProvider1.SetShowHelp(this.cmbMaintenance, ((bool)(resources.GetObject("cmbMaintenance.ShowHelp"))));
            // 
            // lblLifeExpectancy
            // 
            resources.ApplyResources(this.lblLifeExpectancy, "lblLifeExpectancy");
            this.lblLifeExpectancy.Name = "lblLifeExpectancy";
            this.helpProvider1.SetShowHelp(this.lblLifeExpectancy, ((bool)(resources.GetObject("lblLifeExpectancy.ShowHelp"))));
            // 
            // uneLifeExpectancy
            // 
            resources.ApplyResources(this.uneLifeExpectancy, "uneLifeExpectancy");
        }

        #endregion
    }
}
