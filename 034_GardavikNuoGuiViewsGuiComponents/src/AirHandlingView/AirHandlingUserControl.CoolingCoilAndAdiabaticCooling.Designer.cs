namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    
    #pragma warning disable 1591


    partial class AirHandlingUserControl
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirHandlingUserControl));
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            // 
            // uneHcWaterSupply
            // 
            this.uneHcWaterSupply.Name = "uneHcWaterSupply";
            this.uneHcWaterSupply.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcWaterSupply.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcWaterSupply, ((bool)(resources.GetObject("uneHcWaterSupply.ShowHelp"))));
            this.uneHcWaterSupply.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHcWaterSupplyUnit
            // 
            resources.ApplyResources(this.lblHcWaterSupplyUnit, "lblHcWaterSupplyUnit");
            this.helpProvider1.SetHelpKeyword(this.lblHcWaterSupplyUnit, resources.GetString("lblHcWaterSupplyUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcWaterSupplyUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcWaterSupplyUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcWaterSupplyUnit, resources.GetString("lblHcWaterSupplyUnit.HelpString"));
            this.lblHcWaterSupplyUnit.Name = "lblHcWaterSupplyUnit";
            this.helpProvider1.SetShowHelp(this.lblHcWaterSupplyUnit, ((bool)(resources.GetObject("lblHcWaterSupplyUnit.ShowHelp"))));
            // 
            // lblHcWaterDischarge
            // 
            resources.ApplyResources(this.lblHcWaterDischarge, "lblHcWaterDischarge");
            this.helpProvider1.SetHelpKeyword(this.lblHcWaterDischarge, resources.GetString("lblHcWaterDischarge.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcWaterDischarge, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcWaterDischarge.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcWaterDischarge, resources.GetString("lblHcWaterDischarge.HelpString"));
            this.lblHcWaterDischarge.Name = "lblHcWaterDischarge";
            this.helpProvider1.SetShowHelp(this.lblHcWaterDischarge, ((bool)(resources.GetObject("lblHcWaterDischarge.ShowHelp"))));
            // 
            // uneHcWaterDischarge
            // 
            resources.ApplyResources(this.uneHcWaterDischarge, "uneHcWaterDischarge");
            this.helpProvider1.SetHelpKeyword(this.uneHcWaterDischarge, resources.GetString("uneHcWaterDischarge.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcWaterDischarge, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHcWaterDischarge.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneHcWaterDischarge, resources.GetString("uneHcWaterDischarge.HelpString"));
            this.uneHcWaterDischarge.MaskInput = "nn.n";
            this.uneHcWaterDischarge.MaxValue = 99.9D;
            this.uneHcWaterDischarge.MinValue = 0;
            this.uneHcWaterDischarge.Name = "uneHcWaterDischarge";
            this.uneHcWaterDischarge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcWaterDischarge.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcWaterDischarge, ((bool)(resources.GetObject("uneHcWaterDischarge.ShowHelp"))));
            this.uneHcWaterDischarge.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHcWaterDischargeUnit
            // 
            resources.ApplyResources(this.lblHcWaterDischargeUnit, "lblHcWaterDischargeUnit");
            this.helpProvider1.SetHelpKeyword(this.lblHcWaterDischargeUnit, resources.GetString("lblHcWaterDischargeUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcWaterDischargeUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcWaterDischargeUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcWaterDischargeUnit, resources.GetString("lblHcWaterDischargeUnit.HelpString"));
            this.lblHcWaterDischargeUnit.Name = "lblHcWaterDischargeUnit";
            this.helpProvider1.SetShowHelp(this.lblHcWaterDischargeUnit, ((bool)(resources.GetObject("lblHcWaterDischargeUnit.ShowHelp"))));
            // 
            // lblHcAirInlet
            // 
            resources.ApplyResources(this.lblHcAirInlet, "lblHcAirInlet");
            this.helpProvider1.SetHelpKeyword(this.lblHcAirInlet, resources.GetString("lblHcAirInlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcAirInlet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcAirInlet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcAirInlet, resources.GetString("lblHcAirInlet.HelpString"));
            this.lblHcAirInlet.Name = "lblHcAirInlet";
            this.helpProvider1.SetShowHelp(this.lblHcAirInlet, ((bool)(resources.GetObject("lblHcAirInlet.ShowHelp"))));
            // 
            // uneHcAirInlet
            // 
            resources.ApplyResources(this.uneHcAirInlet, "uneHcAirInlet");
            this.helpProvider1.SetHelpKeyword(this.uneHcAirInlet, resources.GetString("uneHcAirInlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcAirInlet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHcAirInlet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneHcAirInlet, resources.GetString("uneHcAirInlet.HelpString"));
            this.uneHcAirInlet.MaskInput = "-nn.n";
            this.uneHcAirInlet.MaxValue = 99;
            this.uneHcAirInlet.MinValue = -99;
            this.uneHcAirInlet.Name = "uneHcAirInlet";
            this.uneHcAirInlet.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcAirInlet.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcAirInlet, ((bool)(resources.GetObject("uneHcAirInlet.ShowHelp"))));
            this.uneHcAirInlet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHcAirInletUnit
            // 
            resources.ApplyResources(this.lblHcAirInletUnit, "lblHcAirInletUnit");
            this.helpProvider1.SetHelpKeyword(this.lblHcAirInletUnit, resources.GetString("lblHcAirInletUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcAirInletUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcAirInletUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcAirInletUnit, resources.GetString("lblHcAirInletUnit.HelpString"));
            this.lblHcAirInletUnit.Name = "lblHcAirInletUnit";
            this.helpProvider1.SetShowHelp(this.lblHcAirInletUnit, ((bool)(resources.GetObject("lblHcAirInletUnit.ShowHelp"))));
            // 
            // lblHcAirOutlet
            // 
            resources.ApplyResources(this.lblHcAirOutlet, "lblHcAirOutlet");
            this.helpProvider1.SetHelpKeyword(this.lblHcAirOutlet, resources.GetString("lblHcAirOutlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcAirOutlet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcAirOutlet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcAirOutlet, resources.GetString("lblHcAirOutlet.HelpString"));
            this.lblHcAirOutlet.Name = "lblHcAirOutlet";
            this.helpProvider1.SetShowHelp(this.lblHcAirOutlet, ((bool)(resources.GetObject("lblHcAirOutlet.ShowHelp"))));
            // 
            // uneHcAirOutlet
            // 
            resources.ApplyResources(this.uneHcAirOutlet, "uneHcAirOutlet");
            this.helpProvider1.SetHelpKeyword(this.uneHcAirOutlet, resources.GetString("uneHcAirOutlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcAirOutlet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHcAirOutlet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneHcAirOutlet, resources.GetString("uneHcAirOutlet.HelpString"));
            this.uneHcAirOutlet.MaskInput = "-nn.n";
            this.uneHcAirOutlet.MaxValue = 99;
            this.uneHcAirOutlet.MinValue = -99;
            this.uneHcAirOutlet.Name = "uneHcAirOutlet";
            this.uneHcAirOutlet.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcAirOutlet.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcAirOutlet, ((bool)(resources.GetObject("uneHcAirOutlet.ShowHelp"))));
            this.uneHcAirOutlet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHcAirOutletUnit
            // 
            resources.ApplyResources(this.lblHcAirOutletUnit, "lblHcAirOutletUnit");
            this.helpProvider1.SetHelpKeyword(this.lblHcAirOutletUnit, resources.GetString("lblHcAirOutletUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcAirOutletUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcAirOutletUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcAirOutletUnit, resources.GetString("lblHcAirOutletUnit.HelpString"));
            this.lblHcAirOutletUnit.Name = "lblHcAirOutletUnit";
            this.helpProvider1.SetShowHelp(this.lblHcAirOutletUnit, ((bool)(resources.GetObject("lblHcAirOutletUnit.ShowHelp"))));
            // 
            // lblDistributionNetHeating
            // 
            resources.ApplyResources(this.lblDistributionNetHeating, "lblDistributionNetHeating");
            this.tblHeatingCoil.SetColumnSpan(this.lblDistributionNetHeating, 2);
            this.helpProvider1.SetHelpKeyword(this.lblDistributionNetHeating, resources.GetString("lblDistributionNetHeating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistributionNetHeating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistributionNetHeating.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistributionNetHeating, resources.GetString("lblDistributionNetHeating.HelpString"));
            this.lblDistributionNetHeating.Name = "lblDistributionNetHeating";
            this.helpProvider1.SetShowHelp(this.lblDistributionNetHeating, ((bool)(resources.GetObject("lblDistributionNetHeating.ShowHelp"))));
            // 
            // lnk2DistributionNetHeating
            // 
            resources.ApplyResources(this.lnk2DistributionNetHeating, "lnk2DistributionNetHeating");
            this.lnk2DistributionNetHeating.BackColor = System.Drawing.Color.Transparent;
            this.tblHeatingCoil.SetColumnSpan(this.lnk2DistributionNetHeating, 4);
            this.helpProvider1.SetHelpKeyword(this.lnk2DistributionNetHeating, resources.GetString("lnk2DistributionNetHeating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2DistributionNetHeating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DistributionNetHeating.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lnk2DistributionNetHeating, resources.GetString("lnk2DistributionNetHeating.HelpString"));
            this.lnk2DistributionNetHeating.Name = "lnk2DistributionNetHeating";
            this.helpProvider1.SetShowHelp(this.lnk2DistributionNetHeating, ((bool)(resources.GetObject("lnk2DistributionNetHeating.ShowHelp"))));
            // 
            // egbCoolingCoil
            // 
            resources.ApplyResources(this.egbCoolingCoil, "egbCoolingCoil");
            this.egbCoolingCoil.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.egbCoolingCoil.ExpandedSize = new System.Drawing.Size(451, 245);
            this.egbCoolingCoil.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbCoolingCoil, resources.GetString("egbCoolingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbCoolingCoil, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbCoolingCoil.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbCoolingCoil, resources.GetString("egbCoolingCoil.HelpString"));
            this.egbCoolingCoil.Name = "egbCoolingCoil";
            this.egbCoolingCoil.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbCoolingCoil, ((bool)(resources.GetObject("egbCoolingCoil.ShowHelp"))));
            this.egbCoolingCoil.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblCoolingCoil);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpString"));
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // tblCoolingCoil
            // 
            resources.ApplyResources(this.tblCoolingCoil, "tblCoolingCoil");
            this.tblCoolingCoil.BackColor = System.Drawing.Color.Transparent;
            this.tblCoolingCoil.Controls.Add(this.chkCoolingCoil, 0, 0);
            this.tblCoolingCoil.Controls.Add(this.lblCcThermicPower, 1, 1);
            this.tblCoolingCoil.Controls.Add(this.cmbCcThermicPower, 3, 1);
            this.tblCoolingCoil.Controls.Add(this.uneCcThermicPower, 5, 1);
            this.tblCoolingCoil.Controls.Add(this.lblCcThermicPowerUnit, 6, 1);
            this.tblCoolingCoil.Controls.Add(this.lblCcSpecifications, 2, 2);
            this.tblCoolingCoil.Controls.Add(this.cmbCcSpecifications, 3, 2);
            this.tblCoolingCoil.Controls.Add(this.lblCcWaterSupply, 2, 3);
            this.tblCoolingCoil.Controls.Add(this.uneCcWaterSupply, 3, 3);
            this.tblCoolingCoil.Controls.Add(this.lblCcWaterSupplyUnit, 4, 3);
            this.tblCoolingCoil.Controls.Add(this.lblCcWaterDischarge, 2, 4);
            this.tblCoolingCoil.Controls.Add(this.uneCcWaterDischarge, 3, 4);
            this.tblCoolingCoil.Controls.Add(this.lblCcWaterDischargeUnit, 4, 4);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirInlet, 2, 5);
            this.tblCoolingCoil.Controls.Add(this.uneCcAirInlet, 3, 5);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirInletUnitAndRH, 4, 5);
            this.tblCoolingCoil.Controls.Add(this.uneCcAirInletRH, 5, 5);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirInletRHUnit, 6, 5);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirOutlet, 2, 6);
            this.tblCoolingCoil.Controls.Add(this.uneCcAirOutlet, 3, 6);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirOutletUnitAndRH, 4, 6);
            this.tblCoolingCoil.Controls.Add(this.uneCcAirOutletRH, 5, 6);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirOutletRHUnit, 6, 6);
            this.tblCoolingCoil.Controls.Add(this.lblDistributionNetCooling, 1, 7);
            this.tblCoolingCoil.Controls.Add(this.lnk2DistributionNetCooling, 3, 7);
            this.helpProvider1.SetHelpKeyword(this.tblCoolingCoil, resources.GetString("tblCoolingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblCoolingCoil, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblCoolingCoil.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblCoolingCoil, resources.GetString("tblCoolingCoil.HelpString"));
            this.tblCoolingCoil.Name = "tblCoolingCoil";
            this.helpProvider1.SetShowHelp(this.tblCoolingCoil, ((bool)(resources.GetObject("tblCoolingCoil.ShowHelp"))));
            // 
            // chkCoolingCoil
            // 
            resources.ApplyResources(this.chkCoolingCoil, "chkCoolingCoil");
            this.tblCoolingCoil.SetColumnSpan(this.chkCoolingCoil, 4);
            this.helpProvider1.SetHelpKeyword(this.chkCoolingCoil, resources.GetString("chkCoolingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkCoolingCoil, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkCoolingCoil.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkCoolingCoil, resources.GetString("chkCoolingCoil.HelpString"));
            this.chkCoolingCoil.Name = "chkCoolingCoil";
            this.helpProvider1.SetShowHelp(this.chkCoolingCoil, ((bool)(resources.GetObject("chkCoolingCoil.ShowHelp"))));
            // 
            // lblCcThermicPower
            // 
            resources.ApplyResources(this.lblCcThermicPower, "lblCcThermicPower");
            this.tblCoolingCoil.SetColumnSpan(this.lblCcThermicPower, 2);
            this.helpProvider1.SetHelpKeyword(this.lblCcThermicPower, resources.GetString("lblCcThermicPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcThermicPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcThermicPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcThermicPower, resources.GetString("lblCcThermicPower.HelpString"));
            this.lblCcThermicPower.Name = "lblCcThermicPower";
            this.helpProvider1.SetShowHelp(this.lblCcThermicPower, ((bool)(resources.GetObject("lblCcThermicPower.ShowHelp"))));
            // 
            // cmbCcThermicPower
            // 
            resources.ApplyResources(this.cmbCcThermicPower, "cmbCcThermicPower");
            this.tblCoolingCoil.SetColumnSpan(this.cmbCcThermicPower, 2);
            this.cmbCcThermicPower.DropDownListWidth = -1;
            this.cmbCcThermicPower.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCcThermicPower, resources.GetString("cmbCcThermicPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCcThermicPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCcThermicPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbCcThermicPower, resources.GetString("cmbCcThermicPower.HelpString"));
            valueListItem5.DataValue = true;
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem6.DataValue = false;
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            this.cmbCcThermicPower.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.cmbCcThermicPower.Name = "cmbCcThermicPower";
            this.helpProvider1.SetShowHelp(this.cmbCcThermicPower, ((bool)(resources.GetObject("cmbCcThermicPower.ShowHelp"))));
            // 
            // uneCcThermicPower
            // 
            resources.ApplyResources(this.uneCcThermicPower, "uneCcThermicPower");
            this.helpProvider1.SetHelpKeyword(this.uneCcThermicPower, resources.GetString("uneCcThermicPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCcThermicPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCcThermicPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCcThermicPower, resources.GetString("uneCcThermicPower.HelpString"));
            this.uneCcThermicPower.MaskInput = "nnnn.nn";
            this.uneCcThermicPower.MaxValue = 9999.99D;
            this.uneCcThermicPower.MinValue = 0;
            this.uneCcThermicPower.Name = "uneCcThermicPower";
            this.uneCcThermicPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCcThermicPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCcThermicPower, ((bool)(resources.GetObject("uneCcThermicPower.ShowHelp"))));
            this.uneCcThermicPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCcThermicPowerUnit
            // 
            resources.ApplyResources(this.lblCcThermicPowerUnit, "lblCcThermicPowerUnit");
            this.helpProvider1.SetHelpKeyword(this.lblCcThermicPowerUnit, resources.GetString("lblCcThermicPowerUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcThermicPowerUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcThermicPowerUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcThermicPowerUnit, resources.GetString("lblCcThermicPowerUnit.HelpString"));
            this.lblCcThermicPowerUnit.Name = "lblCcThermicPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblCcThermicPowerUnit, ((bool)(resources.GetObject("lblCcThermicPowerUnit.ShowHelp"))));
            // 
            // lblCcSpecifications
            // 
            resources.ApplyResources(this.lblCcSpecifications, "lblCcSpecifications");
            this.helpProvider1.SetHelpKeyword(this.lblCcSpecifications, resources.GetString("lblCcSpecifications.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcSpecifications, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcSpecifications.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcSpecifications, resources.GetString("lblCcSpecifications.HelpString"));
            this.lblCcSpecifications.Name = "lblCcSpecifications";
            this.helpProvider1.SetShowHelp(this.lblCcSpecifications, ((bool)(resources.GetObject("lblCcSpecifications.ShowHelp"))));
            // 
            // cmbCcSpecifications
            // 
            resources.ApplyResources(this.cmbCcSpecifications, "cmbCcSpecifications");
            this.tblCoolingCoil.SetColumnSpan(this.cmbCcSpecifications, 4);
            this.cmbCcSpecifications.DropDownListWidth = -1;
            this.cmbCcSpecifications.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCcSpecifications, resources.GetString("cmbCcSpecifications.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCcSpecifications, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCcSpecifications.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbCcSpecifications, resources.GetString("cmbCcSpecifications.HelpString"));
            valueListItem7.DataValue = true;
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = false;
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            this.cmbCcSpecifications.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.cmbCcSpecifications.Name = "cmbCcSpecifications";
            this.helpProvider1.SetShowHelp(this.cmbCcSpecifications, ((bool)(resources.GetObject("cmbCcSpecifications.ShowHelp"))));
            // 
            // lblCcWaterSupply
            // 
            resources.ApplyResources(this.lblCcWaterSupply, "lblCcWaterSupply");
            this.helpProvider1.SetHelpKeyword(this.lblCcWaterSupply, resources.GetString("lblCcWaterSupply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcWaterSupply, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcWaterSupply.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcWaterSupply, resources.GetString("lblCcWaterSupply.HelpString"));
            this.lblCcWaterSupply.Name = "lblCcWaterSupply";
            this.helpProvider1.SetShowHelp(this.lblCcWaterSupply, ((bool)(resources.GetObject("lblCcWaterSupply.ShowHelp"))));
            // 
            // uneCcWaterSupply
            // 
            resources.ApplyResources(this.uneCcWaterSupply, "uneCcWaterSupply");
            this.helpProvider1.SetHelpKeyword(this.uneCcWaterSupply, resources.GetString("uneCcWaterSupply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCcWaterSupply, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCcWaterSupply.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCcWaterSupply, resources.GetString("uneCcWaterSupply.HelpString"));
            this.uneCcWaterSupply.MaskInput = "nn.n";
            this.uneCcWaterSupply.MaxValue = 99.9D;
            this.uneCcWaterSupply.MinValue = 0;
            this.uneCcWaterSupply.Name = "uneCcWaterSupply";
            this.uneCcWaterSupply.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCcWaterSupply.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCcWaterSupply, ((bool)(resources.GetObject("uneCcWaterSupply.ShowHelp"))));
            this.uneCcWaterSupply.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCcWaterSupplyUnit
            // 
            resources.ApplyResources(this.lblCcWaterSupplyUnit, "lblCcWaterSupplyUnit");
            this.helpProvider1.SetHelpKeyword(this.lblCcWaterSupplyUnit, resources.GetString("lblCcWaterSupplyUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcWaterSupplyUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcWaterSupplyUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcWaterSupplyUnit, resources.GetString("lblCcWaterSupplyUnit.HelpString"));
            this.lblCcWaterSupplyUnit.Name = "lblCcWaterSupplyUnit";
            this.helpProvider1.SetShowHelp(this.lblCcWaterSupplyUnit, ((bool)(resources.GetObject("lblCcWaterSupplyUnit.ShowHelp"))));
            // 
            // lblCcWaterDischarge
            // 
            resources.ApplyResources(this.lblCcWaterDischarge, "lblCcWaterDischarge");
            this.helpProvider1.SetHelpKeyword(this.lblCcWaterDischarge, resources.GetString("lblCcWaterDischarge.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcWaterDischarge, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcWaterDischarge.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcWaterDischarge, resources.GetString("lblCcWaterDischarge.HelpString"));
            this.lblCcWaterDischarge.Name = "lblCcWaterDischarge";
            this.helpProvider1.SetShowHelp(this.lblCcWaterDischarge, ((bool)(resources.GetObject("lblCcWaterDischarge.ShowHelp"))));
            // 
            // uneCcWaterDischarge
            // 
            resources.ApplyResources(this.uneCcWaterDischarge, "uneCcWaterDischarge");
            this.helpProvider1.SetHelpKeyword(this.uneCcWaterDischarge, resources.GetString("uneCcWaterDischarge.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCcWaterDischarge, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCcWaterDischarge.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCcWaterDischarge, resources.GetString("uneCcWaterDischarge.HelpString"));
            this.uneCcWaterDischarge.MaskInput = "nn.n";
            this.uneCcWaterDischarge.MaxValue = 99.9D;
            this.uneCcWaterDischarge.MinValue = 0;
            this.uneCcWaterDischarge.Name = "uneCcWaterDischarge";
            this.uneCcWaterDischarge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCcWaterDischarge.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCcWaterDischarge, ((bool)(resources.GetObject("uneCcWaterDischarge.ShowHelp"))));
            this.uneCcWaterDischarge.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCcWaterDischargeUnit
            // 
            resources.ApplyResources(this.lblCcWaterDischargeUnit, "lblCcWaterDischargeUnit");
            this.helpProvider1.SetHelpKeyword(this.lblCcWaterDischargeUnit, resources.GetString("lblCcWaterDischargeUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcWaterDischargeUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcWaterDischargeUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcWaterDischargeUnit, resources.GetString("lblCcWaterDischargeUnit.HelpString"));
            this.lblCcWaterDischargeUnit.Name = "lblCcWaterDischargeUnit";
            this.helpProvider1.SetShowHelp(this.lblCcWaterDischargeUnit, ((bool)(resources.GetObject("lblCcWaterDischargeUnit.ShowHelp"))));
            // 
            // lblCcAirInlet
            // 
            resources.ApplyResources(this.lblCcAirInlet, "lblCcAirInlet");
            this.helpProvider1.SetHelpKeyword(this.lblCcAirInlet, resources.GetString("lblCcAirInlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcAirInlet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcAirInlet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcAirInlet, resources.GetString("lblCcAirInlet.HelpString"));
            this.lblCcAirInlet.Name = "lblCcAirInlet";
            this.helpProvider1.SetShowHelp(this.lblCcAirInlet, ((bool)(resources.GetObject("lblCcAirInlet.ShowHelp"))));
            // 
            // uneCcAirInlet
            // 
            resources.ApplyResources(this.uneCcAirInlet, "uneCcAirInlet");
            this.helpProvider1.SetHelpKeyword(this.uneCcAirInlet, resources.GetString("uneCcAirInlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCcAirInlet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCcAirInlet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCcAirInlet, resources.GetString("uneCcAirInlet.HelpString"));
            this.uneCcAirInlet.MaskInput = "-nn.n";
            this.uneCcAirInlet.MaxValue = 99;
            this.uneCcAirInlet.MinValue = -99;
            this.uneCcAirInlet.Name = "uneCcAirInlet";
            this.uneCcAirInlet.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCcAirInlet.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCcAirInlet, ((bool)(resources.GetObject("uneCcAirInlet.ShowHelp"))));
            this.uneCcAirInlet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCcAirInletUnitAndRH
            // 
            resources.ApplyResources(this.lblCcAirInletUnitAndRH, "lblCcAirInletUnitAndRH");
            this.helpProvider1.SetHelpKeyword(this.lblCcAirInletUnitAndRH, resources.GetString("lblCcAirInletUnitAndRH.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcAirInletUnitAndRH, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcAirInletUnitAndRH.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcAirInletUnitAndRH, resources.GetString("lblCcAirInletUnitAndRH.HelpString"));
            this.lblCcAirInletUnitAndRH.Name = "lblCcAirInletUnitAndRH";
            this.helpProvider1.SetShowHelp(this.lblCcAirInletUnitAndRH, ((bool)(resources.GetObject("lblCcAirInletUnitAndRH.ShowHelp"))));
            // 
            // uneCcAirInletRH
            // 
            resources.ApplyResources(this.uneCcAirInletRH, "uneCcAirInletRH");
            this.helpProvider1.SetHelpKeyword(this.uneCcAirInletRH, resources.GetString("uneCcAirInletRH.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCcAirInletRH, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCcAirInletRH.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCcAirInletRH, resources.GetString("uneCcAirInletRH.HelpString"));
            this.uneCcAirInletRH.MaskInput = "nn";
            this.uneCcAirInletRH.MaxValue = 99;
            this.uneCcAirInletRH.MinValue = 0;
            this.uneCcAirInletRH.Name = "uneCcAirInletRH";
            this.uneCcAirInletRH.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCcAirInletRH.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCcAirInletRH, ((bool)(resources.GetObject("uneCcAirInletRH.ShowHelp"))));
            this.uneCcAirInletRH.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCcAirInletRHUnit
            // 
            resources.ApplyResources(this.lblCcAirInletRHUnit, "lblCcAirInletRHUnit");
            this.helpProvider1.SetHelpKeyword(this.lblCcAirInletRHUnit, resources.GetString("lblCcAirInletRHUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcAirInletRHUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcAirInletRHUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcAirInletRHUnit, resources.GetString("lblCcAirInletRHUnit.HelpString"));
            this.lblCcAirInletRHUnit.Name = "lblCcAirInletRHUnit";
            this.helpProvider1.SetShowHelp(this.lblCcAirInletRHUnit, ((bool)(resources.GetObject("lblCcAirInletRHUnit.ShowHelp"))));
            // 
            // lblCcAirOutlet
            // 
            resources.ApplyResources(this.lblCcAirOutlet, "lblCcAirOutlet");
            this.helpProvider1.SetHelpKeyword(this.lblCcAirOutlet, resources.GetString("lblCcAirOutlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcAirOutlet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcAirOutlet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcAirOutlet, resources.GetString("lblCcAirOutlet.HelpString"));
            this.lblCcAirOutlet.Name = "lblCcAirOutlet";
            this.helpProvider1.SetShowHelp(this.lblCcAirOutlet, ((bool)(resources.GetObject("lblCcAirOutlet.ShowHelp"))));
            // 
            // uneCcAirOutlet
            // 
            resources.ApplyResources(this.uneCcAirOutlet, "uneCcAirOutlet");
            this.helpProvider1.SetHelpKeyword(this.uneCcAirOutlet, resources.GetString("uneCcAirOutlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCcAirOutlet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCcAirOutlet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCcAirOutlet, resources.GetString("uneCcAirOutlet.HelpString"));
            this.uneCcAirOutlet.MaskInput = "-nn.n";
            this.uneCcAirOutlet.MaxValue = 99;
            this.uneCcAirOutlet.MinValue = -99;
            this.uneCcAirOutlet.Name = "uneCcAirOutlet";
            this.uneCcAirOutlet.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCcAirOutlet.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCcAirOutlet, ((bool)(resources.GetObject("uneCcAirOutlet.ShowHelp"))));
            this.uneCcAirOutlet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCcAirOutletUnitAndRH
            // 
            resources.ApplyResources(this.lblCcAirOutletUnitAndRH, "lblCcAirOutletUnitAndRH");
            this.helpProvider1.SetHelpKeyword(this.lblCcAirOutletUnitAndRH, resources.GetString("lblCcAirOutletUnitAndRH.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcAirOutletUnitAndRH, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcAirOutletUnitAndRH.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcAirOutletUnitAndRH, resources.GetString("lblCcAirOutletUnitAndRH.HelpString"));
            this.lblCcAirOutletUnitAndRH.Name = "lblCcAirOutletUnitAndRH";
            this.helpProvider1.SetShowHelp(this.lblCcAirOutletUnitAndRH, ((bool)(resources.GetObject("lblCcAirOutletUnitAndRH.ShowHelp"))));
            // 
            // uneCcAirOutletRH
            // 
            resources.ApplyResources(this.uneCcAirOutletRH, "uneCcAirOutletRH");
            this.helpProvider1.SetHelpKeyword(this.uneCcAirOutletRH, resources.GetString("uneCcAirOutletRH.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCcAirOutletRH, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCcAirOutletRH.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneCcAirOutletRH, resources.GetString("uneCcAirOutletRH.HelpString"));
            this.uneCcAirOutletRH.MaskInput = "nn";
            this.uneCcAirOutletRH.MaxValue = 99;
            this.uneCcAirOutletRH.MinValue = 0;
            this.uneCcAirOutletRH.Name = "uneCcAirOutletRH";
            this.uneCcAirOutletRH.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCcAirOutletRH.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCcAirOutletRH, ((bool)(resources.GetObject("uneCcAirOutletRH.ShowHelp"))));
            this.uneCcAirOutletRH.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCcAirOutletRHUnit
            // 
            resources.ApplyResources(this.lblCcAirOutletRHUnit, "lblCcAirOutletRHUnit");
            this.helpProvider1.SetHelpKeyword(this.lblCcAirOutletRHUnit, resources.GetString("lblCcAirOutletRHUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCcAirOutletRHUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCcAirOutletRHUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCcAirOutletRHUnit, resources.GetString("lblCcAirOutletRHUnit.HelpString"));
            this.lblCcAirOutletRHUnit.Name = "lblCcAirOutletRHUnit";
            this.helpProvider1.SetShowHelp(this.lblCcAirOutletRHUnit, ((bool)(resources.GetObject("lblCcAirOutletRHUnit.ShowHelp"))));
            // 
            // lblDistributionNetCooling
            // 
            resources.ApplyResources(this.lblDistributionNetCooling, "lblDistributionNetCooling");
            this.tblCoolingCoil.SetColumnSpan(this.lblDistributionNetCooling, 2);
            this.helpProvider1.SetHelpKeyword(this.lblDistributionNetCooling, resources.GetString("lblDistributionNetCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistributionNetCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistributionNetCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistributionNetCooling, resources.GetString("lblDistributionNetCooling.HelpString"));
            this.lblDistributionNetCooling.Name = "lblDistributionNetCooling";
            this.helpProvider1.SetShowHelp(this.lblDistributionNetCooling, ((bool)(resources.GetObject("lblDistributionNetCooling.ShowHelp"))));
            // 
            // lnk2DistributionNetCooling
            // 
            resources.ApplyResources(this.lnk2DistributionNetCooling, "lnk2DistributionNetCooling");
            this.lnk2DistributionNetCooling.BackColor = System.Drawing.Color.Transparent;
            this.tblCoolingCoil.SetColumnSpan(this.lnk2DistributionNetCooling, 4);
            this.helpProvider1.SetHelpKeyword(this.lnk2DistributionNetCooling, resources.GetString("lnk2DistributionNetCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2DistributionNetCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DistributionNetCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lnk2DistributionNetCooling, resources.GetString("lnk2DistributionNetCooling.HelpString"));
            this.lnk2DistributionNetCooling.Name = "lnk2DistributionNetCooling";
            this.helpProvider1.SetShowHelp(this.lnk2DistributionNetCooling, ((bool)(resources.GetObject("lnk2DistributionNetCooling.ShowHelp"))));
            // 
            // egbAdiabaticCooling
            // 
            resources.ApplyResources(this.egbAdiabaticCooling, "egbAdiabaticCooling");
            this.egbAdiabaticCooling.Controls.Add(this.ultraExpandableGroupBoxPanel7);
            this.egbAdiabaticCooling.ExpandedSize = new System.Drawing.Size(451, 110);
            this.egbAdiabaticCooling.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbAdiabaticCooling, resources.GetString("egbAdiabaticCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbAdiabaticCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbAdiabaticCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbAdiabaticCooling, resources.GetString("egbAdiabaticCooling.HelpString"));
            this.egbAdiabaticCooling.Name = "egbAdiabaticCooling";
            this.egbAdiabaticCooling.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbAdiabaticCooling, ((bool)(resources.GetObject("egbAdiabaticCooling.ShowHelp"))));
            this.egbAdiabaticCooling.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel7
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel7, "ultraExpandableGroupBoxPanel7");
            this.ultraExpandableGroupBoxPanel7.Controls.Add(this.tblAdiabaticCooling);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel7, resources.GetString("ultraExpandableGroupBoxPanel7.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel7, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel7.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel7, resources.GetString("ultraExpandableGroupBoxPanel7.HelpString"));
            this.ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel7, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel7.ShowHelp"))));
            // 
            // tblAdiabaticCooling
            // 
            resources.ApplyResources(this.tblAdiabaticCooling, "tblAdiabaticCooling");
            this.tblAdiabaticCooling.BackColor = System.Drawing.Color.Transparent;
            this.tblAdiabaticCooling.Controls.Add(this.chkAdiabaticCooling, 0, 0);
            this.tblAdiabaticCooling.Controls.Add(this.cmbAdiabaticCooling, 2, 1);
            this.tblAdiabaticCooling.Controls.Add(this.lblAdiabaticCooling, 1, 1);
            this.tblAdiabaticCooling.Controls.Add(this.lblEfficiency, 1, 2);
            this.tblAdiabaticCooling.Controls.Add(this.txtEfficiency, 2, 2);
            this.tblAdiabaticCooling.Controls.Add(this.lblEfficiencyUnit, 3, 2);
            this.helpProvider1.SetHelpKeyword(this.tblAdiabaticCooling, resources.GetString("tblAdiabaticCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblAdiabaticCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblAdiabaticCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblAdiabaticCooling, resources.GetString("tblAdiabaticCooling.HelpString"));
            this.tblAdiabaticCooling.Name = "tblAdiabaticCooling";
            this.helpProvider1.SetShowHelp(this.tblAdiabaticCooling, ((bool)(resources.GetObject("tblAdiabaticCooling.ShowHelp"))));
            // 
            // chkAdiabaticCooling
            // 
            resources.ApplyResources(this.chkAdiabaticCooling, "chkAdiabaticCooling");
            this.tblAdiabaticCooling.SetColumnSpan(this.chkAdiabaticCooling, 4);
            this.helpProvider1.SetHelpKeyword(this.chkAdiabaticCooling, resources.GetString("chkAdiabaticCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkAdiabaticCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkAdiabaticCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkAdiabaticCooling, resources.GetString("chkAdiabaticCooling.HelpString"));
            this.chkAdiabaticCooling.Name = "chkAdiabaticCooling";
            this.helpProvider1.SetShowHelp(this.chkAdiabaticCooling, ((bool)(resources.GetObject("chkAdiabaticCooling.ShowHelp"))));
            // 
            // cmbAdiabaticCooling
            // 
            resources.ApplyResources(this.cmbAdiabaticCooling, "cmbAdiabaticCooling");
            this.tblAdiabaticCooling.SetColumnSpan(this.cmbAdiabaticCooling, 2);
            this.cmbAdiabaticCooling.DropDownListWidth = -1;
            this.cmbAdiabaticCooling.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbAdiabaticCooling, resources.GetString("cmbAdiabaticCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbAdiabaticCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAdiabaticCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbAdiabaticCooling, resources.GetString("cmbAdiabaticCooling.HelpString"));
            this.cmbAdiabaticCooling.Name = "cmbAdiabaticCooling";
            this.helpProvider1.SetShowHelp(this.cmbAdiabaticCooling, ((bool)(resources.GetObject("cmbAdiabaticCooling.ShowHelp"))));
            // 
            // lblAdiabaticCooling
            // 
            resources.ApplyResources(this.lblAdiabaticCooling, "lblAdiabaticCooling");
            this.helpProvider1.SetHelpKeyword(this.lblAdiabaticCooling, resources.GetString("lblAdiabaticCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAdiabaticCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAdiabaticCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAdiabaticCooling, resources.GetString("lblAdiabaticCooling.HelpString"));
            this.lblAdiabaticCooling.Name = "lblAdiabaticCooling";
            this.helpProvider1.SetShowHelp(this.lblAdiabaticCooling, ((bool)(resources.GetObject("lblAdiabaticCooling.ShowHelp"))));
            // 
            // lblEfficiency
            // 
            resources.ApplyResources(this.lblEfficiency, "lblEfficiency");
            this.helpProvider1.SetHelpKeyword(this.lblEfficiency, resources.GetString("lblEfficiency.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEfficiency, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEfficiency.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEfficiency, resources.GetString("lblEfficiency.HelpString"));
            this.lblEfficiency.Name = "lblEfficiency";
            this.helpProvider1.SetShowHelp(this.lblEfficiency, ((bool)(resources.GetObject("lblEfficiency.ShowHelp"))));
            // 
            // txtEfficiency
            // 
            resources.ApplyResources(this.txtEfficiency, "txtEfficiency");
            this.helpProvider1.SetHelpKeyword(this.txtEfficiency, resources.GetString("txtEfficiency.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtEfficiency, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtEfficiency.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtEfficiency, resources.GetString("txtEfficiency.HelpString"));
            this.txtEfficiency.MaskInput = "n.nn";
            this.txtEfficiency.MaxValue = 1D;
            this.txtEfficiency.MinValue = 0.01D;
            this.txtEfficiency.Name = "txtEfficiency";
            this.txtEfficiency.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEfficiency.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtEfficiency, ((bool)(resources.GetObject("txtEfficiency.ShowHelp"))));
            this.txtEfficiency.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblEfficiencyUnit
            // 
            resources.ApplyResources(this.lblEfficiencyUnit, "lblEfficiencyUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEfficiencyUnit, resources.GetString("lblEfficiencyUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEfficiencyUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEfficiencyUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEfficiencyUnit, resources.GetString("lblEfficiencyUnit.HelpString"));
            this.lblEfficiencyUnit.Name = "lblEfficiencyUnit";
            this.helpProvider1.SetShowHelp(this.lblEfficiencyUnit, ((bool)(resources.GetObject("lblEfficiencyUnit.ShowHelp"))));
            // 
            // egbHeatRecovery
            // 
            resources.ApplyResources(this.egbHeatRecovery, "egbHeatRecovery");
            this.egbHeatRecovery.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbHeatRecovery.ExpandedSize = new System.Drawing.Size(430, 545);
            this.egbHeatRecovery.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbHeatRecovery, resources.GetString("egbHeatRecovery.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbHeatRecovery, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbHeatRecovery.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbHeatRecovery, resources.GetString("egbHeatRecovery.HelpString"));
            this.egbHeatRecovery.Name = "egbHeatRecovery";
            this.tblMain.SetRowSpan(this.egbHeatRecovery, 2);
            this.egbHeatRecovery.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbHeatRecovery, ((bool)(resources.GetObject("egbHeatRecovery.ShowHelp"))));
            this.egbHeatRecovery.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblHeatRecovery);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel2.HelpNavigator"))));
        }
    }
}
