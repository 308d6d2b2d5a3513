/*
 * Builds the air handling unit editor's layout: it creates each control, suspends layout, places
 * the expandable group boxes in tblMain grid cells, applies resource-file settings, and then calls
 * the Part2 to Part5 methods to continue the setup.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingUnitView;
using Gardavik.NuoGui.Presenters.GuiComponents.UIComponents;
using Gardavik.NuoGui.Presenters.GuiComponents.UIComponents.Components;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.Binding;
using Gardavik.NuoGui.Presenters.Library.IViewRegions;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Binding;
using Gardavik.NuoGui.Views.Library.MemberInfoEditorComponent;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingUnitView
{
	public partial class AirHandlingUnitUserControl : ViewComponentBase, IAirHandlingUnitView
	{
		/// <summary>
		/// Controls are created and layout is suspended before any property is set. The supply fan
		/// count editor accepts 0 to 9, and the supply power editor accepts 0 to 99999 as a double.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirHandlingUnitUserControl));
            this.tblMain = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationSystem = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationSystemType = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationControl = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationControlType = new Infragistics.Win.Misc.UltraLabel();
            this.egbSupplyFans = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblSupplyFans = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkSupplyFans = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblNaturalSupply = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationControlTypeForNaturalSupplySystemA = new Infragistics.Win.Misc.UltraLabel();
            this.cmbVentilationControlTypeForNaturalSupplySystemA = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblVentilationControlTypeForNaturalSupplySystemC = new Infragistics.Win.Misc.UltraLabel();
            this.cmbVentilationControlTypeForNaturalSupplySystemC = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSupplyFans = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNumberOfFans = new Infragistics.Win.Misc.UltraLabel();
            this.uneSupplyNumberOfFans = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSupplyNumberOfFansUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyPower = new Infragistics.Win.Misc.UltraLabel();
            this.uneSupplyPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSupplyPowerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyHasDefaultAirTemperatureRise = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSupplyHasDefaultAirTemperatureRise = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneSupplyAirTemperatureRise = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSupplyAirTemperatureRiseUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbExhaustFans = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel9 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblExhaustFans = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkExhaustFans = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblDescriptionExhaustFans = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasLocalExhaust = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblExhaustFans = new Infragistics.Win.Misc.UltraLabel();
            this.lblExhaustNumberOfFans = new Infragistics.Win.Misc.UltraLabel();
            this.uneExhaustNumberOfFans = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblExhaustNumberOfFansUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblExhaustPower = new Infragistics.Win.Misc.UltraLabel();
            this.uneExhaustPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblExhaustPowerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblExhaustHasDefaultAirTemperatureRise = new Infragistics.Win.Misc.UltraLabel();
            this.cmbExhaustHasDefaultAirTemperatureRise = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneExhaustAirTemperatureRise = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblExhaustAirTemperatureRiseUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbFansData = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel8 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblMotorType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMotorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneSupplyNumSettingModes = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSupplyNumSettingModes = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyControl = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSupplyControl = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkFlowControl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneSupplyAirFlowReductionPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSupplyAirFlowReductionPercentageUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyAirFlowReductionPercentage = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNumSettingModesUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbHeatingCoil = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblHeatingCoil = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkHeatingCoil = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblHcThermicPower = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHcThermicPower = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneHcThermicPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHcThermicPowerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHcSpecifications = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHcSpecifications = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHcWaterSupply = new Infragistics.Win.Misc.UltraLabel();
            this.uneHcWaterSupply = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHcWaterSupplyUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHcWaterDischarge = new Infragistics.Win.Misc.UltraLabel();
            this.uneHcWaterDischarge = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHcWaterDischargeUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHcAirInlet = new Infragistics.Win.Misc.UltraLabel();
            this.uneHcAirInlet = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHcAirInletUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHcAirOutlet = new Infragistics.Win.Misc.UltraLabel();
            this.uneHcAirOutlet = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHcAirOutletUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblDistributionNetHeating = new Infragistics.Win.Misc.UltraLabel();
            this.lnk2DistributionNetHeating = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2View();
            this.egbCoolingCoil = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblCoolingCoil = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkCoolingCoil = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblCcThermicPower = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCcThermicPower = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneCcThermicPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCcThermicPowerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCcSpecifications = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCcSpecifications = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCcWaterSupply = new Infragistics.Win.Misc.UltraLabel();
            this.uneCcWaterSupply = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCcWaterSupplyUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCcWaterDischarge = new Infragistics.Win.Misc.UltraLabel();
            this.uneCcWaterDischarge = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCcWaterDischargeUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCcAirInlet = new Infragistics.Win.Misc.UltraLabel();
            this.uneCcAirInlet = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCcAirInletUnitAndRH = new Infragistics.Win.Misc.UltraLabel();
            this.uneCcAirInletRH = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCcAirInletRHUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCcAirOutlet = new Infragistics.Win.Misc.UltraLabel();
            this.uneCcAirOutlet = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCcAirOutletUnitAndRH = new Infragistics.Win.Misc.UltraLabel();
            this.uneCcAirOutletRH = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCcAirOutletRHUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblDistributionNetCooling = new Infragistics.Win.Misc.UltraLabel();
            this.lnk2DistributionNetCooling = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2View();
            this.egbAdiabaticCooling = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel7 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblAdiabaticCooling = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkAdiabaticCooling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbAdiabaticCooling = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbHeatRecovery = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblHeatRecovery = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkInCombinationWithNaturalSupply = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkHasHeatRecovery = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbHeatRecoveryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneHeatRecoveryEfficiency = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHeatRecoveryEfficiencyUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneTempAfterRecovery = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblTempAfterRecoveryUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneEfficiencyCorrection = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblEfficiencyCorrectionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBypassType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneBypassFactorCooling = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblBypassFactorCoolingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkIsDecentralized = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblHeatRecoveryType = new Infragistics.Win.Misc.UltraLabel();
            this.lblTempAfterRecovery = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasUserDefinedEfficiencyCorrection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEfficiencyContainsFanDissipation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblBypassType = new Infragistics.Win.Misc.UltraLabel();
            this.lblBypassFactorCooling = new Infragistics.Win.Misc.UltraLabel();
            this.egbAirMixingUnit = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblAirMixingUnit = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkAirMixingUnit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblAmuMinimumOutsideAir = new Infragistics.Win.Misc.UltraLabel();
            this.uneAmuMinimumOutsideAir = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblAmuMinimumOutsideAirUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAmuIfOutsideAirSmaller = new Infragistics.Win.Misc.UltraLabel();
            this.uneAmuIfOutsideAirSmaller = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblAmuIfOutsideAirSmallerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbHumidification = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel11 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblHumidification = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkHumidification = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblHumidificationSetpoint = new Infragistics.Win.Misc.UltraLabel();
            this.uneHumidificationSetpoint = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHumidificationSetpointUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHumidificationType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHumidificationType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkHasHumidityRecovery = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.egbDehumidification = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel13 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDehumidification = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.chkDehumidification = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblDehumidificationSetpoint = new Infragistics.Win.Misc.UltraLabel();
            this.uneDehumidificationSetpoint = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDehumidificationSetpointUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbControl = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel14 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblNightVentilation = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblVentilationControlTypeForMechanicalAllSystems = new Infragistics.Win.Misc.UltraLabel();
            this.cmbVentilationControlTypeForMechanicalAllSystems = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkHasVentilationNightSetback = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkHasNightHeatingControl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblHasDefaultControlSettings = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHasDefaultControlSettings = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblIndoorTemperatureForNightHeatingOn = new Infragistics.Win.Misc.UltraLabel();
            this.uneIndoorTemperatureForNightHeatingOn = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblIndoorTemperatureForNightHeatingOnUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblIndoorTemperatureForNightHeatingOff = new Infragistics.Win.Misc.UltraLabel();
            this.uneIndoorTemperatureForNightHeatingOff = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblIndoorTemperatureForNightHeatingOffUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkNightCooling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblNightCoolingType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbNightCoolingType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHasNightCoolingDefaultControlSettings = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHasNightCoolingDefaultControlSettings = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblIndoorTemperatureForNightCoolingOn = new Infragistics.Win.Misc.UltraLabel();
            this.uneIndoorTemperatureForNightCoolingOn = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblIndoorTemperatureForNightCoolingOnUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblMinimumOutsideTemperatureForNightCooling = new Infragistics.Win.Misc.UltraLabel();
            this.uneMinimumOutsideTemperatureForNightCooling = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblMinimumOutsideTemperatureForNightCoolingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling = new Infragistics.Win.Misc.UltraLabel();
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblIndoorTemperatureForNightCoolingOff = new Infragistics.Win.Misc.UltraLabel();
            this.uneIndoorTemperatureForNightCoolingOff = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblIndoorTemperatureForNightCoolingOffUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbAirDistribution = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkHasAirDucts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkIsInsideBuilding = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkIsInsulated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblAirTightnessClass = new Infragistics.Win.Misc.UltraLabel();
            this.cmbAirTightnessClass = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblStructure = new Infragistics.Win.Misc.UltraLabel();
            this.cmbStructure = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.UctrlTemperature = new Gardavik.NuoGui.Views.Library.TemperatureGrid.AhuTemperatureGridUserControl();
            this.egbFinancial = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel12 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblFinancial = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblInvestment = new Infragistics.Win.Misc.UltraLabel();
            this.uneInvestment = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbInvestment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblMaintenance = new Infragistics.Win.Misc.UltraLabel();
            this.uneMaintenance = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbMaintenance = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLifeExpectancy = new Infragistics.Win.Misc.UltraLabel();
            this.uneLifeExpectancy = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblLifeExpectancyUnit = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbSupplyFans)).BeginInit();
            this.egbSupplyFans.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            this.tblSupplyFans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupplyFans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationControlTypeForNaturalSupplySystemA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationControlTypeForNaturalSupplySystemC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSupplyNumberOfFans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSupplyPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSupplyHasDefaultAirTemperatureRise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSupplyAirTemperatureRise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbExhaustFans)).BeginInit();
            this.egbExhaustFans.SuspendLayout();
            this.ultraExpandableGroupBoxPanel9.SuspendLayout();
            this.tblExhaustFans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExhaustFans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasLocalExhaust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneExhaustNumberOfFans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneExhaustPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExhaustHasDefaultAirTemperatureRise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneExhaustAirTemperatureRise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFansData)).BeginInit();
            this.egbFansData.SuspendLayout();
            this.ultraExpandableGroupBoxPanel8.SuspendLayout();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMotorType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSupplyNumSettingModes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSupplyControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFlowControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSupplyAirFlowReductionPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHeatingCoil)).BeginInit();
            this.egbHeatingCoil.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            this.tblHeatingCoil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeatingCoil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHcThermicPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHcThermicPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHcSpecifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHcWaterSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHcWaterDischarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHcAirInlet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHcAirOutlet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbCoolingCoil)).BeginInit();
            this.egbCoolingCoil.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblCoolingCoil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCoolingCoil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCcThermicPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCcThermicPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCcSpecifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCcWaterSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCcWaterDischarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCcAirInlet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCcAirInletRH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCcAirOutlet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCcAirOutletRH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbAdiabaticCooling)).BeginInit();
            this.egbAdiabaticCooling.SuspendLayout();
            this.ultraExpandableGroupBoxPanel7.SuspendLayout();
            this.tblAdiabaticCooling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdiabaticCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAdiabaticCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHeatRecovery)).BeginInit();
            this.egbHeatRecovery.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tblHeatRecovery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInCombinationWithNaturalSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasHeatRecovery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatRecoveryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatRecoveryEfficiency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTempAfterRecovery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEfficiencyCorrection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBypassType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneBypassFactorCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDecentralized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedEfficiencyCorrection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEfficiencyContainsFanDissipation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbAirMixingUnit)).BeginInit();
            this.egbAirMixingUnit.SuspendLayout();
            this.ultraExpandableGroupBoxPanel10.SuspendLayout();
            this.tblAirMixingUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirMixingUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAmuMinimumOutsideAir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAmuIfOutsideAirSmaller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHumidification)).BeginInit();
            this.egbHumidification.SuspendLayout();
            this.ultraExpandableGroupBoxPanel11.SuspendLayout();
            this.tblHumidification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHumidification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHumidificationSetpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHumidificationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasHumidityRecovery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDehumidification)).BeginInit();
            this.egbDehumidification.SuspendLayout();
            this.ultraExpandableGroupBoxPanel13.SuspendLayout();
            this.tblDehumidification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDehumidification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDehumidificationSetpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbControl)).BeginInit();
            this.egbControl.SuspendLayout();
            this.ultraExpandableGroupBoxPanel14.SuspendLayout();
            this.tblNightVentilation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationControlTypeForMechanicalAllSystems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasVentilationNightSetback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasNightHeatingControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasDefaultControlSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneIndoorTemperatureForNightHeatingOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneIndoorTemperatureForNightHeatingOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNightCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNightCoolingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasNightCoolingDefaultControlSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneIndoorTemperatureForNightCoolingOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMinimumOutsideTemperatureForNightCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneIndoorTemperatureForNightCoolingOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbAirDistribution)).BeginInit();
            this.egbAirDistribution.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasAirDucts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsInsideBuilding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsInsulated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAirTightnessClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStructure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFinancial)).BeginInit();
            this.egbFinancial.SuspendLayout();
            this.ultraExpandableGroupBoxPanel12.SuspendLayout();
            this.tblFinancial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneInvestment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaintenance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLifeExpectancy)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.Transparent;
            this.tblMain.Controls.Add(this.egbDescription, 0, 0);
            this.tblMain.Controls.Add(this.egbSupplyFans, 0, 1);
            this.tblMain.Controls.Add(this.egbExhaustFans, 1, 1);
            this.tblMain.Controls.Add(this.egbFansData, 0, 2);
            this.tblMain.Controls.Add(this.egbHeatingCoil, 0, 3);
            this.tblMain.Controls.Add(this.egbCoolingCoil, 1, 3);
            this.tblMain.Controls.Add(this.egbAdiabaticCooling, 1, 4);
            this.tblMain.Controls.Add(this.egbHeatRecovery, 0, 5);
            this.tblMain.Controls.Add(this.egbAirMixingUnit, 1, 5);
            this.tblMain.Controls.Add(this.egbHumidification, 0, 7);
            this.tblMain.Controls.Add(this.egbDehumidification, 1, 7);
            this.tblMain.Controls.Add(this.egbControl, 0, 8);
            this.tblMain.Controls.Add(this.egbAirDistribution, 1, 8);
            this.tblMain.Controls.Add(this.egbFinancial, 0, 10);
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
            // 
            // egbDescription
            // 
            this.tblMain.SetColumnSpan(this.egbDescription, 2);
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(1050, 156);
            this.egbDescription.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDescription.HelpNavigator"))));
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.TabStop = false;
            this.egbDescription.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Classic;
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tblDescription);
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.colVisualisation, 1, 2);
            this.tblDescription.Controls.Add(this.lblVisualisation, 0, 2);
            this.tblDescription.Controls.Add(this.lblVentilationSystem, 0, 3);
            this.tblDescription.Controls.Add(this.lblVentilationSystemType, 1, 3);
            this.tblDescription.Controls.Add(this.lblVentilationControl, 0, 4);
            this.tblDescription.Controls.Add(this.lblVentilationControlType, 1, 4);
            this.tblDescription.Name = "tblDescription";
            this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // txtName
            // 
            this.tblDescription.SetColumnSpan(this.txtName, 2);
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // txtDescription
            // 
            this.tblDescription.SetColumnSpan(this.txtDescription, 2);
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // colVisualisation
            // 
            this.colVisualisation.Color = System.Drawing.Color.White;
            this.tblDescription.SetColumnSpan(this.colVisualisation, 2);
            this.colVisualisation.DefaultColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.colVisualisation.Name = "colVisualisation";
            this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.lblVisualisation.Name = "lblVisualisation";
            this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
            // 
            // lblVentilationSystem
            // 
            resources.ApplyResources(this.lblVentilationSystem, "lblVentilationSystem");
            this.lblVentilationSystem.Name = "lblVentilationSystem";
            this.helpProvider1.SetShowHelp(this.lblVentilationSystem, ((bool)(resources.GetObject("lblVentilationSystem.ShowHelp"))));
            // 
            // lblVentilationSystemType
            // 
            resources.ApplyResources(this.lblVentilationSystemType, "lblVentilationSystemType");
            this.lblVentilationSystemType.Name = "lblVentilationSystemType";
            this.helpProvider1.SetShowHelp(this.lblVentilationSystemType, ((bool)(resources.GetObject("lblVentilationSystemType.ShowHelp"))));
            // 
            // lblVentilationControl
            // 
            resources.ApplyResources(this.lblVentilationControl, "lblVentilationControl");
            this.lblVentilationControl.Name = "lblVentilationControl";
            this.helpProvider1.SetShowHelp(this.lblVentilationControl, ((bool)(resources.GetObject("lblVentilationControl.ShowHelp"))));
            // 
            // lblVentilationControlType
            // 
            resources.ApplyResources(this.lblVentilationControlType, "lblVentilationControlType");
            this.lblVentilationControlType.Name = "lblVentilationControlType";
            this.helpProvider1.SetShowHelp(this.lblVentilationControlType, ((bool)(resources.GetObject("lblVentilationControlType.ShowHelp"))));
            // 
            // egbSupplyFans
            // 
            this.egbSupplyFans.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            this.egbSupplyFans.ExpandedSize = new System.Drawing.Size(510, 232);
            this.egbSupplyFans.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.egbSupplyFans.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbSupplyFans, resources.GetString("egbSupplyFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbSupplyFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbSupplyFans.HelpNavigator"))));
            resources.ApplyResources(this.egbSupplyFans, "egbSupplyFans");
            this.egbSupplyFans.Name = "egbSupplyFans";
            this.egbSupplyFans.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbSupplyFans, ((bool)(resources.GetObject("egbSupplyFans.ShowHelp"))));
            this.egbSupplyFans.TabStop = false;
            this.egbSupplyFans.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Classic;
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this.tblSupplyFans);
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel6, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel6.ShowHelp"))));
            // 
            // tblSupplyFans
            // 
            resources.ApplyResources(this.tblSupplyFans, "tblSupplyFans");
            this.tblSupplyFans.BackColor = System.Drawing.Color.Transparent;
            this.tblSupplyFans.Controls.Add(this.chkSupplyFans, 0, 0);
            this.tblSupplyFans.Controls.Add(this.lblNaturalSupply, 0, 1);
            this.tblSupplyFans.Controls.Add(this.lblVentilationControlTypeForNaturalSupplySystemA, 1, 2);
            this.tblSupplyFans.Controls.Add(this.cmbVentilationControlTypeForNaturalSupplySystemA, 2, 2);
            this.tblSupplyFans.Controls.Add(this.lblVentilationControlTypeForNaturalSupplySystemC, 1, 3);
            this.tblSupplyFans.Controls.Add(this.cmbVentilationControlTypeForNaturalSupplySystemC, 2, 3);
            this.tblSupplyFans.Controls.Add(this.lblSupplyFans, 0, 4);
            this.tblSupplyFans.Controls.Add(this.lblSupplyNumberOfFans, 1, 5);
            this.tblSupplyFans.Controls.Add(this.uneSupplyNumberOfFans, 2, 5);
            this.tblSupplyFans.Controls.Add(this.lblSupplyNumberOfFansUnit, 3, 5);
            this.tblSupplyFans.Controls.Add(this.lblSupplyPower, 1, 6);
            this.tblSupplyFans.Controls.Add(this.uneSupplyPower, 2, 6);
            this.tblSupplyFans.Controls.Add(this.lblSupplyPowerUnit, 3, 6);
            this.tblSupplyFans.Controls.Add(this.lblSupplyHasDefaultAirTemperatureRise, 1, 7);
            this.tblSupplyFans.Controls.Add(this.cmbSupplyHasDefaultAirTemperatureRise, 2, 7);
            this.tblSupplyFans.Controls.Add(this.uneSupplyAirTemperatureRise, 4, 7);
            this.tblSupplyFans.Controls.Add(this.lblSupplyAirTemperatureRiseUnit, 5, 7);
            this.tblSupplyFans.Name = "tblSupplyFans";
            this.helpProvider1.SetShowHelp(this.tblSupplyFans, ((bool)(resources.GetObject("tblSupplyFans.ShowHelp"))));
            // 
            // chkSupplyFans
            // 
            resources.ApplyResources(this.chkSupplyFans, "chkSupplyFans");
            this.tblSupplyFans.SetColumnSpan(this.chkSupplyFans, 4);
            this.helpProvider1.SetHelpKeyword(this.chkSupplyFans, resources.GetString("chkSupplyFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkSupplyFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSupplyFans.HelpNavigator"))));
            this.chkSupplyFans.Name = "chkSupplyFans";
            this.helpProvider1.SetShowHelp(this.chkSupplyFans, ((bool)(resources.GetObject("chkSupplyFans.ShowHelp"))));
            // 
            // lblNaturalSupply
            // 
            resources.ApplyResources(this.lblNaturalSupply, "lblNaturalSupply");
            this.tblSupplyFans.SetColumnSpan(this.lblNaturalSupply, 5);
            this.lblNaturalSupply.Name = "lblNaturalSupply";
            this.helpProvider1.SetShowHelp(this.lblNaturalSupply, ((bool)(resources.GetObject("lblNaturalSupply.ShowHelp"))));
            // 
            // lblVentilationControlTypeForNaturalSupplySystemA
            // 
            resources.ApplyResources(this.lblVentilationControlTypeForNaturalSupplySystemA, "lblVentilationControlTypeForNaturalSupplySystemA");
            this.lblVentilationControlTypeForNaturalSupplySystemA.Name = "lblVentilationControlTypeForNaturalSupplySystemA";
            this.helpProvider1.SetShowHelp(this.lblVentilationControlTypeForNaturalSupplySystemA, ((bool)(resources.GetObject("lblVentilationControlTypeForNaturalSupplySystemA.ShowHelp"))));
            // 
            // cmbVentilationControlTypeForNaturalSupplySystemA
            // 
            this.tblSupplyFans.SetColumnSpan(this.cmbVentilationControlTypeForNaturalSupplySystemA, 4);
            this.cmbVentilationControlTypeForNaturalSupplySystemA.DropDownListWidth = -1;
            this.cmbVentilationControlTypeForNaturalSupplySystemA.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationControlTypeForNaturalSupplySystemA, resources.GetString("cmbVentilationControlTypeForNaturalSupplySystemA.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationControlTypeForNaturalSupplySystemA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationControlTypeForNaturalSupplySystemA.HelpNavigator"))));
            resources.ApplyResources(this.cmbVentilationControlTypeForNaturalSupplySystemA, "cmbVentilationControlTypeForNaturalSupplySystemA");
            this.cmbVentilationControlTypeForNaturalSupplySystemA.Name = "cmbVentilationControlTypeForNaturalSupplySystemA";
            this.helpProvider1.SetShowHelp(this.cmbVentilationControlTypeForNaturalSupplySystemA, ((bool)(resources.GetObject("cmbVentilationControlTypeForNaturalSupplySystemA.ShowHelp"))));
            // 
            // lblVentilationControlTypeForNaturalSupplySystemC
            // 
            resources.ApplyResources(this.lblVentilationControlTypeForNaturalSupplySystemC, "lblVentilationControlTypeForNaturalSupplySystemC");
            this.lblVentilationControlTypeForNaturalSupplySystemC.Name = "lblVentilationControlTypeForNaturalSupplySystemC";
            this.helpProvider1.SetShowHelp(this.lblVentilationControlTypeForNaturalSupplySystemC, ((bool)(resources.GetObject("lblVentilationControlTypeForNaturalSupplySystemC.ShowHelp"))));
            // 
            // cmbVentilationControlTypeForNaturalSupplySystemC
            // 
            this.tblSupplyFans.SetColumnSpan(this.cmbVentilationControlTypeForNaturalSupplySystemC, 4);
            this.cmbVentilationControlTypeForNaturalSupplySystemC.DropDownListWidth = -1;
            this.cmbVentilationControlTypeForNaturalSupplySystemC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationControlTypeForNaturalSupplySystemC, resources.GetString("cmbVentilationControlTypeForNaturalSupplySystemC.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationControlTypeForNaturalSupplySystemC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationControlTypeForNaturalSupplySystemC.HelpNavigator"))));
            resources.ApplyResources(this.cmbVentilationControlTypeForNaturalSupplySystemC, "cmbVentilationControlTypeForNaturalSupplySystemC");
            this.cmbVentilationControlTypeForNaturalSupplySystemC.Name = "cmbVentilationControlTypeForNaturalSupplySystemC";
            this.helpProvider1.SetShowHelp(this.cmbVentilationControlTypeForNaturalSupplySystemC, ((bool)(resources.GetObject("cmbVentilationControlTypeForNaturalSupplySystemC.ShowHelp"))));
            // 
            // lblSupplyFans
            // 
            resources.ApplyResources(this.lblSupplyFans, "lblSupplyFans");
            this.tblSupplyFans.SetColumnSpan(this.lblSupplyFans, 5);
            this.lblSupplyFans.Name = "lblSupplyFans";
            this.helpProvider1.SetShowHelp(this.lblSupplyFans, ((bool)(resources.GetObject("lblSupplyFans.ShowHelp"))));
            // 
            // lblSupplyNumberOfFans
            // 
            resources.ApplyResources(this.lblSupplyNumberOfFans, "lblSupplyNumberOfFans");
            this.lblSupplyNumberOfFans.Name = "lblSupplyNumberOfFans";
            this.helpProvider1.SetShowHelp(this.lblSupplyNumberOfFans, ((bool)(resources.GetObject("lblSupplyNumberOfFans.ShowHelp"))));
            // 
            // uneSupplyNumberOfFans
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSupplyNumberOfFans, resources.GetString("uneSupplyNumberOfFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSupplyNumberOfFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSupplyNumberOfFans.HelpNavigator"))));
            resources.ApplyResources(this.uneSupplyNumberOfFans, "uneSupplyNumberOfFans");
            this.uneSupplyNumberOfFans.MaskInput = "n";
            this.uneSupplyNumberOfFans.MaxValue = 9;
            this.uneSupplyNumberOfFans.MinValue = 0;
            this.uneSupplyNumberOfFans.Name = "uneSupplyNumberOfFans";
            this.uneSupplyNumberOfFans.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyNumberOfFans, ((bool)(resources.GetObject("uneSupplyNumberOfFans.ShowHelp"))));
            this.uneSupplyNumberOfFans.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSupplyNumberOfFansUnit
            // 
            resources.ApplyResources(this.lblSupplyNumberOfFansUnit, "lblSupplyNumberOfFansUnit");
            this.lblSupplyNumberOfFansUnit.Name = "lblSupplyNumberOfFansUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyNumberOfFansUnit, ((bool)(resources.GetObject("lblSupplyNumberOfFansUnit.ShowHelp"))));
            // 
            // lblSupplyPower
            // 
            resources.ApplyResources(this.lblSupplyPower, "lblSupplyPower");
            this.lblSupplyPower.Name = "lblSupplyPower";
            this.helpProvider1.SetShowHelp(this.lblSupplyPower, ((bool)(resources.GetObject("lblSupplyPower.ShowHelp"))));
            // 
            // uneSupplyPower
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSupplyPower, resources.GetString("uneSupplyPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSupplyPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSupplyPower.HelpNavigator"))));
            resources.ApplyResources(this.uneSupplyPower, "uneSupplyPower");
            this.uneSupplyPower.MaskInput = "nnnnn";
            this.uneSupplyPower.MaxValue = 99999D;
            this.uneSupplyPower.MinValue = 0;
            this.uneSupplyPower.Name = "uneSupplyPower";
            this.uneSupplyPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSupplyPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyPower, ((bool)(resources.GetObject("uneSupplyPower.ShowHelp"))));
            this.uneSupplyPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSupplyPowerUnit
            // 
            resources.ApplyResources(this.lblSupplyPowerUnit, "lblSupplyPowerUnit");
            this.lblSupplyPowerUnit.Name = "lblSupplyPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyPowerUnit, ((bool)(resources.GetObject("lblSupplyPowerUnit.ShowHelp"))));
            // 
            // lblSupplyHasDefaultAirTemperatureRise
            // 
            resources.ApplyResources(this.lblSupplyHasDefaultAirTemperatureRise, "lblSupplyHasDefaultAirTemperatureRise");
            this.lblSupplyHasDefaultAirTemperatureRise.Name = "lblSupplyHasDefaultAirTemperatureRise";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
	}
}
