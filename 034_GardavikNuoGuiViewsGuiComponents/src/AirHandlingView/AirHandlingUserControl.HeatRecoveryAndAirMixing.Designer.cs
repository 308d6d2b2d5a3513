#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;

#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView {
    public partial class AirHandlingUserControl : IAirHandlingView {
        private void InitializeComponentPart5() {
            var resources = new ComponentResourceManager(typeof (AirHandlingUserControl));
            helpProvider1.SetHelpString(ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpString"));
            ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel2, ((bool) (resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // tblHeatRecovery
            // 
            resources.ApplyResources(tblHeatRecovery, "tblHeatRecovery");
            tblHeatRecovery.BackColor = Color.Transparent;
            tblHeatRecovery.Controls.Add(chkHasThermalEfficiency, 1, 4);
            tblHeatRecovery.Controls.Add(lblSupplyLengthUnit, 5, 11);
            tblHeatRecovery.Controls.Add(chkIsSupplyIsolated, 2, 12);
            tblHeatRecovery.Controls.Add(chkHasConstantVolumeControl, 2, 13);
            tblHeatRecovery.Controls.Add(uneSupplyLength, 4, 11);
            tblHeatRecovery.Controls.Add(lblSupplyLength, 2, 11);
            tblHeatRecovery.Controls.Add(chkHasHumidityRecovery, 1, 5);
            tblHeatRecovery.Controls.Add(chkInCombinationWithNaturalSupply, 2, 2);
            tblHeatRecovery.Controls.Add(chkHasHeatRecovery, 0, 0);
            tblHeatRecovery.Controls.Add(cmbHeatRecoveryType, 3, 3);
            tblHeatRecovery.Controls.Add(uneTempAfterRecovery, 4, 9);
            tblHeatRecovery.Controls.Add(lblTempAfterRecoveryUnit, 5, 9);
            tblHeatRecovery.Controls.Add(uneEfficiencyCorrection, 4, 10);
            tblHeatRecovery.Controls.Add(lblEfficiencyCorrectionUnit, 5, 10);
            tblHeatRecovery.Controls.Add(cmbBypassTypeEpg, 3, 15);
            tblHeatRecovery.Controls.Add(chkIsDecentralized, 1, 1);
            tblHeatRecovery.Controls.Add(lblHeatRecoveryType, 1, 3);
            tblHeatRecovery.Controls.Add(lblTempAfterRecovery, 1, 9);
            tblHeatRecovery.Controls.Add(chkHasUserDefinedEfficiencyCorrection, 1, 10);
            tblHeatRecovery.Controls.Add(chkEfficiencyContainsFanDissipation, 1, 14);
            tblHeatRecovery.Controls.Add(lblBypassTypeEpg, 1, 15);
            tblHeatRecovery.Controls.Add(uneBypassFactorCooling, 4, 16);
            tblHeatRecovery.Controls.Add(lblUpperOutdoorTemperatureBypassUnit, 5, 19);
            tblHeatRecovery.Controls.Add(uneUpperOutdoorTemperatureBypass, 4, 19);
            tblHeatRecovery.Controls.Add(lblLowerOutdoorTemperatureBypassUnit, 5, 18);
            tblHeatRecovery.Controls.Add(uneLowerOutdoorTemperatureBypass, 4, 18);
            tblHeatRecovery.Controls.Add(lblAnd, 1, 19);
            tblHeatRecovery.Controls.Add(lblCompletelyBypass, 1, 18);
            tblHeatRecovery.Controls.Add(cmbBypassTypeGs, 3, 17);
            tblHeatRecovery.Controls.Add(lblBypassTypeGs, 1, 17);
            tblHeatRecovery.Controls.Add(lblBypassFactorCoolingUnit, 5, 16);
            tblHeatRecovery.Controls.Add(lblBypassFactorCooling, 1, 16);
            tblHeatRecovery.Controls.Add(lblFrostProtectionType, 1, 7);
            tblHeatRecovery.Controls.Add(cmbFrostProtectionType, 3, 7);
            tblHeatRecovery.Controls.Add(uneHeatRecoveryEfficiency, 4, 4);
            tblHeatRecovery.Controls.Add(lblHeatRecoveryEfficiencyUnit, 5, 4);
            tblHeatRecovery.Controls.Add(chkHasMoistureEfficiency, 1, 6);
            tblHeatRecovery.Controls.Add(uneMoistureEfficiency, 4, 6);
            tblHeatRecovery.Controls.Add(lblMoistureEfficiencyUnit, 5, 6);
            tblHeatRecovery.Controls.Add(lblTemperatureAfterPreheating, 1, 8);
            tblHeatRecovery.Controls.Add(lblTemperatureAfterPreheatingUnit, 5, 8);
            tblHeatRecovery.Controls.Add(uneTemperatureAfterPreheating, 4, 8);
            helpProvider1.SetHelpKeyword(tblHeatRecovery, resources.GetString("tblHeatRecovery.HelpKeyword"));
            helpProvider1.SetHelpNavigator(tblHeatRecovery, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("tblHeatRecovery.HelpNavigator"))));
            helpProvider1.SetHelpString(tblHeatRecovery, resources.GetString("tblHeatRecovery.HelpString"));
            tblHeatRecovery.Name = "tblHeatRecovery";
            helpProvider1.SetShowHelp(tblHeatRecovery, ((bool) (resources.GetObject("tblHeatRecovery.ShowHelp"))));
            // 
            // chkHasThermalEfficiency
            // 
            resources.ApplyResources(chkHasThermalEfficiency, "chkHasThermalEfficiency");
            tblHeatRecovery.SetColumnSpan(chkHasThermalEfficiency, 3);
            helpProvider1.SetHelpKeyword(chkHasThermalEfficiency, resources.GetString("chkHasThermalEfficiency.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasThermalEfficiency, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkHasThermalEfficiency.HelpNavigator"))));
            helpProvider1.SetHelpString(chkHasThermalEfficiency, resources.GetString("chkHasThermalEfficiency.HelpString"));
            chkHasThermalEfficiency.Name = "chkHasThermalEfficiency";
            helpProvider1.SetShowHelp(chkHasThermalEfficiency, ((bool) (resources.GetObject("chkHasThermalEfficiency.ShowHelp"))));
            // 
            // lblSupplyLengthUnit
            // 
            resources.ApplyResources(lblSupplyLengthUnit, "lblSupplyLengthUnit");
            helpProvider1.SetHelpKeyword(lblSupplyLengthUnit, resources.GetString("lblSupplyLengthUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblSupplyLengthUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblSupplyLengthUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblSupplyLengthUnit, resources.GetString("lblSupplyLengthUnit.HelpString"));
            lblSupplyLengthUnit.Name = "lblSupplyLengthUnit";
            helpProvider1.SetShowHelp(lblSupplyLengthUnit, ((bool) (resources.GetObject("lblSupplyLengthUnit.ShowHelp"))));
            // 
            // chkIsSupplyIsolated
            // 
            resources.ApplyResources(chkIsSupplyIsolated, "chkIsSupplyIsolated");
            tblHeatRecovery.SetColumnSpan(chkIsSupplyIsolated, 3);
            helpProvider1.SetHelpKeyword(chkIsSupplyIsolated, resources.GetString("chkIsSupplyIsolated.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkIsSupplyIsolated, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkIsSupplyIsolated.HelpNavigator"))));
            helpProvider1.SetHelpString(chkIsSupplyIsolated, resources.GetString("chkIsSupplyIsolated.HelpString"));
            chkIsSupplyIsolated.Name = "chkIsSupplyIsolated";
            helpProvider1.SetShowHelp(chkIsSupplyIsolated, ((bool) (resources.GetObject("chkIsSupplyIsolated.ShowHelp"))));
            // 
            // chkHasConstantVolumeControl
            // 
            resources.ApplyResources(chkHasConstantVolumeControl, "chkHasConstantVolumeControl");
            tblHeatRecovery.SetColumnSpan(chkHasConstantVolumeControl, 3);
            helpProvider1.SetHelpKeyword(chkHasConstantVolumeControl, resources.GetString("chkHasConstantVolumeControl.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasConstantVolumeControl, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkHasConstantVolumeControl.HelpNavigator"))));
            helpProvider1.SetHelpString(chkHasConstantVolumeControl, resources.GetString("chkHasConstantVolumeControl.HelpString"));
            chkHasConstantVolumeControl.Name = "chkHasConstantVolumeControl";
            helpProvider1.SetShowHelp(chkHasConstantVolumeControl, ((bool) (resources.GetObject("chkHasConstantVolumeControl.ShowHelp"))));
            // 
            // uneSupplyLength
            // 
            resources.ApplyResources(uneSupplyLength, "uneSupplyLength");
            helpProvider1.SetHelpKeyword(uneSupplyLength, resources.GetString("uneSupplyLength.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneSupplyLength, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneSupplyLength.HelpNavigator"))));
            helpProvider1.SetHelpString(uneSupplyLength, resources.GetString("uneSupplyLength.HelpString"));
            uneSupplyLength.MaskInput = "nn.nn";
            uneSupplyLength.MaxValue = 99D;
            uneSupplyLength.MinValue = 0;
            uneSupplyLength.Name = "uneSupplyLength";
            uneSupplyLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneSupplyLength.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneSupplyLength, ((bool) (resources.GetObject("uneSupplyLength.ShowHelp"))));
            uneSupplyLength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSupplyLength
            // 
            resources.ApplyResources(lblSupplyLength, "lblSupplyLength");
            tblHeatRecovery.SetColumnSpan(lblSupplyLength, 2);
            helpProvider1.SetHelpKeyword(lblSupplyLength, resources.GetString("lblSupplyLength.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblSupplyLength, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblSupplyLength.HelpNavigator"))));
            helpProvider1.SetHelpString(lblSupplyLength, resources.GetString("lblSupplyLength.HelpString"));
            lblSupplyLength.Name = "lblSupplyLength";
            helpProvider1.SetShowHelp(lblSupplyLength, ((bool) (resources.GetObject("lblSupplyLength.ShowHelp"))));
            // 
            // chkHasHumidityRecovery
            // 
            resources.ApplyResources(chkHasHumidityRecovery, "chkHasHumidityRecovery");
            tblHeatRecovery.SetColumnSpan(chkHasHumidityRecovery, 3);
            helpProvider1.SetHelpKeyword(chkHasHumidityRecovery, resources.GetString("chkHasHumidityRecovery.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasHumidityRecovery, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkHasHumidityRecovery.HelpNavigator"))));
            helpProvider1.SetHelpString(chkHasHumidityRecovery, resources.GetString("chkHasHumidityRecovery.HelpString"));
            chkHasHumidityRecovery.Name = "chkHasHumidityRecovery";
            helpProvider1.SetShowHelp(chkHasHumidityRecovery, ((bool) (resources.GetObject("chkHasHumidityRecovery.ShowHelp"))));
            // 
            // chkInCombinationWithNaturalSupply
            // 
            resources.ApplyResources(chkInCombinationWithNaturalSupply, "chkInCombinationWithNaturalSupply");
            tblHeatRecovery.SetColumnSpan(chkInCombinationWithNaturalSupply, 4);
            helpProvider1.SetHelpKeyword(chkInCombinationWithNaturalSupply, resources.GetString("chkInCombinationWithNaturalSupply.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkInCombinationWithNaturalSupply, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkInCombinationWithNaturalSupply.HelpNavigator"))));
            helpProvider1.SetHelpString(chkInCombinationWithNaturalSupply, resources.GetString("chkInCombinationWithNaturalSupply.HelpString"));
            chkInCombinationWithNaturalSupply.Name = "chkInCombinationWithNaturalSupply";
            helpProvider1.SetShowHelp(chkInCombinationWithNaturalSupply, ((bool) (resources.GetObject("chkInCombinationWithNaturalSupply.ShowHelp"))));
            // 
            // chkHasHeatRecovery
            // 
            resources.ApplyResources(chkHasHeatRecovery, "chkHasHeatRecovery");
            tblHeatRecovery.SetColumnSpan(chkHasHeatRecovery, 4);
            helpProvider1.SetHelpKeyword(chkHasHeatRecovery, resources.GetString("chkHasHeatRecovery.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasHeatRecovery, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkHasHeatRecovery.HelpNavigator"))));
            helpProvider1.SetHelpString(chkHasHeatRecovery, resources.GetString("chkHasHeatRecovery.HelpString"));
            chkHasHeatRecovery.Name = "chkHasHeatRecovery";
            helpProvider1.SetShowHelp(chkHasHeatRecovery, ((bool) (resources.GetObject("chkHasHeatRecovery.ShowHelp"))));
            // 
            // cmbHeatRecoveryType
            // 
            resources.ApplyResources(cmbHeatRecoveryType, "cmbHeatRecoveryType");
            cmbHeatRecoveryType.DropDownListWidth = -1;
            cmbHeatRecoveryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbHeatRecoveryType, resources.GetString("cmbHeatRecoveryType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbHeatRecoveryType, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("cmbHeatRecoveryType.HelpNavigator"))));
            helpProvider1.SetHelpString(cmbHeatRecoveryType, resources.GetString("cmbHeatRecoveryType.HelpString"));
            cmbHeatRecoveryType.Name = "cmbHeatRecoveryType";
            helpProvider1.SetShowHelp(cmbHeatRecoveryType, ((bool) (resources.GetObject("cmbHeatRecoveryType.ShowHelp"))));
            // 
            // uneTempAfterRecovery
            // 
            resources.ApplyResources(uneTempAfterRecovery, "uneTempAfterRecovery");
            helpProvider1.SetHelpKeyword(uneTempAfterRecovery, resources.GetString("uneTempAfterRecovery.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneTempAfterRecovery, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneTempAfterRecovery.HelpNavigator"))));
            helpProvider1.SetHelpString(uneTempAfterRecovery, resources.GetString("uneTempAfterRecovery.HelpString"));
            uneTempAfterRecovery.MaskInput = "-nn.n";
            uneTempAfterRecovery.MaxValue = 40;
            uneTempAfterRecovery.MinValue = -40;
            uneTempAfterRecovery.Name = "uneTempAfterRecovery";
            uneTempAfterRecovery.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneTempAfterRecovery.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneTempAfterRecovery, ((bool) (resources.GetObject("uneTempAfterRecovery.ShowHelp"))));
            uneTempAfterRecovery.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblTempAfterRecoveryUnit
            // 
            resources.ApplyResources(lblTempAfterRecoveryUnit, "lblTempAfterRecoveryUnit");
            helpProvider1.SetHelpKeyword(lblTempAfterRecoveryUnit, resources.GetString("lblTempAfterRecoveryUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblTempAfterRecoveryUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblTempAfterRecoveryUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblTempAfterRecoveryUnit, resources.GetString("lblTempAfterRecoveryUnit.HelpString"));
            lblTempAfterRecoveryUnit.Name = "lblTempAfterRecoveryUnit";
            helpProvider1.SetShowHelp(lblTempAfterRecoveryUnit, ((bool) (resources.GetObject("lblTempAfterRecoveryUnit.ShowHelp"))));
            // 
            // uneEfficiencyCorrection
            // 
            resources.ApplyResources(uneEfficiencyCorrection, "uneEfficiencyCorrection");
            helpProvider1.SetHelpKeyword(uneEfficiencyCorrection, resources.GetString("uneEfficiencyCorrection.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneEfficiencyCorrection, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneEfficiencyCorrection.HelpNavigator"))));
            helpProvider1.SetHelpString(uneEfficiencyCorrection, resources.GetString("uneEfficiencyCorrection.HelpString"));
            uneEfficiencyCorrection.MaskInput = "n.nn";
            uneEfficiencyCorrection.MaxValue = 1;
            uneEfficiencyCorrection.MinValue = 0;
            uneEfficiencyCorrection.Name = "uneEfficiencyCorrection";
            uneEfficiencyCorrection.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneEfficiencyCorrection.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneEfficiencyCorrection, ((bool) (resources.GetObject("uneEfficiencyCorrection.ShowHelp"))));
            uneEfficiencyCorrection.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblEfficiencyCorrectionUnit
            // 
            resources.ApplyResources(lblEfficiencyCorrectionUnit, "lblEfficiencyCorrectionUnit");
            helpProvider1.SetHelpKeyword(lblEfficiencyCorrectionUnit, resources.GetString("lblEfficiencyCorrectionUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblEfficiencyCorrectionUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblEfficiencyCorrectionUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblEfficiencyCorrectionUnit, resources.GetString("lblEfficiencyCorrectionUnit.HelpString"));
            lblEfficiencyCorrectionUnit.Name = "lblEfficiencyCorrectionUnit";
            helpProvider1.SetShowHelp(lblEfficiencyCorrectionUnit, ((bool) (resources.GetObject("lblEfficiencyCorrectionUnit.ShowHelp"))));
            // 
            // cmbBypassTypeEpg
            //
            resources.ApplyResources(cmbBypassTypeEpg, "cmbBypassTypeEpg");
            tblHeatRecovery.SetColumnSpan(cmbBypassTypeEpg, 2);
            cmbBypassTypeEpg.DropDownListWidth = -1;
            cmbBypassTypeEpg.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbBypassTypeEpg, resources.GetString("cmbBypassTypeEpg.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbBypassTypeEpg, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("cmbBypassTypeEpg.HelpNavigator"))));
            helpProvider1.SetHelpString(cmbBypassTypeEpg, resources.GetString("cmbBypassTypeEpg.HelpString"));
            cmbBypassTypeEpg.Name = "cmbBypassTypeEpg";
            helpProvider1.SetShowHelp(cmbBypassTypeEpg, ((bool) (resources.GetObject("cmbBypassTypeEpg.ShowHelp"))));
            // 
            // chkIsDecentralized
            // 
            resources.ApplyResources(chkIsDecentralized, "chkIsDecentralized");
            tblHeatRecovery.SetColumnSpan(chkIsDecentralized, 5);
            helpProvider1.SetHelpKeyword(chkIsDecentralized, resources.GetString("chkIsDecentralized.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkIsDecentralized, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkIsDecentralized.HelpNavigator"))));
            helpProvider1.SetHelpString(chkIsDecentralized, resources.GetString("chkIsDecentralized.HelpString"));
            chkIsDecentralized.Name = "chkIsDecentralized";
            helpProvider1.SetShowHelp(chkIsDecentralized, ((bool) (resources.GetObject("chkIsDecentralized.ShowHelp"))));
            // 
            // lblHeatRecoveryType
            // 
            resources.ApplyResources(lblHeatRecoveryType, "lblHeatRecoveryType");
            tblHeatRecovery.SetColumnSpan(lblHeatRecoveryType, 2);
            helpProvider1.SetHelpKeyword(lblHeatRecoveryType, resources.GetString("lblHeatRecoveryType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblHeatRecoveryType, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblHeatRecoveryType.HelpNavigator"))));
            helpProvider1.SetHelpString(lblHeatRecoveryType, resources.GetString("lblHeatRecoveryType.HelpString"));
            lblHeatRecoveryType.Name = "lblHeatRecoveryType";
            helpProvider1.SetShowHelp(lblHeatRecoveryType, ((bool) (resources.GetObject("lblHeatRecoveryType.ShowHelp"))));
            // 
            // lblTempAfterRecovery
            // 
            resources.ApplyResources(lblTempAfterRecovery, "lblTempAfterRecovery");
            tblHeatRecovery.SetColumnSpan(lblTempAfterRecovery, 3);
            helpProvider1.SetHelpKeyword(lblTempAfterRecovery, resources.GetString("lblTempAfterRecovery.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblTempAfterRecovery, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblTempAfterRecovery.HelpNavigator"))));
            helpProvider1.SetHelpString(lblTempAfterRecovery, resources.GetString("lblTempAfterRecovery.HelpString"));
            lblTempAfterRecovery.Name = "lblTempAfterRecovery";
            helpProvider1.SetShowHelp(lblTempAfterRecovery, ((bool) (resources.GetObject("lblTempAfterRecovery.ShowHelp"))));
            // 
            // chkHasUserDefinedEfficiencyCorrection
            // 
            resources.ApplyResources(chkHasUserDefinedEfficiencyCorrection, "chkHasUserDefinedEfficiencyCorrection");
            tblHeatRecovery.SetColumnSpan(chkHasUserDefinedEfficiencyCorrection, 3);
            helpProvider1.SetHelpKeyword(chkHasUserDefinedEfficiencyCorrection, resources.GetString("chkHasUserDefinedEfficiencyCorrection.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasUserDefinedEfficiencyCorrection, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkHasUserDefinedEfficiencyCorrection.HelpNavigator"))));
            helpProvider1.SetHelpString(chkHasUserDefinedEfficiencyCorrection, resources.GetString("chkHasUserDefinedEfficiencyCorrection.HelpString"));
            chkHasUserDefinedEfficiencyCorrection.Name = "chkHasUserDefinedEfficiencyCorrection";
            helpProvider1.SetShowHelp(chkHasUserDefinedEfficiencyCorrection, ((bool) (resources.GetObject("chkHasUserDefinedEfficiencyCorrection.ShowHelp"))));
            // 
            // chkEfficiencyContainsFanDissipation
            // 
            resources.ApplyResources(chkEfficiencyContainsFanDissipation, "chkEfficiencyContainsFanDissipation");
            tblHeatRecovery.SetColumnSpan(chkEfficiencyContainsFanDissipation, 5);
            helpProvider1.SetHelpKeyword(chkEfficiencyContainsFanDissipation, resources.GetString("chkEfficiencyContainsFanDissipation.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkEfficiencyContainsFanDissipation, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkEfficiencyContainsFanDissipation.HelpNavigator"))));
            helpProvider1.SetHelpString(chkEfficiencyContainsFanDissipation, resources.GetString("chkEfficiencyContainsFanDissipation.HelpString"));
            chkEfficiencyContainsFanDissipation.Name = "chkEfficiencyContainsFanDissipation";
            helpProvider1.SetShowHelp(chkEfficiencyContainsFanDissipation, ((bool) (resources.GetObject("chkEfficiencyContainsFanDissipation.ShowHelp"))));
            // 
            // lblBypassTypeEpg
            // 
            resources.ApplyResources(lblBypassTypeEpg, "lblBypassTypeEpg");
            tblHeatRecovery.SetColumnSpan(lblBypassTypeEpg, 2);
            helpProvider1.SetHelpKeyword(lblBypassTypeEpg, resources.GetString("lblBypassTypeEpg.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblBypassTypeEpg, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblBypassTypeEpg.HelpNavigator"))));
            helpProvider1.SetHelpString(lblBypassTypeEpg, resources.GetString("lblBypassTypeEpg.HelpString"));
            lblBypassTypeEpg.Name = "lblBypassTypeEpg";
            helpProvider1.SetShowHelp(lblBypassTypeEpg, ((bool) (resources.GetObject("lblBypassTypeEpg.ShowHelp"))));
            // 
            // uneBypassFactorCooling
            // 
            resources.ApplyResources(uneBypassFactorCooling, "uneBypassFactorCooling");
            helpProvider1.SetHelpKeyword(uneBypassFactorCooling, resources.GetString("uneBypassFactorCooling.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneBypassFactorCooling, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneBypassFactorCooling.HelpNavigator"))));
            helpProvider1.SetHelpString(uneBypassFactorCooling, resources.GetString("uneBypassFactorCooling.HelpString"));
            uneBypassFactorCooling.MaskInput = "n.nn";
            uneBypassFactorCooling.MaxValue = 1D;
            uneBypassFactorCooling.MinValue = 0;
            uneBypassFactorCooling.Name = "uneBypassFactorCooling";
            uneBypassFactorCooling.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneBypassFactorCooling.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneBypassFactorCooling, ((bool) (resources.GetObject("uneBypassFactorCooling.ShowHelp"))));
            uneBypassFactorCooling.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblUpperOutdoorTemperatureBypassUnit
            // 
            resources.ApplyResources(lblUpperOutdoorTemperatureBypassUnit, "lblUpperOutdoorTemperatureBypassUnit");
            helpProvider1.SetHelpKeyword(lblUpperOutdoorTemperatureBypassUnit, resources.GetString("lblUpperOutdoorTemperatureBypassUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblUpperOutdoorTemperatureBypassUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblUpperOutdoorTemperatureBypassUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblUpperOutdoorTemperatureBypassUnit, resources.GetString("lblUpperOutdoorTemperatureBypassUnit.HelpString"));
            lblUpperOutdoorTemperatureBypassUnit.Name = "lblUpperOutdoorTemperatureBypassUnit";
            helpProvider1.SetShowHelp(lblUpperOutdoorTemperatureBypassUnit, ((bool) (resources.GetObject("lblUpperOutdoorTemperatureBypassUnit.ShowHelp"))));
            // 
            // uneUpperOutdoorTemperatureBypass
            // 
            resources.ApplyResources(uneUpperOutdoorTemperatureBypass, "uneUpperOutdoorTemperatureBypass");
            helpProvider1.SetHelpKeyword(uneUpperOutdoorTemperatureBypass, resources.GetString("uneUpperOutdoorTemperatureBypass.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneUpperOutdoorTemperatureBypass, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneUpperOutdoorTemperatureBypass.HelpNavigator"))));
            helpProvider1.SetHelpString(uneUpperOutdoorTemperatureBypass, resources.GetString("uneUpperOutdoorTemperatureBypass.HelpString"));
            uneUpperOutdoorTemperatureBypass.MaskInput = "nn.n";
            uneUpperOutdoorTemperatureBypass.MaxValue = 40;
            uneUpperOutdoorTemperatureBypass.MinValue = 12D;
            uneUpperOutdoorTemperatureBypass.Name = "uneUpperOutdoorTemperatureBypass";
            uneUpperOutdoorTemperatureBypass.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneUpperOutdoorTemperatureBypass.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneUpperOutdoorTemperatureBypass, ((bool) (resources.GetObject("uneUpperOutdoorTemperatureBypass.ShowHelp"))));
            uneUpperOutdoorTemperatureBypass.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblLowerOutdoorTemperatureBypassUnit
            // 
            resources.ApplyResources(lblLowerOutdoorTemperatureBypassUnit, "lblLowerOutdoorTemperatureBypassUnit");
            helpProvider1.SetHelpKeyword(lblLowerOutdoorTemperatureBypassUnit, resources.GetString("lblLowerOutdoorTemperatureBypassUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblLowerOutdoorTemperatureBypassUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblLowerOutdoorTemperatureBypassUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblLowerOutdoorTemperatureBypassUnit, resources.GetString("lblLowerOutdoorTemperatureBypassUnit.HelpString"));
            lblLowerOutdoorTemperatureBypassUnit.Name = "lblLowerOutdoorTemperatureBypassUnit";
            helpProvider1.SetShowHelp(lblLowerOutdoorTemperatureBypassUnit, ((bool) (resources.GetObject("lblLowerOutdoorTemperatureBypassUnit.ShowHelp"))));
            // 
            // uneLowerOutdoorTemperatureBypass
            // 
            resources.ApplyResources(uneLowerOutdoorTemperatureBypass, "uneLowerOutdoorTemperatureBypass");
            helpProvider1.SetHelpKeyword(uneLowerOutdoorTemperatureBypass, resources.GetString("uneLowerOutdoorTemperatureBypass.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneLowerOutdoorTemperatureBypass, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneLowerOutdoorTemperatureBypass.HelpNavigator"))));
            helpProvider1.SetHelpString(uneLowerOutdoorTemperatureBypass, resources.GetString("uneLowerOutdoorTemperatureBypass.HelpString"));
            uneLowerOutdoorTemperatureBypass.MaskInput = "nnn.n";
            uneLowerOutdoorTemperatureBypass.MaxValue = 40;
            uneLowerOutdoorTemperatureBypass.MinValue = -10D;
            uneLowerOutdoorTemperatureBypass.Name = "uneLowerOutdoorTemperatureBypass";
            uneLowerOutdoorTemperatureBypass.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneLowerOutdoorTemperatureBypass.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneLowerOutdoorTemperatureBypass, ((bool) (resources.GetObject("uneLowerOutdoorTemperatureBypass.ShowHelp"))));
            uneLowerOutdoorTemperatureBypass.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblAnd
            // 
            resources.ApplyResources(lblAnd, "lblAnd");
            tblHeatRecovery.SetColumnSpan(lblAnd, 3);
            helpProvider1.SetHelpKeyword(lblAnd, resources.GetString("lblAnd.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblAnd, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblAnd.HelpNavigator"))));
            helpProvider1.SetHelpString(lblAnd, resources.GetString("lblAnd.HelpString"));
            lblAnd.Name = "lblAnd";
            helpProvider1.SetShowHelp(lblAnd, ((bool) (resources.GetObject("lblAnd.ShowHelp"))));
            // 
            // lblCompletelyBypass
            // 
            resources.ApplyResources(lblCompletelyBypass, "lblCompletelyBypass");
            tblHeatRecovery.SetColumnSpan(lblCompletelyBypass, 3);
            helpProvider1.SetHelpKeyword(lblCompletelyBypass, resources.GetString("lblCompletelyBypass.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblCompletelyBypass, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblCompletelyBypass.HelpNavigator"))));
            helpProvider1.SetHelpString(lblCompletelyBypass, resources.GetString("lblCompletelyBypass.HelpString"));
            lblCompletelyBypass.Name = "lblCompletelyBypass";
            helpProvider1.SetShowHelp(lblCompletelyBypass, ((bool) (resources.GetObject("lblCompletelyBypass.ShowHelp"))));
            // 
            // cmbBypassTypeGs
            //
            resources.ApplyResources(cmbBypassTypeGs, "cmbBypassTypeGs");
            tblHeatRecovery.SetColumnSpan(cmbBypassTypeGs, 2);
            cmbBypassTypeGs.DropDownListWidth = -1;
            cmbBypassTypeGs.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbBypassTypeGs, resources.GetString("cmbBypassTypeGs.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbBypassTypeGs, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("cmbBypassTypeGs.HelpNavigator"))));
            helpProvider1.SetHelpString(cmbBypassTypeGs, resources.GetString("cmbBypassTypeGs.HelpString"));
            cmbBypassTypeGs.Name = "cmbBypassTypeGs";
            helpProvider1.SetShowHelp(cmbBypassTypeGs, ((bool) (resources.GetObject("cmbBypassTypeGs.ShowHelp"))));
            // 
            // lblBypassTypeGs
            // 
            resources.ApplyResources(lblBypassTypeGs, "lblBypassTypeGs");
            tblHeatRecovery.SetColumnSpan(lblBypassTypeGs, 2);
            helpProvider1.SetHelpKeyword(lblBypassTypeGs, resources.GetString("lblBypassTypeGs.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblBypassTypeGs, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblBypassTypeGs.HelpNavigator"))));
            helpProvider1.SetHelpString(lblBypassTypeGs, resources.GetString("lblBypassTypeGs.HelpString"));
            lblBypassTypeGs.Name = "lblBypassTypeGs";
            helpProvider1.SetShowHelp(lblBypassTypeGs, ((bool) (resources.GetObject("lblBypassTypeGs.ShowHelp"))));
            // 
            // lblBypassFactorCoolingUnit
            // 
            resources.ApplyResources(lblBypassFactorCoolingUnit, "lblBypassFactorCoolingUnit");
            helpProvider1.SetHelpKeyword(lblBypassFactorCoolingUnit, resources.GetString("lblBypassFactorCoolingUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblBypassFactorCoolingUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblBypassFactorCoolingUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblBypassFactorCoolingUnit, resources.GetString("lblBypassFactorCoolingUnit.HelpString"));
            lblBypassFactorCoolingUnit.Name = "lblBypassFactorCoolingUnit";
            helpProvider1.SetShowHelp(lblBypassFactorCoolingUnit, ((bool) (resources.GetObject("lblBypassFactorCoolingUnit.ShowHelp"))));
            // 
            // lblBypassFactorCooling
            // 
            resources.ApplyResources(lblBypassFactorCooling, "lblBypassFactorCooling");
            tblHeatRecovery.SetColumnSpan(lblBypassFactorCooling, 3);
            helpProvider1.SetHelpKeyword(lblBypassFactorCooling, resources.GetString("lblBypassFactorCooling.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblBypassFactorCooling, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblBypassFactorCooling.HelpNavigator"))));
            helpProvider1.SetHelpString(lblBypassFactorCooling, resources.GetString("lblBypassFactorCooling.HelpString"));
            lblBypassFactorCooling.Name = "lblBypassFactorCooling";
            helpProvider1.SetShowHelp(lblBypassFactorCooling, ((bool) (resources.GetObject("lblBypassFactorCooling.ShowHelp"))));
            // 
            // lblFrostProtectionType
            // 
            resources.ApplyResources(lblFrostProtectionType, "lblFrostProtectionType");
            tblHeatRecovery.SetColumnSpan(lblFrostProtectionType, 2);
            helpProvider1.SetHelpKeyword(lblFrostProtectionType, resources.GetString("lblFrostProtectionType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblFrostProtectionType, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblFrostProtectionType.HelpNavigator"))));
            helpProvider1.SetHelpString(lblFrostProtectionType, resources.GetString("lblFrostProtectionType.HelpString"));
            lblFrostProtectionType.Name = "lblFrostProtectionType";
            helpProvider1.SetShowHelp(lblFrostProtectionType, ((bool) (resources.GetObject("lblFrostProtectionType.ShowHelp"))));
            // 
            // cmbFrostProtectionType
            //
            resources.ApplyResources(cmbFrostProtectionType, "cmbFrostProtectionType");
            tblHeatRecovery.SetColumnSpan(cmbFrostProtectionType, 2);
            cmbFrostProtectionType.DropDownListWidth = -1;
            cmbFrostProtectionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbFrostProtectionType, resources.GetString("cmbFrostProtectionType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbFrostProtectionType, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("cmbFrostProtectionType.HelpNavigator"))));
            helpProvider1.SetHelpString(cmbFrostProtectionType, resources.GetString("cmbFrostProtectionType.HelpString"));
            cmbFrostProtectionType.Name = "cmbFrostProtectionType";
            helpProvider1.SetShowHelp(cmbFrostProtectionType, ((bool) (resources.GetObject("cmbFrostProtectionType.ShowHelp"))));
            // 
            // uneHeatRecoveryEfficiency
            // 
            resources.ApplyResources(uneHeatRecoveryEfficiency, "uneHeatRecoveryEfficiency");
            helpProvider1.SetHelpKeyword(uneHeatRecoveryEfficiency, resources.GetString("uneHeatRecoveryEfficiency.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneHeatRecoveryEfficiency, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneHeatRecoveryEfficiency.HelpNavigator"))));
            helpProvider1.SetHelpString(uneHeatRecoveryEfficiency, resources.GetString("uneHeatRecoveryEfficiency.HelpString"));
            uneHeatRecoveryEfficiency.MaskInput = "n.nnn";
            uneHeatRecoveryEfficiency.MaxValue = 1;
            uneHeatRecoveryEfficiency.MinValue = 0;
            uneHeatRecoveryEfficiency.Name = "uneHeatRecoveryEfficiency";
            uneHeatRecoveryEfficiency.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneHeatRecoveryEfficiency.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneHeatRecoveryEfficiency, ((bool) (resources.GetObject("uneHeatRecoveryEfficiency.ShowHelp"))));
            uneHeatRecoveryEfficiency.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHeatRecoveryEfficiencyUnit
            // 
            resources.ApplyResources(lblHeatRecoveryEfficiencyUnit, "lblHeatRecoveryEfficiencyUnit");
            helpProvider1.SetHelpKeyword(lblHeatRecoveryEfficiencyUnit, resources.GetString("lblHeatRecoveryEfficiencyUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblHeatRecoveryEfficiencyUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblHeatRecoveryEfficiencyUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblHeatRecoveryEfficiencyUnit, resources.GetString("lblHeatRecoveryEfficiencyUnit.HelpString"));
            lblHeatRecoveryEfficiencyUnit.Name = "lblHeatRecoveryEfficiencyUnit";
            helpProvider1.SetShowHelp(lblHeatRecoveryEfficiencyUnit, ((bool) (resources.GetObject("lblHeatRecoveryEfficiencyUnit.ShowHelp"))));
            // 
            // chkHasMoistureEfficiency
            // 
            resources.ApplyResources(chkHasMoistureEfficiency, "chkHasMoistureEfficiency");
            tblHeatRecovery.SetColumnSpan(chkHasMoistureEfficiency, 3);
            helpProvider1.SetHelpKeyword(chkHasMoistureEfficiency, resources.GetString("chkHasMoistureEfficiency.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasMoistureEfficiency, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("chkHasMoistureEfficiency.HelpNavigator"))));
            helpProvider1.SetHelpString(chkHasMoistureEfficiency, resources.GetString("chkHasMoistureEfficiency.HelpString"));
            chkHasMoistureEfficiency.Name = "chkHasMoistureEfficiency";
            helpProvider1.SetShowHelp(chkHasMoistureEfficiency, ((bool) (resources.GetObject("chkHasMoistureEfficiency.ShowHelp"))));
            // 
            // uneMoistureEfficiency
            // 
            resources.ApplyResources(uneMoistureEfficiency, "uneMoistureEfficiency");
            helpProvider1.SetHelpKeyword(uneMoistureEfficiency, resources.GetString("uneMoistureEfficiency.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneMoistureEfficiency, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneMoistureEfficiency.HelpNavigator"))));
            helpProvider1.SetHelpString(uneMoistureEfficiency, resources.GetString("uneMoistureEfficiency.HelpString"));
            uneMoistureEfficiency.MaskInput = "n.nnn";
            uneMoistureEfficiency.MaxValue = 1;
            uneMoistureEfficiency.MinValue = 0;
            uneMoistureEfficiency.Name = "uneMoistureEfficiency";
            uneMoistureEfficiency.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneMoistureEfficiency.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneMoistureEfficiency, ((bool) (resources.GetObject("uneMoistureEfficiency.ShowHelp"))));
            uneMoistureEfficiency.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblMoistureEfficiencyUnit
            // 
            resources.ApplyResources(lblMoistureEfficiencyUnit, "lblMoistureEfficiencyUnit");
            helpProvider1.SetHelpKeyword(lblMoistureEfficiencyUnit, resources.GetString("lblMoistureEfficiencyUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblMoistureEfficiencyUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblMoistureEfficiencyUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblMoistureEfficiencyUnit, resources.GetString("lblMoistureEfficiencyUnit.HelpString"));
            lblMoistureEfficiencyUnit.Name = "lblMoistureEfficiencyUnit";
            helpProvider1.SetShowHelp(lblMoistureEfficiencyUnit, ((bool) (resources.GetObject("lblMoistureEfficiencyUnit.ShowHelp"))));
            // 
            // lblTemperatureAfterPreheating
            // 
            resources.ApplyResources(lblTemperatureAfterPreheating, "lblTemperatureAfterPreheating");
            tblHeatRecovery.SetColumnSpan(lblTemperatureAfterPreheating, 3);
            helpProvider1.SetHelpKeyword(lblTemperatureAfterPreheating, resources.GetString("lblTemperatureAfterPreheating.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblTemperatureAfterPreheating, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblTemperatureAfterPreheating.HelpNavigator"))));
            helpProvider1.SetHelpString(lblTemperatureAfterPreheating, resources.GetString("lblTemperatureAfterPreheating.HelpString"));
            lblTemperatureAfterPreheating.Name = "lblTemperatureAfterPreheating";
            helpProvider1.SetShowHelp(lblTemperatureAfterPreheating, ((bool) (resources.GetObject("lblTemperatureAfterPreheating.ShowHelp"))));
            // 
            // lblTemperatureAfterPreheatingUnit
            // 
            resources.ApplyResources(lblTemperatureAfterPreheatingUnit, "lblTemperatureAfterPreheatingUnit");
            helpProvider1.SetHelpKeyword(lblTemperatureAfterPreheatingUnit, resources.GetString("lblTemperatureAfterPreheatingUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblTemperatureAfterPreheatingUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("lblTemperatureAfterPreheatingUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(lblTemperatureAfterPreheatingUnit, resources.GetString("lblTemperatureAfterPreheatingUnit.HelpString"));
            lblTemperatureAfterPreheatingUnit.Name = "lblTemperatureAfterPreheatingUnit";
            helpProvider1.SetShowHelp(lblTemperatureAfterPreheatingUnit, ((bool) (resources.GetObject("lblTemperatureAfterPreheatingUnit.ShowHelp"))));
            // 
            // uneTemperatureAfterPreheating
            // 
            resources.ApplyResources(uneTemperatureAfterPreheating, "uneTemperatureAfterPreheating");
            helpProvider1.SetHelpKeyword(uneTemperatureAfterPreheating, resources.GetString("uneTemperatureAfterPreheating.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneTemperatureAfterPreheating, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("uneTemperatureAfterPreheating.HelpNavigator"))));
            helpProvider1.SetHelpString(uneTemperatureAfterPreheating, resources.GetString("uneTemperatureAfterPreheating.HelpString"));
            uneTemperatureAfterPreheating.MaskInput = "-nn.n";
            uneTemperatureAfterPreheating.MaxValue = 40;
            uneTemperatureAfterPreheating.MinValue = -40;
            uneTemperatureAfterPreheating.Name = "uneTemperatureAfterPreheating";
            uneTemperatureAfterPreheating.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            uneTemperatureAfterPreheating.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneTemperatureAfterPreheating, ((bool) (resources.GetObject("uneTemperatureAfterPreheating.ShowHelp"))));
            uneTemperatureAfterPreheating.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // egbAirMixingUnit
            // 
            resources.ApplyResources(egbAirMixingUnit, "egbAirMixingUnit");
            egbAirMixingUnit.Controls.Add(ultraExpandableGroupBoxPanel10);
            egbAirMixingUnit.ExpandedSize = new Size(451, 110);
            egbAirMixingUnit.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.TogglesExpansion;
            helpProvider1.SetHelpKeyword(egbAirMixingUnit, resources.GetString("egbAirMixingUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(egbAirMixingUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("egbAirMixingUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(egbAirMixingUnit, resources.GetString("egbAirMixingUnit.HelpString"));
            egbAirMixingUnit.Name = "egbAirMixingUnit";
            egbAirMixingUnit.ShowFocus = false;
            helpProvider1.SetShowHelp(egbAirMixingUnit, ((bool) (resources.GetObject("egbAirMixingUnit.ShowHelp"))));
            egbAirMixingUnit.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel10
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
            ultraExpandableGroupBoxPanel10.Controls.Add(tblAirMixingUnit);
            helpProvider1.SetHelpKeyword(ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.HelpKeyword"));
            helpProvider1.SetHelpNavigator(ultraExpandableGroupBoxPanel10, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("ultraExpandableGroupBoxPanel10.HelpNavigator"))));
            helpProvider1.SetHelpString(ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.HelpString"));
            ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel10, ((bool) (resources.GetObject("ultraExpandableGroupBoxPanel10.ShowHelp"))));
            // 
            // tblAirMixingUnit
            // 
            resources.ApplyResources(tblAirMixingUnit, "tblAirMixingUnit");
            tblAirMixingUnit.BackColor = Color.Transparent;
            tblAirMixingUnit.Controls.Add(chkAirMixingUnit, 0, 0);
            tblAirMixingUnit.Controls.Add(lblAmuMinimumOutsideAir, 1, 1);
            tblAirMixingUnit.Controls.Add(uneAmuMinimumOutsideAir, 2, 1);
            tblAirMixingUnit.Controls.Add(lblAmuMinimumOutsideAirUnit, 3, 1);
            tblAirMixingUnit.Controls.Add(lblAmuIfOutsideAirSmaller, 1, 2);
            tblAirMixingUnit.Controls.Add(uneAmuIfOutsideAirSmaller, 2, 2);
            tblAirMixingUnit.Controls.Add(lblAmuIfOutsideAirSmallerUnit, 3, 2);
            helpProvider1.SetHelpKeyword(tblAirMixingUnit, resources.GetString("tblAirMixingUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(tblAirMixingUnit, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("tblAirMixingUnit.HelpNavigator"))));
            helpProvider1.SetHelpString(tblAirMixingUnit, resources.GetString("tblAirMixingUnit.HelpString"));
            tblAirMixingUnit.Name = "tblAirMixingUnit";
            helpProvider1.SetShowHelp(tblAirMixingUnit, ((bool) (resources.GetObject("tblAirMixingUnit.ShowHelp"))));
            // 
            // chkAirMixingUnit
            // 
            resources.ApplyResources(chkAirMixingUnit, "chkAirMixingUnit");
        }
    }
}
