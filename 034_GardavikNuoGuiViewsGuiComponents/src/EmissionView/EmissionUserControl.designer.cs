#pragma warning disable 1591

namespace Gardavik.NuoGui.Views.GuiComponents.EmissionView
{
    public partial class EmissionUserControl
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EmissionUserControl));
            var valueListItem3 = new Infragistics.Win.ValueListItem();
            var valueListItem4 = new Infragistics.Win.ValueListItem();
            var valueListItem17 = new Infragistics.Win.ValueListItem();
            var valueListItem18 = new Infragistics.Win.ValueListItem();
            var valueListItem7 = new Infragistics.Win.ValueListItem();
            var valueListItem8 = new Infragistics.Win.ValueListItem();
            var valueListItem5 = new Infragistics.Win.ValueListItem();
            var valueListItem6 = new Infragistics.Win.ValueListItem();
            var valueListItem13 = new Infragistics.Win.ValueListItem();
            var valueListItem14 = new Infragistics.Win.ValueListItem();
            var valueListItem1 = new Infragistics.Win.ValueListItem();
            var valueListItem2 = new Infragistics.Win.ValueListItem();
            var valueListItem21 = new Infragistics.Win.ValueListItem();
            var valueListItem22 = new Infragistics.Win.ValueListItem();
            var valueListItem23 = new Infragistics.Win.ValueListItem();
            var valueListItem24 = new Infragistics.Win.ValueListItem();
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance6 = new Infragistics.Win.Appearance();
            var appearance7 = new Infragistics.Win.Appearance();
            this.pnlTimeSchedule = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblEmissionDevices = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lstEmissionDevices = new Gardavik.NuoGui.Views.Library.List.ListUserControl();
            this.egbTypeOfEmission = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblTypeOfEmission = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.uneUserDefinedGenerationEfficiencyCooling = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneUserDefinedGenerationEfficiencyHeating = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblUserDefinedGenerationEfficiencyCoolingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblUserDefinedGenerationEfficiencyHeatingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasUserDefinedGenerationEfficiencyCooling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkHasUserDefinedGenerationEfficiencyHeating = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblShaftPowerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneShaftPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblShaftPower = new Infragistics.Win.Misc.UltraLabel();
            this.cmbIsLowTemperature = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblIsLowTemperature = new Infragistics.Win.Misc.UltraLabel();
            this.cmbAirHeaterType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblAirHeaterType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbThermalActiveDeviceLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblThermalActiveDeviceLocation = new Infragistics.Win.Misc.UltraLabel();
            this.lblDeviceName = new Infragistics.Win.Misc.UltraLabel();
            this.txtDeviceName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDeviceType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDeviceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDeviceHeating = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSubtypeHeating = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbVavControl = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDeviceCooling = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSubtypeCooling = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDeviceHeatingAndCooling = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSubtypeHeatingAndCoolingSeparated = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDeviceHeatingAndCoolingCombined = new Infragistics.Win.Misc.UltraLabel();
            this.lblVavControl = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSubtypeHeatingAndCoolingCombined = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDeviceRadiantPanel = new Infragistics.Win.Misc.UltraLabel();
            this.cmbRadiantHeaterForHighSpacesType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLocationRadiator = new Infragistics.Win.Misc.UltraLabel();
            this.cmbRadiatorLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEnergyCarrierLocal = new Infragistics.Win.Misc.UltraLabel();
            this.cmbEnergyCarrierRadiantHeaterForHighSpaces = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkHasCombustionGasExhaust = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkHasPilotFlame = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblConvectionFractionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasUserDefinedConvectionFraction = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.doubleBufferedTableLayoutPanel2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.uneConvectionFractionDefault = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneConvectionFraction = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.chkRadiatorIsFanDriven = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblBiomassDeviceType = new Infragistics.Win.Misc.UltraLabel();
            this.lblBiomassDevicePosition = new Infragistics.Win.Misc.UltraLabel();
            this.lblBiomassRating = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBiomassDeviceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbBiomassDevicePosition = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbBiomassRating = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbHeatingPower = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel7 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblHeatingPowerAndEfficiency = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.tblEfficiency = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.chkHasUserDefinedEmissionEfficiencyHeating = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneUserDefinedEmissionEfficiencyHeating = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblUserDefinedEmissionEfficiencyHeatingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.tblHeatingPower = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblHeatingPowerInput = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHeatingPowerInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHeatingPowerDay = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatingPowerNight = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeatingPowerDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneHeatingPowerNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbHeatingPowerUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHeatingPowerSpecifications = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHeatingPowerSpecifications = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHeatingSupply = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeatingSupply = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHeatingSupplyUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatingReturn = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeatingReturn = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHeatingReturnUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatingSurrounding = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeatingSurrounding = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHeatingSurroundingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbDistributionNetwork = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel8 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDistributionNetwork = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblDistributionNet2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDistributionNet1 = new Infragistics.Win.Misc.UltraLabel();
            this.lnk2DistributionNet1 = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.lnk2DistributionNet2 = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.egbCoolingPower = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblCoolingPower = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblCoolingPowerInput = new Infragistics.Win.Misc.UltraLabel();
            this.lblCoolingSurroundingUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCoolingReturnUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCoolingSupplyUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneCoolingSurrounding = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneCoolingReturn = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneCoolingSupply = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCoolingSurrounding = new Infragistics.Win.Misc.UltraLabel();
            this.lblCoolingReturn = new Infragistics.Win.Misc.UltraLabel();
            this.lblCoolingPowerSpecifications = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCoolingPowerInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCoolingPowerDay = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCoolingPowerSpecifications = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneCoolingPowerDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbCoolingPowerUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCoolingSupply = new Infragistics.Win.Misc.UltraLabel();
            this.uneCoolingPowerNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCoolingPowerNight = new Infragistics.Win.Misc.UltraLabel();
            this.egbSetpoints = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblSetpoints = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblCarbonDioxideUpper = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointsDay = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointsHeating = new Infragistics.Win.Misc.UltraLabel();
            this.uneSetpointsHeatingDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSetpointsHeatingDayUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneSetpointsHeatingNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSetpointsNight = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointsCooling = new Infragistics.Win.Misc.UltraLabel();
            this.uneSetpointsCoolingDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneSetpointsCoolingNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbSetpointsHeatingInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbSetpointsCoolingInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSetpointsHeatingNightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointsCoolingNightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointsCoolingDayUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneConcentrationDayUpper = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneConcentrationNightUpper = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblConcentrationNightUpperUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblConcentrationDayUpperUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoEmissionDevicesAvailable = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasCooling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.egbSetpointCorrections = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanelExtended1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblSetpointCorrectionsDay = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointCorrectionsHeating = new Infragistics.Win.Misc.UltraLabel();
            this.uneSetpointCorrectionHeatingDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSetpointCorrectionHeatingDayUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneSetpointCorrectionHeatingNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSetpointCorrectionsNight = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointCorrectionsCooling = new Infragistics.Win.Misc.UltraLabel();
            this.uneSetpointCorrectionCoolingDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneSetpointCorrectionCoolingNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblSetpointCorrectionHeatingNightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointCorrectionCoolingNightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSetpointCorrectionCoolingDayUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbEmissionDevices = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblAveragePercentage = new Infragistics.Win.Misc.UltraLabel();
            this.chkIndividualMetering = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkHasLocalControl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblControlOn = new Infragistics.Win.Misc.UltraLabel();
            this.lblOperatingTimesInput = new Infragistics.Win.Misc.UltraLabel();
            this.lnk2OperatingTimesLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.cmbControlOn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbControl = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblVentilationSupply = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblMechanicalSupplyOnAhu = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasDecentralHeatRecovery = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblVentilationSystem = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationSystemValue = new Infragistics.Win.Misc.UltraLabel();
            this.lnk2MechanicalSupplyOnAhu = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
            this.egbVentilationSupply = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel5 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblMain = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlTimeSchedule.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblEmissionDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbTypeOfEmission)).BeginInit();
            this.egbTypeOfEmission.SuspendLayout();
            this.ultraExpandableGroupBoxPanel.SuspendLayout();
            this.tblTypeOfEmission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedGenerationEfficiencyCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedGenerationEfficiencyHeating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedGenerationEfficiencyCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedGenerationEfficiencyHeating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneShaftPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIsLowTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAirHeaterType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbThermalActiveDeviceLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeviceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubtypeHeating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVavControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubtypeCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubtypeHeatingAndCoolingSeparated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubtypeHeatingAndCoolingCombined)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRadiantHeaterForHighSpacesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRadiatorLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyCarrierRadiantHeaterForHighSpaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasCombustionGasExhaust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasPilotFlame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedConvectionFraction)).BeginInit();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectionFractionDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectionFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRadiatorIsFanDriven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassDeviceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassDevicePosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHeatingPower)).BeginInit();
            this.egbHeatingPower.SuspendLayout();
            this.ultraExpandableGroupBoxPanel7.SuspendLayout();
            this.tblHeatingPowerAndEfficiency.SuspendLayout();
            this.tblEfficiency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedEmissionEfficiencyHeating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedEmissionEfficiencyHeating)).BeginInit();
            this.tblHeatingPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatingPowerInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingPowerDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingPowerNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatingPowerUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatingPowerSpecifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingSurrounding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDistributionNetwork)).BeginInit();
            this.egbDistributionNetwork.SuspendLayout();
            this.ultraExpandableGroupBoxPanel8.SuspendLayout();
            this.tblDistributionNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbCoolingPower)).BeginInit();
            this.egbCoolingPower.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblCoolingPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingSurrounding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoolingPowerInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoolingPowerSpecifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingPowerDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoolingPowerUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingPowerNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbSetpoints)).BeginInit();
            this.egbSetpoints.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            this.tblSetpoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointsHeatingDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointsHeatingNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointsCoolingDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointsCoolingNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSetpointsHeatingInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSetpointsCoolingInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConcentrationDayUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConcentrationNightUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbSetpointCorrections)).BeginInit();
            this.egbSetpointCorrections.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            this.tableLayoutPanelExtended1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointCorrectionHeatingDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointCorrectionHeatingNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointCorrectionCoolingDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointCorrectionCoolingNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbEmissionDevices)).BeginInit();
            this.egbEmissionDevices.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIndividualMetering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasLocalControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbControlOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbControl)).BeginInit();
            this.egbControl.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            this.tblVentilationSupply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasDecentralHeatRecovery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbVentilationSupply)).BeginInit();
            this.egbVentilationSupply.SuspendLayout();
            this.ultraExpandableGroupBoxPanel10.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTimeSchedule
            // 
            resources.ApplyResources(this.pnlTimeSchedule, "pnlTimeSchedule");
            this.pnlTimeSchedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.helpProvider1.SetShowHelp(this.pnlTimeSchedule.ClientArea, ((bool)(resources.GetObject("pnlTimeSchedule.ClientArea.ShowHelp"))));
            this.pnlTimeSchedule.Name = "pnlTimeSchedule";
            this.helpProvider1.SetShowHelp(this.pnlTimeSchedule, ((bool)(resources.GetObject("pnlTimeSchedule.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblEmissionDevices);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tblEmissionDevices
            // 
            resources.ApplyResources(this.tblEmissionDevices, "tblEmissionDevices");
            this.tblEmissionDevices.BackColor = System.Drawing.Color.Transparent;
            this.tblEmissionDevices.Controls.Add(this.lstEmissionDevices, 0, 1);
            this.tblEmissionDevices.Controls.Add(this.egbTypeOfEmission, 1, 2);
            this.tblEmissionDevices.Controls.Add(this.egbHeatingPower, 1, 3);
            this.tblEmissionDevices.Controls.Add(this.egbDistributionNetwork, 1, 7);
            this.tblEmissionDevices.Controls.Add(this.egbCoolingPower, 1, 4);
            this.tblEmissionDevices.Controls.Add(this.egbSetpoints, 1, 5);
            this.tblEmissionDevices.Controls.Add(this.lblNoEmissionDevicesAvailable, 1, 1);
            this.tblEmissionDevices.Controls.Add(this.chkHasCooling, 0, 0);
            this.tblEmissionDevices.Controls.Add(this.egbSetpointCorrections, 1, 6);
            this.tblEmissionDevices.Name = "tblEmissionDevices";
            this.helpProvider1.SetShowHelp(this.tblEmissionDevices, ((bool)(resources.GetObject("tblEmissionDevices.ShowHelp"))));
            // 
            // lstEmissionDevices
            // 
            this.lstEmissionDevices.CaptionField = null;
            this.lstEmissionDevices.DataMember = "";
            this.lstEmissionDevices.DataSource = null;
            this.lstEmissionDevices.Editable = false;
            this.helpProvider1.SetHelpKeyword(this.lstEmissionDevices, resources.GetString("lstEmissionDevices.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lstEmissionDevices, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lstEmissionDevices.HelpNavigator"))));
            resources.ApplyResources(this.lstEmissionDevices, "lstEmissionDevices");
            this.lstEmissionDevices.Name = "lstEmissionDevices";
            this.tblEmissionDevices.SetRowSpan(this.lstEmissionDevices, 7);
            this.lstEmissionDevices.SelectedIndex = -1;
            this.lstEmissionDevices.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;
            this.lstEmissionDevices.ShowColumnHeaders = false;
            this.lstEmissionDevices.ShowCopyButton = true;
            this.lstEmissionDevices.ShowDeleteButton = true;
            this.lstEmissionDevices.ShowExchangeButton = true;
            this.lstEmissionDevices.ShowFilter = true;
            this.helpProvider1.SetShowHelp(this.lstEmissionDevices, ((bool)(resources.GetObject("lstEmissionDevices.ShowHelp"))));
            this.lstEmissionDevices.ShowImportButton = true;
            this.lstEmissionDevices.ShowNewButton = true;
            this.lstEmissionDevices.ShowOpenButton = true;
            this.lstEmissionDevices.ShowOpenLibraryButton = true;
            this.lstEmissionDevices.ShowRenameButton = true;
            this.lstEmissionDevices.Value = null;
            this.lstEmissionDevices.ItemCopyRequested += new System.EventHandler<Gardavik.NuoGui.Views.Library.List.ItemCopyEventArgs>(this.LstEmissionDevicesItemCopyRequested);
            this.lstEmissionDevices.NewItemRequested += new System.EventHandler(this.LstEmissionDevicesNewItemRequested);
            // 
            // egbTypeOfEmission
            // 
            this.egbTypeOfEmission.Controls.Add(this.ultraExpandableGroupBoxPanel);
            this.egbTypeOfEmission.ExpandedSize = new System.Drawing.Size(580, 639);
            this.egbTypeOfEmission.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbTypeOfEmission, resources.GetString("egbTypeOfEmission.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbTypeOfEmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbTypeOfEmission.HelpNavigator"))));
            resources.ApplyResources(this.egbTypeOfEmission, "egbTypeOfEmission");
            this.egbTypeOfEmission.Name = "egbTypeOfEmission";
            this.helpProvider1.SetShowHelp(this.egbTypeOfEmission, ((bool)(resources.GetObject("egbTypeOfEmission.ShowHelp"))));
            this.egbTypeOfEmission.TabStop = false;
            this.egbTypeOfEmission.SizeChanged += new System.EventHandler(this.EgbSizeChanged);
            // 
            // ultraExpandableGroupBoxPanel
            // 
            this.ultraExpandableGroupBoxPanel.Controls.Add(this.tblTypeOfEmission);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel, "ultraExpandableGroupBoxPanel");
            this.ultraExpandableGroupBoxPanel.Name = "ultraExpandableGroupBoxPanel";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel.ShowHelp"))));
            // 
            // tblTypeOfEmission
            // 
            resources.ApplyResources(this.tblTypeOfEmission, "tblTypeOfEmission");
            this.tblTypeOfEmission.BackColor = System.Drawing.Color.Transparent;
            this.tblTypeOfEmission.Controls.Add(this.uneUserDefinedGenerationEfficiencyCooling, 2, 20);
            this.tblTypeOfEmission.Controls.Add(this.uneUserDefinedGenerationEfficiencyHeating, 2, 19);
            this.tblTypeOfEmission.Controls.Add(this.lblUserDefinedGenerationEfficiencyCoolingUnit, 3, 20);
            this.tblTypeOfEmission.Controls.Add(this.lblUserDefinedGenerationEfficiencyHeatingUnit, 3, 19);
            this.tblTypeOfEmission.Controls.Add(this.chkHasUserDefinedGenerationEfficiencyCooling, 0, 20);
            this.tblTypeOfEmission.Controls.Add(this.chkHasUserDefinedGenerationEfficiencyHeating, 0, 19);
            this.tblTypeOfEmission.Controls.Add(this.lblShaftPowerUnit, 3, 15);
            this.tblTypeOfEmission.Controls.Add(this.uneShaftPower, 1, 15);
            this.tblTypeOfEmission.Controls.Add(this.lblShaftPower, 0, 15);
            this.tblTypeOfEmission.Controls.Add(this.cmbIsLowTemperature, 1, 14);
            this.tblTypeOfEmission.Controls.Add(this.lblIsLowTemperature, 0, 14);
            this.tblTypeOfEmission.Controls.Add(this.cmbAirHeaterType, 1, 10);
            this.tblTypeOfEmission.Controls.Add(this.lblAirHeaterType, 0, 10);
            this.tblTypeOfEmission.Controls.Add(this.cmbThermalActiveDeviceLocation, 1, 8);
            this.tblTypeOfEmission.Controls.Add(this.lblThermalActiveDeviceLocation, 0, 8);
            this.tblTypeOfEmission.Controls.Add(this.lblDeviceName, 0, 0);
            this.tblTypeOfEmission.Controls.Add(this.txtDeviceName, 1, 0);
            this.tblTypeOfEmission.Controls.Add(this.lblDeviceType, 0, 1);
            this.tblTypeOfEmission.Controls.Add(this.cmbDeviceType, 1, 1);
            this.tblTypeOfEmission.Controls.Add(this.lblDeviceHeating, 0, 2);
            this.tblTypeOfEmission.Controls.Add(this.cmbSubtypeHeating, 1, 2);
            this.tblTypeOfEmission.Controls.Add(this.cmbVavControl, 1, 11);
            this.tblTypeOfEmission.Controls.Add(this.lblDeviceCooling, 0, 3);
            this.tblTypeOfEmission.Controls.Add(this.cmbSubtypeCooling, 1, 3);
            this.tblTypeOfEmission.Controls.Add(this.lblDeviceHeatingAndCooling, 0, 4);
            this.tblTypeOfEmission.Controls.Add(this.cmbSubtypeHeatingAndCoolingSeparated, 1, 4);
            this.tblTypeOfEmission.Controls.Add(this.lblDeviceHeatingAndCoolingCombined, 0, 5);
            this.tblTypeOfEmission.Controls.Add(this.lblVavControl, 0, 11);
            this.tblTypeOfEmission.Controls.Add(this.cmbSubtypeHeatingAndCoolingCombined, 1, 5);
            this.tblTypeOfEmission.Controls.Add(this.lblDeviceRadiantPanel, 0, 6);
            this.tblTypeOfEmission.Controls.Add(this.cmbRadiantHeaterForHighSpacesType, 1, 6);
            this.tblTypeOfEmission.Controls.Add(this.lblLocationRadiator, 0, 7);
            this.tblTypeOfEmission.Controls.Add(this.cmbRadiatorLocation, 1, 7);
            this.tblTypeOfEmission.Controls.Add(this.lblEnergyCarrierLocal, 0, 9);
            this.tblTypeOfEmission.Controls.Add(this.cmbEnergyCarrierRadiantHeaterForHighSpaces, 1, 9);
            this.tblTypeOfEmission.Controls.Add(this.chkHasCombustionGasExhaust, 0, 12);
            this.tblTypeOfEmission.Controls.Add(this.chkHasPilotFlame, 0, 13);
            this.tblTypeOfEmission.Controls.Add(this.lblConvectionFractionUnit, 3, 21);
            this.tblTypeOfEmission.Controls.Add(this.chkHasUserDefinedConvectionFraction, 0, 21);
            this.tblTypeOfEmission.Controls.Add(this.doubleBufferedTableLayoutPanel2, 1, 21);
            this.tblTypeOfEmission.Controls.Add(this.chkRadiatorIsFanDriven, 0, 22);
            this.tblTypeOfEmission.Controls.Add(this.lblBiomassDeviceType, 0, 16);
            this.tblTypeOfEmission.Controls.Add(this.lblBiomassDevicePosition, 0, 17);
            this.tblTypeOfEmission.Controls.Add(this.lblBiomassRating, 0, 18);
            this.tblTypeOfEmission.Controls.Add(this.cmbBiomassDeviceType, 1, 16);
            this.tblTypeOfEmission.Controls.Add(this.cmbBiomassDevicePosition, 1, 17);
            this.tblTypeOfEmission.Controls.Add(this.cmbBiomassRating, 1, 18);
            this.tblTypeOfEmission.Name = "tblTypeOfEmission";
            this.helpProvider1.SetShowHelp(this.tblTypeOfEmission, ((bool)(resources.GetObject("tblTypeOfEmission.ShowHelp"))));
            // 
            // uneUserDefinedGenerationEfficiencyCooling
            // 
            this.helpProvider1.SetHelpKeyword(this.uneUserDefinedGenerationEfficiencyCooling, resources.GetString("uneUserDefinedGenerationEfficiencyCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneUserDefinedGenerationEfficiencyCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedGenerationEfficiencyCooling.HelpNavigator"))));
            resources.ApplyResources(this.uneUserDefinedGenerationEfficiencyCooling, "uneUserDefinedGenerationEfficiencyCooling");
            this.uneUserDefinedGenerationEfficiencyCooling.MaskInput = "n.nn";
            this.uneUserDefinedGenerationEfficiencyCooling.MaxValue = 9.9D;
            this.uneUserDefinedGenerationEfficiencyCooling.MinValue = 0;
            this.uneUserDefinedGenerationEfficiencyCooling.Name = "uneUserDefinedGenerationEfficiencyCooling";
            this.uneUserDefinedGenerationEfficiencyCooling.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneUserDefinedGenerationEfficiencyCooling.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneUserDefinedGenerationEfficiencyCooling, ((bool)(resources.GetObject("uneUserDefinedGenerationEfficiencyCooling.ShowHelp"))));
            // 
            // uneUserDefinedGenerationEfficiencyHeating
            // 
            this.helpProvider1.SetHelpKeyword(this.uneUserDefinedGenerationEfficiencyHeating, resources.GetString("uneUserDefinedGenerationEfficiencyHeating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneUserDefinedGenerationEfficiencyHeating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedGenerationEfficiencyHeating.HelpNavigator"))));
            resources.ApplyResources(this.uneUserDefinedGenerationEfficiencyHeating, "uneUserDefinedGenerationEfficiencyHeating");
            this.uneUserDefinedGenerationEfficiencyHeating.MaskInput = "n.nn";
            this.uneUserDefinedGenerationEfficiencyHeating.MaxValue = 9.9D;
            this.uneUserDefinedGenerationEfficiencyHeating.MinValue = 0;
            this.uneUserDefinedGenerationEfficiencyHeating.Name = "uneUserDefinedGenerationEfficiencyHeating";
            this.uneUserDefinedGenerationEfficiencyHeating.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneUserDefinedGenerationEfficiencyHeating.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneUserDefinedGenerationEfficiencyHeating, ((bool)(resources.GetObject("uneUserDefinedGenerationEfficiencyHeating.ShowHelp"))));
            // 
            // lblUserDefinedGenerationEfficiencyCoolingUnit
            // 
            resources.ApplyResources(this.lblUserDefinedGenerationEfficiencyCoolingUnit, "lblUserDefinedGenerationEfficiencyCoolingUnit");
            this.lblUserDefinedGenerationEfficiencyCoolingUnit.Name = "lblUserDefinedGenerationEfficiencyCoolingUnit";
            this.helpProvider1.SetShowHelp(this.lblUserDefinedGenerationEfficiencyCoolingUnit, ((bool)(resources.GetObject("lblUserDefinedGenerationEfficiencyCoolingUnit.ShowHelp"))));
            // 
            // lblUserDefinedGenerationEfficiencyHeatingUnit
            // 
            resources.ApplyResources(this.lblUserDefinedGenerationEfficiencyHeatingUnit, "lblUserDefinedGenerationEfficiencyHeatingUnit");
            this.lblUserDefinedGenerationEfficiencyHeatingUnit.Name = "lblUserDefinedGenerationEfficiencyHeatingUnit";
            this.helpProvider1.SetShowHelp(this.lblUserDefinedGenerationEfficiencyHeatingUnit, ((bool)(resources.GetObject("lblUserDefinedGenerationEfficiencyHeatingUnit.ShowHelp"))));
            // 
            // chkHasUserDefinedGenerationEfficiencyCooling
            // 
            resources.ApplyResources(this.chkHasUserDefinedGenerationEfficiencyCooling, "chkHasUserDefinedGenerationEfficiencyCooling");
            this.tblTypeOfEmission.SetColumnSpan(this.chkHasUserDefinedGenerationEfficiencyCooling, 2);
            this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedGenerationEfficiencyCooling, resources.GetString("chkHasUserDefinedGenerationEfficiencyCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedGenerationEfficiencyCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedGenerationEfficiencyCooling.HelpNavigator"))));
            this.chkHasUserDefinedGenerationEfficiencyCooling.Name = "chkHasUserDefinedGenerationEfficiencyCooling";
            this.helpProvider1.SetShowHelp(this.chkHasUserDefinedGenerationEfficiencyCooling, ((bool)(resources.GetObject("chkHasUserDefinedGenerationEfficiencyCooling.ShowHelp"))));
            // 
            // chkHasUserDefinedGenerationEfficiencyHeating
            // 
            resources.ApplyResources(this.chkHasUserDefinedGenerationEfficiencyHeating, "chkHasUserDefinedGenerationEfficiencyHeating");
            this.tblTypeOfEmission.SetColumnSpan(this.chkHasUserDefinedGenerationEfficiencyHeating, 2);
            this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedGenerationEfficiencyHeating, resources.GetString("chkHasUserDefinedGenerationEfficiencyHeating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedGenerationEfficiencyHeating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedGenerationEfficiencyHeating.HelpNavigator"))));
            this.chkHasUserDefinedGenerationEfficiencyHeating.Name = "chkHasUserDefinedGenerationEfficiencyHeating";
            this.helpProvider1.SetShowHelp(this.chkHasUserDefinedGenerationEfficiencyHeating, ((bool)(resources.GetObject("chkHasUserDefinedGenerationEfficiencyHeating.ShowHelp"))));
            // 
            // lblShaftPowerUnit
            // 
            resources.ApplyResources(this.lblShaftPowerUnit, "lblShaftPowerUnit");
            this.lblShaftPowerUnit.Name = "lblShaftPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblShaftPowerUnit, ((bool)(resources.GetObject("lblShaftPowerUnit.ShowHelp"))));
            // 
            // uneShaftPower
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.uneShaftPower, 2);
            this.helpProvider1.SetHelpKeyword(this.uneShaftPower, resources.GetString("uneShaftPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneShaftPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneShaftPower.HelpNavigator"))));
            resources.ApplyResources(this.uneShaftPower, "uneShaftPower");
            this.uneShaftPower.MaskInput = "nnn.nnn";
            this.uneShaftPower.MaxValue = 999.999D;
            this.uneShaftPower.MinValue = 0;
            this.uneShaftPower.Name = "uneShaftPower";
            this.uneShaftPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneShaftPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneShaftPower, ((bool)(resources.GetObject("uneShaftPower.ShowHelp"))));
            // 
            // lblShaftPower
            // 
            resources.ApplyResources(this.lblShaftPower, "lblShaftPower");
            this.lblShaftPower.Name = "lblShaftPower";
            this.helpProvider1.SetShowHelp(this.lblShaftPower, ((bool)(resources.GetObject("lblShaftPower.ShowHelp"))));
            // 
            // cmbIsLowTemperature
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbIsLowTemperature, 3);
            this.cmbIsLowTemperature.DropDownListWidth = -1;
            this.cmbIsLowTemperature.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbIsLowTemperature, resources.GetString("cmbIsLowTemperature.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbIsLowTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbIsLowTemperature.HelpNavigator"))));
            valueListItem3.DataValue = true;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = false;
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.cmbIsLowTemperature.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            resources.ApplyResources(this.cmbIsLowTemperature, "cmbIsLowTemperature");
            this.cmbIsLowTemperature.Name = "cmbIsLowTemperature";
            this.helpProvider1.SetShowHelp(this.cmbIsLowTemperature, ((bool)(resources.GetObject("cmbIsLowTemperature.ShowHelp"))));
            // 
            // lblIsLowTemperature
            // 
            resources.ApplyResources(this.lblIsLowTemperature, "lblIsLowTemperature");
            this.lblIsLowTemperature.Name = "lblIsLowTemperature";
            this.helpProvider1.SetShowHelp(this.lblIsLowTemperature, ((bool)(resources.GetObject("lblIsLowTemperature.ShowHelp"))));
            // 
            // cmbAirHeaterType
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbAirHeaterType, 3);
            this.cmbAirHeaterType.DropDownListWidth = -1;
            this.cmbAirHeaterType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbAirHeaterType, resources.GetString("cmbAirHeaterType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbAirHeaterType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAirHeaterType.HelpNavigator"))));
            resources.ApplyResources(this.cmbAirHeaterType, "cmbAirHeaterType");
            this.cmbAirHeaterType.Name = "cmbAirHeaterType";
            this.helpProvider1.SetShowHelp(this.cmbAirHeaterType, ((bool)(resources.GetObject("cmbAirHeaterType.ShowHelp"))));
            // 
            // lblAirHeaterType
            // 
            resources.ApplyResources(this.lblAirHeaterType, "lblAirHeaterType");
            this.lblAirHeaterType.Name = "lblAirHeaterType";
            this.helpProvider1.SetShowHelp(this.lblAirHeaterType, ((bool)(resources.GetObject("lblAirHeaterType.ShowHelp"))));
            // 
            // cmbThermalActiveDeviceLocation
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbThermalActiveDeviceLocation, 3);
            this.cmbThermalActiveDeviceLocation.DropDownListWidth = -1;
            this.cmbThermalActiveDeviceLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbThermalActiveDeviceLocation, resources.GetString("cmbThermalActiveDeviceLocation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbThermalActiveDeviceLocation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbThermalActiveDeviceLocation.HelpNavigator"))));
            resources.ApplyResources(this.cmbThermalActiveDeviceLocation, "cmbThermalActiveDeviceLocation");
            this.cmbThermalActiveDeviceLocation.Name = "cmbThermalActiveDeviceLocation";
            this.helpProvider1.SetShowHelp(this.cmbThermalActiveDeviceLocation, ((bool)(resources.GetObject("cmbThermalActiveDeviceLocation.ShowHelp"))));
            // 
            // lblThermalActiveDeviceLocation
            // 
            resources.ApplyResources(this.lblThermalActiveDeviceLocation, "lblThermalActiveDeviceLocation");
            this.lblThermalActiveDeviceLocation.Name = "lblThermalActiveDeviceLocation";
            this.helpProvider1.SetShowHelp(this.lblThermalActiveDeviceLocation, ((bool)(resources.GetObject("lblThermalActiveDeviceLocation.ShowHelp"))));
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.Name = "lblDeviceName";
            this.helpProvider1.SetShowHelp(this.lblDeviceName, ((bool)(resources.GetObject("lblDeviceName.ShowHelp"))));
            // 
            // txtDeviceName
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.txtDeviceName, 3);
            this.helpProvider1.SetHelpKeyword(this.txtDeviceName, resources.GetString("txtDeviceName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDeviceName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDeviceName.HelpNavigator"))));
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.Name = "txtDeviceName";
            this.helpProvider1.SetShowHelp(this.txtDeviceName, ((bool)(resources.GetObject("txtDeviceName.ShowHelp"))));
            // 
            // lblDeviceType
            // 
            resources.ApplyResources(this.lblDeviceType, "lblDeviceType");
            this.lblDeviceType.Name = "lblDeviceType";
            this.helpProvider1.SetShowHelp(this.lblDeviceType, ((bool)(resources.GetObject("lblDeviceType.ShowHelp"))));
            // 
            // cmbDeviceType
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbDeviceType, 3);
            this.cmbDeviceType.DropDownListWidth = -1;
            this.cmbDeviceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbDeviceType, resources.GetString("cmbDeviceType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbDeviceType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDeviceType.HelpNavigator"))));
            resources.ApplyResources(this.cmbDeviceType, "cmbDeviceType");
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.helpProvider1.SetShowHelp(this.cmbDeviceType, ((bool)(resources.GetObject("cmbDeviceType.ShowHelp"))));
            this.cmbDeviceType.SelectionChangeCommitted += new System.EventHandler(this.CmbEmissionTypeSelectionChangeCommitted);
            // 
            // lblDeviceHeating
            // 
            resources.ApplyResources(this.lblDeviceHeating, "lblDeviceHeating");
            this.lblDeviceHeating.Name = "lblDeviceHeating";
            this.helpProvider1.SetShowHelp(this.lblDeviceHeating, ((bool)(resources.GetObject("lblDeviceHeating.ShowHelp"))));
            // 
            // cmbSubtypeHeating
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbSubtypeHeating, 3);
            this.cmbSubtypeHeating.DropDownListWidth = -1;
            this.cmbSubtypeHeating.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSubtypeHeating, resources.GetString("cmbSubtypeHeating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSubtypeHeating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSubtypeHeating.HelpNavigator"))));
            resources.ApplyResources(this.cmbSubtypeHeating, "cmbSubtypeHeating");
            this.cmbSubtypeHeating.MaxDropDownItems = 20;
            this.cmbSubtypeHeating.Name = "cmbSubtypeHeating";
            this.helpProvider1.SetShowHelp(this.cmbSubtypeHeating, ((bool)(resources.GetObject("cmbSubtypeHeating.ShowHelp"))));
            this.cmbSubtypeHeating.SelectionChangeCommitted += new System.EventHandler(this.CmbEmissionTypeSelectionChangeCommitted);
            // 
            // cmbVavControl
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbVavControl, 3);
            this.cmbVavControl.DropDownListWidth = -1;
            this.cmbVavControl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVavControl, resources.GetString("cmbVavControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbVavControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVavControl.HelpNavigator"))));
            valueListItem17.DataValue = true;
            resources.ApplyResources(valueListItem17, "valueListItem17");
            valueListItem17.ForceApplyResources = "";
            valueListItem18.DataValue = false;
            resources.ApplyResources(valueListItem18, "valueListItem18");
            valueListItem18.ForceApplyResources = "";
            this.cmbVavControl.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18});
            resources.ApplyResources(this.cmbVavControl, "cmbVavControl");
            this.cmbVavControl.Name = "cmbVavControl";
            this.helpProvider1.SetShowHelp(this.cmbVavControl, ((bool)(resources.GetObject("cmbVavControl.ShowHelp"))));
            // 
            // lblDeviceCooling
            // 
            resources.ApplyResources(this.lblDeviceCooling, "lblDeviceCooling");
            this.lblDeviceCooling.Name = "lblDeviceCooling";
            this.helpProvider1.SetShowHelp(this.lblDeviceCooling, ((bool)(resources.GetObject("lblDeviceCooling.ShowHelp"))));
            // 
            // cmbSubtypeCooling
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbSubtypeCooling, 3);
            this.cmbSubtypeCooling.DropDownListWidth = -1;
            this.cmbSubtypeCooling.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSubtypeCooling, resources.GetString("cmbSubtypeCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSubtypeCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSubtypeCooling.HelpNavigator"))));
            resources.ApplyResources(this.cmbSubtypeCooling, "cmbSubtypeCooling");
            this.cmbSubtypeCooling.MaxDropDownItems = 20;
            this.cmbSubtypeCooling.Name = "cmbSubtypeCooling";
            this.helpProvider1.SetShowHelp(this.cmbSubtypeCooling, ((bool)(resources.GetObject("cmbSubtypeCooling.ShowHelp"))));
            this.cmbSubtypeCooling.SelectionChangeCommitted += new System.EventHandler(this.CmbEmissionTypeSelectionChangeCommitted);
            // 
            // lblDeviceHeatingAndCooling
            // 
            resources.ApplyResources(this.lblDeviceHeatingAndCooling, "lblDeviceHeatingAndCooling");
            this.lblDeviceHeatingAndCooling.Name = "lblDeviceHeatingAndCooling";
            this.helpProvider1.SetShowHelp(this.lblDeviceHeatingAndCooling, ((bool)(resources.GetObject("lblDeviceHeatingAndCooling.ShowHelp"))));
            // 
            // cmbSubtypeHeatingAndCoolingSeparated
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbSubtypeHeatingAndCoolingSeparated, 3);
            this.cmbSubtypeHeatingAndCoolingSeparated.DropDownListWidth = -1;
            this.cmbSubtypeHeatingAndCoolingSeparated.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSubtypeHeatingAndCoolingSeparated, resources.GetString("cmbSubtypeHeatingAndCoolingSeparated.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSubtypeHeatingAndCoolingSeparated, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSubtypeHeatingAndCoolingSeparated.HelpNavigator"))));
            resources.ApplyResources(this.cmbSubtypeHeatingAndCoolingSeparated, "cmbSubtypeHeatingAndCoolingSeparated");
            this.cmbSubtypeHeatingAndCoolingSeparated.MaxDropDownItems = 20;
            this.cmbSubtypeHeatingAndCoolingSeparated.Name = "cmbSubtypeHeatingAndCoolingSeparated";
            this.helpProvider1.SetShowHelp(this.cmbSubtypeHeatingAndCoolingSeparated, ((bool)(resources.GetObject("cmbSubtypeHeatingAndCoolingSeparated.ShowHelp"))));
            this.cmbSubtypeHeatingAndCoolingSeparated.SelectionChangeCommitted += new System.EventHandler(this.CmbEmissionTypeSelectionChangeCommitted);
            // 
            // lblDeviceHeatingAndCoolingCombined
            // 
            resources.ApplyResources(this.lblDeviceHeatingAndCoolingCombined, "lblDeviceHeatingAndCoolingCombined");
            this.lblDeviceHeatingAndCoolingCombined.Name = "lblDeviceHeatingAndCoolingCombined";
            this.helpProvider1.SetShowHelp(this.lblDeviceHeatingAndCoolingCombined, ((bool)(resources.GetObject("lblDeviceHeatingAndCoolingCombined.ShowHelp"))));
            // 
            // lblVavControl
            // 
            resources.ApplyResources(this.lblVavControl, "lblVavControl");
            this.lblVavControl.Name = "lblVavControl";
            this.helpProvider1.SetShowHelp(this.lblVavControl, ((bool)(resources.GetObject("lblVavControl.ShowHelp"))));
            // 
            // cmbSubtypeHeatingAndCoolingCombined
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbSubtypeHeatingAndCoolingCombined, 3);
            this.cmbSubtypeHeatingAndCoolingCombined.DropDownListWidth = -1;
            this.cmbSubtypeHeatingAndCoolingCombined.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSubtypeHeatingAndCoolingCombined, resources.GetString("cmbSubtypeHeatingAndCoolingCombined.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSubtypeHeatingAndCoolingCombined, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSubtypeHeatingAndCoolingCombined.HelpNavigator"))));
            resources.ApplyResources(this.cmbSubtypeHeatingAndCoolingCombined, "cmbSubtypeHeatingAndCoolingCombined");
            this.cmbSubtypeHeatingAndCoolingCombined.MaxDropDownItems = 20;
            this.cmbSubtypeHeatingAndCoolingCombined.Name = "cmbSubtypeHeatingAndCoolingCombined";
            this.helpProvider1.SetShowHelp(this.cmbSubtypeHeatingAndCoolingCombined, ((bool)(resources.GetObject("cmbSubtypeHeatingAndCoolingCombined.ShowHelp"))));
            this.cmbSubtypeHeatingAndCoolingCombined.SelectionChangeCommitted += new System.EventHandler(this.CmbEmissionTypeSelectionChangeCommitted);
            // 
            // lblDeviceRadiantPanel
            // 
            resources.ApplyResources(this.lblDeviceRadiantPanel, "lblDeviceRadiantPanel");
            this.lblDeviceRadiantPanel.Name = "lblDeviceRadiantPanel";
            this.helpProvider1.SetShowHelp(this.lblDeviceRadiantPanel, ((bool)(resources.GetObject("lblDeviceRadiantPanel.ShowHelp"))));
            // 
            // cmbRadiantHeaterForHighSpacesType
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbRadiantHeaterForHighSpacesType, 3);
            this.cmbRadiantHeaterForHighSpacesType.DropDownListWidth = -1;
            this.cmbRadiantHeaterForHighSpacesType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRadiantHeaterForHighSpacesType, resources.GetString("cmbRadiantHeaterForHighSpacesType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRadiantHeaterForHighSpacesType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRadiantHeaterForHighSpacesType.HelpNavigator"))));
            resources.ApplyResources(this.cmbRadiantHeaterForHighSpacesType, "cmbRadiantHeaterForHighSpacesType");
            this.cmbRadiantHeaterForHighSpacesType.Name = "cmbRadiantHeaterForHighSpacesType";
            this.helpProvider1.SetShowHelp(this.cmbRadiantHeaterForHighSpacesType, ((bool)(resources.GetObject("cmbRadiantHeaterForHighSpacesType.ShowHelp"))));
            this.cmbRadiantHeaterForHighSpacesType.SelectionChangeCommitted += new System.EventHandler(this.CmbEmissionTypeSelectionChangeCommitted);
            // 
            // lblLocationRadiator
            // 
            resources.ApplyResources(this.lblLocationRadiator, "lblLocationRadiator");
            this.lblLocationRadiator.Name = "lblLocationRadiator";
            this.helpProvider1.SetShowHelp(this.lblLocationRadiator, ((bool)(resources.GetObject("lblLocationRadiator.ShowHelp"))));
            // 
            // cmbRadiatorLocation
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbRadiatorLocation, 3);
            this.cmbRadiatorLocation.DropDownListWidth = -1;
            this.cmbRadiatorLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRadiatorLocation, resources.GetString("cmbRadiatorLocation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRadiatorLocation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRadiatorLocation.HelpNavigator"))));
            resources.ApplyResources(this.cmbRadiatorLocation, "cmbRadiatorLocation");
            this.cmbRadiatorLocation.Name = "cmbRadiatorLocation";
            this.helpProvider1.SetShowHelp(this.cmbRadiatorLocation, ((bool)(resources.GetObject("cmbRadiatorLocation.ShowHelp"))));
            this.cmbRadiatorLocation.SelectionChangeCommitted += new System.EventHandler(this.CmbEmissionTypeSelectionChangeCommitted);
            // 
            // lblEnergyCarrierLocal
            // 
            resources.ApplyResources(this.lblEnergyCarrierLocal, "lblEnergyCarrierLocal");
            this.lblEnergyCarrierLocal.Name = "lblEnergyCarrierLocal";
            this.helpProvider1.SetShowHelp(this.lblEnergyCarrierLocal, ((bool)(resources.GetObject("lblEnergyCarrierLocal.ShowHelp"))));
            // 
            // cmbEnergyCarrierRadiantHeaterForHighSpaces
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbEnergyCarrierRadiantHeaterForHighSpaces, 3);
            this.cmbEnergyCarrierRadiantHeaterForHighSpaces.DropDownListWidth = -1;
            this.cmbEnergyCarrierRadiantHeaterForHighSpaces.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbEnergyCarrierRadiantHeaterForHighSpaces, resources.GetString("cmbEnergyCarrierRadiantHeaterForHighSpaces.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEnergyCarrierRadiantHeaterForHighSpaces, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEnergyCarrierRadiantHeaterForHighSpaces.HelpNavigator"))));
            resources.ApplyResources(this.cmbEnergyCarrierRadiantHeaterForHighSpaces, "cmbEnergyCarrierRadiantHeaterForHighSpaces");
            this.cmbEnergyCarrierRadiantHeaterForHighSpaces.Name = "cmbEnergyCarrierRadiantHeaterForHighSpaces";
            this.helpProvider1.SetShowHelp(this.cmbEnergyCarrierRadiantHeaterForHighSpaces, ((bool)(resources.GetObject("cmbEnergyCarrierRadiantHeaterForHighSpaces.ShowHelp"))));
            // 
            // chkHasCombustionGasExhaust
            // 
            resources.ApplyResources(this.chkHasCombustionGasExhaust, "chkHasCombustionGasExhaust");
            this.tblTypeOfEmission.SetColumnSpan(this.chkHasCombustionGasExhaust, 4);
            this.helpProvider1.SetHelpKeyword(this.chkHasCombustionGasExhaust, resources.GetString("chkHasCombustionGasExhaust.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasCombustionGasExhaust, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasCombustionGasExhaust.HelpNavigator"))));
            this.chkHasCombustionGasExhaust.Name = "chkHasCombustionGasExhaust";
            this.helpProvider1.SetShowHelp(this.chkHasCombustionGasExhaust, ((bool)(resources.GetObject("chkHasCombustionGasExhaust.ShowHelp"))));
            // 
            // chkHasPilotFlame
            // 
            resources.ApplyResources(this.chkHasPilotFlame, "chkHasPilotFlame");
            this.tblTypeOfEmission.SetColumnSpan(this.chkHasPilotFlame, 2);
            this.helpProvider1.SetHelpKeyword(this.chkHasPilotFlame, resources.GetString("chkHasPilotFlame.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasPilotFlame, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasPilotFlame.HelpNavigator"))));
            this.chkHasPilotFlame.Name = "chkHasPilotFlame";
            this.helpProvider1.SetShowHelp(this.chkHasPilotFlame, ((bool)(resources.GetObject("chkHasPilotFlame.ShowHelp"))));
            // 
            // lblConvectionFractionUnit
            // 
            resources.ApplyResources(this.lblConvectionFractionUnit, "lblConvectionFractionUnit");
            this.lblConvectionFractionUnit.Name = "lblConvectionFractionUnit";
            this.helpProvider1.SetShowHelp(this.lblConvectionFractionUnit, ((bool)(resources.GetObject("lblConvectionFractionUnit.ShowHelp"))));
            // 
            // chkHasUserDefinedConvectionFraction
            // 
            resources.ApplyResources(this.chkHasUserDefinedConvectionFraction, "chkHasUserDefinedConvectionFraction");
            this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedConvectionFraction, resources.GetString("chkHasUserDefinedConvectionFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedConvectionFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedConvectionFraction.HelpNavigator"))));
            this.chkHasUserDefinedConvectionFraction.Name = "chkHasUserDefinedConvectionFraction";
            this.helpProvider1.SetShowHelp(this.chkHasUserDefinedConvectionFraction, ((bool)(resources.GetObject("chkHasUserDefinedConvectionFraction.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
            this.tblTypeOfEmission.SetColumnSpan(this.doubleBufferedTableLayoutPanel2, 2);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneConvectionFractionDefault, 1, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneConvectionFraction, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel2, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"))));
            // 
            // uneConvectionFractionDefault
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConvectionFractionDefault, resources.GetString("uneConvectionFractionDefault.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConvectionFractionDefault, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConvectionFractionDefault.HelpNavigator"))));
            resources.ApplyResources(this.uneConvectionFractionDefault, "uneConvectionFractionDefault");
            this.uneConvectionFractionDefault.MaskInput = "n.nn";
            this.uneConvectionFractionDefault.MaxValue = 1;
            this.uneConvectionFractionDefault.MinValue = 0;
            this.uneConvectionFractionDefault.Name = "uneConvectionFractionDefault";
            this.uneConvectionFractionDefault.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneConvectionFractionDefault.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConvectionFractionDefault, ((bool)(resources.GetObject("uneConvectionFractionDefault.ShowHelp"))));
            this.uneConvectionFractionDefault.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneConvectionFraction
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConvectionFraction, resources.GetString("uneConvectionFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConvectionFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConvectionFraction.HelpNavigator"))));
            resources.ApplyResources(this.uneConvectionFraction, "uneConvectionFraction");
            this.uneConvectionFraction.MaskInput = "n.nn";
            this.uneConvectionFraction.MaxValue = 1;
            this.uneConvectionFraction.MinValue = 0;
            this.uneConvectionFraction.Name = "uneConvectionFraction";
            this.uneConvectionFraction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneConvectionFraction.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConvectionFraction, ((bool)(resources.GetObject("uneConvectionFraction.ShowHelp"))));
            this.uneConvectionFraction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // chkRadiatorIsFanDriven
            // 
            resources.ApplyResources(this.chkRadiatorIsFanDriven, "chkRadiatorIsFanDriven");
            this.helpProvider1.SetHelpKeyword(this.chkRadiatorIsFanDriven, resources.GetString("chkRadiatorIsFanDriven.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkRadiatorIsFanDriven, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRadiatorIsFanDriven.HelpNavigator"))));
            this.chkRadiatorIsFanDriven.Name = "chkRadiatorIsFanDriven";
            this.helpProvider1.SetShowHelp(this.chkRadiatorIsFanDriven, ((bool)(resources.GetObject("chkRadiatorIsFanDriven.ShowHelp"))));
            // 
            // lblBiomassDeviceType
            // 
            resources.ApplyResources(this.lblBiomassDeviceType, "lblBiomassDeviceType");
            this.lblBiomassDeviceType.Name = "lblBiomassDeviceType";
            this.helpProvider1.SetShowHelp(this.lblBiomassDeviceType, ((bool)(resources.GetObject("lblBiomassDeviceType.ShowHelp"))));
            // 
            // lblBiomassDevicePosition
            // 
            resources.ApplyResources(this.lblBiomassDevicePosition, "lblBiomassDevicePosition");
            this.lblBiomassDevicePosition.Name = "lblBiomassDevicePosition";
            this.helpProvider1.SetShowHelp(this.lblBiomassDevicePosition, ((bool)(resources.GetObject("lblBiomassDevicePosition.ShowHelp"))));
            // 
            // lblBiomassRating
            // 
            resources.ApplyResources(this.lblBiomassRating, "lblBiomassRating");
            this.lblBiomassRating.Name = "lblBiomassRating";
            this.helpProvider1.SetShowHelp(this.lblBiomassRating, ((bool)(resources.GetObject("lblBiomassRating.ShowHelp"))));
            // 
            // cmbBiomassDeviceType
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbBiomassDeviceType, 3);
            this.cmbBiomassDeviceType.DropDownListWidth = -1;
            this.cmbBiomassDeviceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbBiomassDeviceType, resources.GetString("cmbBiomassDeviceType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBiomassDeviceType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBiomassDeviceType.HelpNavigator"))));
            resources.ApplyResources(this.cmbBiomassDeviceType, "cmbBiomassDeviceType");
            this.cmbBiomassDeviceType.Name = "cmbBiomassDeviceType";
            this.helpProvider1.SetShowHelp(this.cmbBiomassDeviceType, ((bool)(resources.GetObject("cmbBiomassDeviceType.ShowHelp"))));
            // 
            // cmbBiomassDevicePosition
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbBiomassDevicePosition, 3);
            this.cmbBiomassDevicePosition.DropDownListWidth = -1;
            this.cmbBiomassDevicePosition.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbBiomassDevicePosition, resources.GetString("cmbBiomassDevicePosition.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBiomassDevicePosition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBiomassDevicePosition.HelpNavigator"))));
            resources.ApplyResources(this.cmbBiomassDevicePosition, "cmbBiomassDevicePosition");
            this.cmbBiomassDevicePosition.Name = "cmbBiomassDevicePosition";
            this.helpProvider1.SetShowHelp(this.cmbBiomassDevicePosition, ((bool)(resources.GetObject("cmbBiomassDevicePosition.ShowHelp"))));
            // 
            // cmbBiomassRating
            // 
            this.tblTypeOfEmission.SetColumnSpan(this.cmbBiomassRating, 3);
            this.cmbBiomassRating.DropDownListWidth = -1;
            this.cmbBiomassRating.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbBiomassRating, resources.GetString("cmbBiomassRating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBiomassRating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBiomassRating.HelpNavigator"))));
            resources.ApplyResources(this.cmbBiomassRating, "cmbBiomassRating");
            this.cmbBiomassRating.Name = "cmbBiomassRating";
            this.helpProvider1.SetShowHelp(this.cmbBiomassRating, ((bool)(resources.GetObject("cmbBiomassRating.ShowHelp"))));
            // 
            // egbHeatingPower
            // 
            this.egbHeatingPower.Controls.Add(this.ultraExpandableGroupBoxPanel7);
            this.egbHeatingPower.ExpandedSize = new System.Drawing.Size(580, 257);
            this.egbHeatingPower.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbHeatingPower, resources.GetString("egbHeatingPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbHeatingPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbHeatingPower.HelpNavigator"))));
            resources.ApplyResources(this.egbHeatingPower, "egbHeatingPower");
            this.egbHeatingPower.Name = "egbHeatingPower";
            this.helpProvider1.SetShowHelp(this.egbHeatingPower, ((bool)(resources.GetObject("egbHeatingPower.ShowHelp"))));
            this.egbHeatingPower.TabStop = false;
            this.egbHeatingPower.SizeChanged += new System.EventHandler(this.EgbSizeChanged);
            // 
            // ultraExpandableGroupBoxPanel7
            // 
            this.ultraExpandableGroupBoxPanel7.Controls.Add(this.tblHeatingPowerAndEfficiency);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel7, "ultraExpandableGroupBoxPanel7");
            this.ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel7, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel7.ShowHelp"))));
            // 
            // tblHeatingPowerAndEfficiency
            // 
            resources.ApplyResources(this.tblHeatingPowerAndEfficiency, "tblHeatingPowerAndEfficiency");
            this.tblHeatingPowerAndEfficiency.Controls.Add(this.tblEfficiency, 0, 1);
            this.tblHeatingPowerAndEfficiency.Controls.Add(this.tblHeatingPower, 0, 0);
            this.tblHeatingPowerAndEfficiency.Name = "tblHeatingPowerAndEfficiency";
            this.helpProvider1.SetShowHelp(this.tblHeatingPowerAndEfficiency, ((bool)(resources.GetObject("tblHeatingPowerAndEfficiency.ShowHelp"))));
            // 
            // tblEfficiency
            // 
            resources.ApplyResources(this.tblEfficiency, "tblEfficiency");
            this.tblEfficiency.Controls.Add(this.chkHasUserDefinedEmissionEfficiencyHeating, 0, 0);
            this.tblEfficiency.Controls.Add(this.uneUserDefinedEmissionEfficiencyHeating, 1, 0);
            this.tblEfficiency.Controls.Add(this.lblUserDefinedEmissionEfficiencyHeatingUnit, 2, 0);
            this.tblEfficiency.Name = "tblEfficiency";
            this.helpProvider1.SetShowHelp(this.tblEfficiency, ((bool)(resources.GetObject("tblEfficiency.ShowHelp"))));
            // 
            // chkHasUserDefinedEmissionEfficiencyHeating
            // 
            resources.ApplyResources(this.chkHasUserDefinedEmissionEfficiencyHeating, "chkHasUserDefinedEmissionEfficiencyHeating");
            this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedEmissionEfficiencyHeating, resources.GetString("chkHasUserDefinedEmissionEfficiencyHeating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedEmissionEfficiencyHeating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedEmissionEfficiencyHeating.HelpNavigator"))));
            this.chkHasUserDefinedEmissionEfficiencyHeating.Name = "chkHasUserDefinedEmissionEfficiencyHeating";
            this.helpProvider1.SetShowHelp(this.chkHasUserDefinedEmissionEfficiencyHeating, ((bool)(resources.GetObject("chkHasUserDefinedEmissionEfficiencyHeating.ShowHelp"))));
            // 
            // uneUserDefinedEmissionEfficiencyHeating
            // 
            this.helpProvider1.SetHelpKeyword(this.uneUserDefinedEmissionEfficiencyHeating, resources.GetString("uneUserDefinedEmissionEfficiencyHeating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneUserDefinedEmissionEfficiencyHeating, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedEmissionEfficiencyHeating.HelpNavigator"))));
            resources.ApplyResources(this.uneUserDefinedEmissionEfficiencyHeating, "uneUserDefinedEmissionEfficiencyHeating");
            this.uneUserDefinedEmissionEfficiencyHeating.MaskInput = "n.nnn";
            this.uneUserDefinedEmissionEfficiencyHeating.MaxValue = 1D;
            this.uneUserDefinedEmissionEfficiencyHeating.MinValue = 0;
            this.uneUserDefinedEmissionEfficiencyHeating.Name = "uneUserDefinedEmissionEfficiencyHeating";
            this.uneUserDefinedEmissionEfficiencyHeating.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneUserDefinedEmissionEfficiencyHeating.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneUserDefinedEmissionEfficiencyHeating, ((bool)(resources.GetObject("uneUserDefinedEmissionEfficiencyHeating.ShowHelp"))));
            this.uneUserDefinedEmissionEfficiencyHeating.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblUserDefinedEmissionEfficiencyHeatingUnit
            // 
            resources.ApplyResources(this.lblUserDefinedEmissionEfficiencyHeatingUnit, "lblUserDefinedEmissionEfficiencyHeatingUnit");
            this.lblUserDefinedEmissionEfficiencyHeatingUnit.Name = "lblUserDefinedEmissionEfficiencyHeatingUnit";
            this.helpProvider1.SetShowHelp(this.lblUserDefinedEmissionEfficiencyHeatingUnit, ((bool)(resources.GetObject("lblUserDefinedEmissionEfficiencyHeatingUnit.ShowHelp"))));
            // 
            // tblHeatingPower
            // 
            resources.ApplyResources(this.tblHeatingPower, "tblHeatingPower");
            this.tblHeatingPower.BackColor = System.Drawing.Color.Transparent;
            this.tblHeatingPower.Controls.Add(this.lblHeatingPowerInput, 0, 0);
            this.tblHeatingPower.Controls.Add(this.cmbHeatingPowerInput, 2, 0);
            this.tblHeatingPower.Controls.Add(this.lblHeatingPowerDay, 2, 1);
            this.tblHeatingPower.Controls.Add(this.lblHeatingPowerNight, 3, 1);
            this.tblHeatingPower.Controls.Add(this.uneHeatingPowerDay, 2, 2);
            this.tblHeatingPower.Controls.Add(this.uneHeatingPowerNight, 3, 2);
            this.tblHeatingPower.Controls.Add(this.cmbHeatingPowerUnit, 4, 2);
            this.tblHeatingPower.Controls.Add(this.lblHeatingPowerSpecifications, 0, 3);
            this.tblHeatingPower.Controls.Add(this.cmbHeatingPowerSpecifications, 2, 3);
            this.tblHeatingPower.Controls.Add(this.lblHeatingSupply, 1, 4);
            this.tblHeatingPower.Controls.Add(this.uneHeatingSupply, 2, 4);
            this.tblHeatingPower.Controls.Add(this.lblHeatingSupplyUnit, 3, 4);
            this.tblHeatingPower.Controls.Add(this.lblHeatingReturn, 1, 5);
            this.tblHeatingPower.Controls.Add(this.uneHeatingReturn, 2, 5);
            this.tblHeatingPower.Controls.Add(this.lblHeatingReturnUnit, 3, 5);
            this.tblHeatingPower.Controls.Add(this.lblHeatingSurrounding, 1, 6);
            this.tblHeatingPower.Controls.Add(this.uneHeatingSurrounding, 2, 6);
            this.tblHeatingPower.Controls.Add(this.lblHeatingSurroundingUnit, 3, 6);
            this.tblHeatingPower.Name = "tblHeatingPower";
            this.helpProvider1.SetShowHelp(this.tblHeatingPower, ((bool)(resources.GetObject("tblHeatingPower.ShowHelp"))));
            // 
            // lblHeatingPowerInput
            // 
            resources.ApplyResources(this.lblHeatingPowerInput, "lblHeatingPowerInput");
            this.tblHeatingPower.SetColumnSpan(this.lblHeatingPowerInput, 2);
            this.lblHeatingPowerInput.Name = "lblHeatingPowerInput";
            this.helpProvider1.SetShowHelp(this.lblHeatingPowerInput, ((bool)(resources.GetObject("lblHeatingPowerInput.ShowHelp"))));
            // 
            // cmbHeatingPowerInput
            // 
            this.tblHeatingPower.SetColumnSpan(this.cmbHeatingPowerInput, 3);
            this.cmbHeatingPowerInput.DropDownListWidth = -1;
            this.cmbHeatingPowerInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHeatingPowerInput, resources.GetString("cmbHeatingPowerInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatingPowerInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHeatingPowerInput.HelpNavigator"))));
            valueListItem7.DataValue = true;
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = false;
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            this.cmbHeatingPowerInput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            resources.ApplyResources(this.cmbHeatingPowerInput, "cmbHeatingPowerInput");
            this.cmbHeatingPowerInput.Name = "cmbHeatingPowerInput";
            this.helpProvider1.SetShowHelp(this.cmbHeatingPowerInput, ((bool)(resources.GetObject("cmbHeatingPowerInput.ShowHelp"))));
            // 
            // lblHeatingPowerDay
            // 
            resources.ApplyResources(this.lblHeatingPowerDay, "lblHeatingPowerDay");
            this.lblHeatingPowerDay.Name = "lblHeatingPowerDay";
            this.helpProvider1.SetShowHelp(this.lblHeatingPowerDay, ((bool)(resources.GetObject("lblHeatingPowerDay.ShowHelp"))));
            // 
            // lblHeatingPowerNight
            // 
            resources.ApplyResources(this.lblHeatingPowerNight, "lblHeatingPowerNight");
            this.lblHeatingPowerNight.Name = "lblHeatingPowerNight";
            this.helpProvider1.SetShowHelp(this.lblHeatingPowerNight, ((bool)(resources.GetObject("lblHeatingPowerNight.ShowHelp"))));
            // 
            // uneHeatingPowerDay
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeatingPowerDay, resources.GetString("uneHeatingPowerDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeatingPowerDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeatingPowerDay.HelpNavigator"))));
            resources.ApplyResources(this.uneHeatingPowerDay, "uneHeatingPowerDay");
            this.uneHeatingPowerDay.MaskInput = "nnnnnn.n";
            this.uneHeatingPowerDay.MaxValue = 999999.9D;
            this.uneHeatingPowerDay.MinValue = 0;
            this.uneHeatingPowerDay.Name = "uneHeatingPowerDay";
            this.uneHeatingPowerDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatingPowerDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeatingPowerDay, ((bool)(resources.GetObject("uneHeatingPowerDay.ShowHelp"))));
            this.uneHeatingPowerDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneHeatingPowerNight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeatingPowerNight, resources.GetString("uneHeatingPowerNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeatingPowerNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeatingPowerNight.HelpNavigator"))));
            resources.ApplyResources(this.uneHeatingPowerNight, "uneHeatingPowerNight");
            this.uneHeatingPowerNight.MaskInput = "nnnnnn.n";
            this.uneHeatingPowerNight.MaxValue = 999999.9D;
            this.uneHeatingPowerNight.MinValue = 0;
            this.uneHeatingPowerNight.Name = "uneHeatingPowerNight";
            this.uneHeatingPowerNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatingPowerNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeatingPowerNight, ((bool)(resources.GetObject("uneHeatingPowerNight.ShowHelp"))));
            this.uneHeatingPowerNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbHeatingPowerUnit
            // 
            resources.ApplyResources(this.cmbHeatingPowerUnit, "cmbHeatingPowerUnit");
            this.cmbHeatingPowerUnit.DropDownListWidth = -1;
            this.cmbHeatingPowerUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHeatingPowerUnit, resources.GetString("cmbHeatingPowerUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatingPowerUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHeatingPowerUnit.HelpNavigator"))));
            this.cmbHeatingPowerUnit.Name = "cmbHeatingPowerUnit";
            this.helpProvider1.SetShowHelp(this.cmbHeatingPowerUnit, ((bool)(resources.GetObject("cmbHeatingPowerUnit.ShowHelp"))));
            // 
            // lblHeatingPowerSpecifications
            // 
            resources.ApplyResources(this.lblHeatingPowerSpecifications, "lblHeatingPowerSpecifications");
            this.tblHeatingPower.SetColumnSpan(this.lblHeatingPowerSpecifications, 2);
            this.lblHeatingPowerSpecifications.Name = "lblHeatingPowerSpecifications";
            this.helpProvider1.SetShowHelp(this.lblHeatingPowerSpecifications, ((bool)(resources.GetObject("lblHeatingPowerSpecifications.ShowHelp"))));
            // 
            // cmbHeatingPowerSpecifications
            // 
            this.tblHeatingPower.SetColumnSpan(this.cmbHeatingPowerSpecifications, 3);
            this.cmbHeatingPowerSpecifications.DropDownListWidth = -1;
            this.cmbHeatingPowerSpecifications.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHeatingPowerSpecifications, resources.GetString("cmbHeatingPowerSpecifications.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatingPowerSpecifications, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHeatingPowerSpecifications.HelpNavigator"))));
            valueListItem5.DataValue = true;
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem6.DataValue = false;
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            this.cmbHeatingPowerSpecifications.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            resources.ApplyResources(this.cmbHeatingPowerSpecifications, "cmbHeatingPowerSpecifications");
            this.cmbHeatingPowerSpecifications.Name = "cmbHeatingPowerSpecifications";
            this.helpProvider1.SetShowHelp(this.cmbHeatingPowerSpecifications, ((bool)(resources.GetObject("cmbHeatingPowerSpecifications.ShowHelp"))));
            // 
            // lblHeatingSupply
            // 
            resources.ApplyResources(this.lblHeatingSupply, "lblHeatingSupply");
            this.lblHeatingSupply.Name = "lblHeatingSupply";
            this.helpProvider1.SetShowHelp(this.lblHeatingSupply, ((bool)(resources.GetObject("lblHeatingSupply.ShowHelp"))));
            // 
            // uneHeatingSupply
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeatingSupply, resources.GetString("uneHeatingSupply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeatingSupply, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeatingSupply.HelpNavigator"))));
            resources.ApplyResources(this.uneHeatingSupply, "uneHeatingSupply");
            this.uneHeatingSupply.MaskInput = "nn.n";
            this.uneHeatingSupply.MaxValue = 99.9D;
            this.uneHeatingSupply.MinValue = 0;
            this.uneHeatingSupply.Name = "uneHeatingSupply";
            this.uneHeatingSupply.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatingSupply.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeatingSupply, ((bool)(resources.GetObject("uneHeatingSupply.ShowHelp"))));
            this.uneHeatingSupply.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHeatingSupplyUnit
            // 
            resources.ApplyResources(this.lblHeatingSupplyUnit, "lblHeatingSupplyUnit");
            this.tblHeatingPower.SetColumnSpan(this.lblHeatingSupplyUnit, 2);
            this.lblHeatingSupplyUnit.Name = "lblHeatingSupplyUnit";
            this.helpProvider1.SetShowHelp(this.lblHeatingSupplyUnit, ((bool)(resources.GetObject("lblHeatingSupplyUnit.ShowHelp"))));
            // 
            // lblHeatingReturn
            // 
            resources.ApplyResources(this.lblHeatingReturn, "lblHeatingReturn");
            this.lblHeatingReturn.Name = "lblHeatingReturn";
            this.helpProvider1.SetShowHelp(this.lblHeatingReturn, ((bool)(resources.GetObject("lblHeatingReturn.ShowHelp"))));
            // 
            // uneHeatingReturn
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeatingReturn, resources.GetString("uneHeatingReturn.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeatingReturn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeatingReturn.HelpNavigator"))));
            resources.ApplyResources(this.uneHeatingReturn, "uneHeatingReturn");
            this.uneHeatingReturn.MaskInput = "nn.n";
            this.uneHeatingReturn.MaxValue = 99.9D;
            this.uneHeatingReturn.MinValue = 0;
            this.uneHeatingReturn.Name = "uneHeatingReturn";
            this.uneHeatingReturn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatingReturn.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeatingReturn, ((bool)(resources.GetObject("uneHeatingReturn.ShowHelp"))));
            this.uneHeatingReturn.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHeatingReturnUnit
            // 
            resources.ApplyResources(this.lblHeatingReturnUnit, "lblHeatingReturnUnit");
            this.tblHeatingPower.SetColumnSpan(this.lblHeatingReturnUnit, 2);
            this.lblHeatingReturnUnit.Name = "lblHeatingReturnUnit";
            this.helpProvider1.SetShowHelp(this.lblHeatingReturnUnit, ((bool)(resources.GetObject("lblHeatingReturnUnit.ShowHelp"))));
            // 
            // lblHeatingSurrounding
            // 
            resources.ApplyResources(this.lblHeatingSurrounding, "lblHeatingSurrounding");
            this.lblHeatingSurrounding.Name = "lblHeatingSurrounding";
            this.helpProvider1.SetShowHelp(this.lblHeatingSurrounding, ((bool)(resources.GetObject("lblHeatingSurrounding.ShowHelp"))));
            // 
            // uneHeatingSurrounding
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeatingSurrounding, resources.GetString("uneHeatingSurrounding.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeatingSurrounding, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeatingSurrounding.HelpNavigator"))));
            resources.ApplyResources(this.uneHeatingSurrounding, "uneHeatingSurrounding");
            this.uneHeatingSurrounding.MaskInput = "-nn.n";
            this.uneHeatingSurrounding.MaxValue = 99.9D;
            this.uneHeatingSurrounding.MinValue = -99.9D;
            this.uneHeatingSurrounding.Name = "uneHeatingSurrounding";
            this.uneHeatingSurrounding.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatingSurrounding.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeatingSurrounding, ((bool)(resources.GetObject("uneHeatingSurrounding.ShowHelp"))));
            this.uneHeatingSurrounding.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblHeatingSurroundingUnit
            // 
            resources.ApplyResources(this.lblHeatingSurroundingUnit, "lblHeatingSurroundingUnit");
            this.tblHeatingPower.SetColumnSpan(this.lblHeatingSurroundingUnit, 2);
            this.lblHeatingSurroundingUnit.Name = "lblHeatingSurroundingUnit";
            this.helpProvider1.SetShowHelp(this.lblHeatingSurroundingUnit, ((bool)(resources.GetObject("lblHeatingSurroundingUnit.ShowHelp"))));
            // 
            // egbDistributionNetwork
            // 
            this.egbDistributionNetwork.Controls.Add(this.ultraExpandableGroupBoxPanel8);
            this.egbDistributionNetwork.ExpandedSize = new System.Drawing.Size(580, 87);
            this.egbDistributionNetwork.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDistributionNetwork, resources.GetString("egbDistributionNetwork.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDistributionNetwork, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDistributionNetwork.HelpNavigator"))));
            resources.ApplyResources(this.egbDistributionNetwork, "egbDistributionNetwork");
            this.egbDistributionNetwork.Name = "egbDistributionNetwork";
            this.helpProvider1.SetShowHelp(this.egbDistributionNetwork, ((bool)(resources.GetObject("egbDistributionNetwork.ShowHelp"))));
            this.egbDistributionNetwork.TabStop = false;
            this.egbDistributionNetwork.SizeChanged += new System.EventHandler(this.EgbSizeChanged);
            // 
            // ultraExpandableGroupBoxPanel8
            // 
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this.tblDistributionNetwork);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel8, "ultraExpandableGroupBoxPanel8");
            this.ultraExpandableGroupBoxPanel8.Name = "ultraExpandableGroupBoxPanel8";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel8, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel8.ShowHelp"))));
            // 
            // tblDistributionNetwork
            // 
            resources.ApplyResources(this.tblDistributionNetwork, "tblDistributionNetwork");
            this.tblDistributionNetwork.BackColor = System.Drawing.Color.Transparent;
            this.tblDistributionNetwork.Controls.Add(this.lblDistributionNet2, 0, 1);
            this.tblDistributionNetwork.Controls.Add(this.lblDistributionNet1, 0, 0);
            this.tblDistributionNetwork.Controls.Add(this.lnk2DistributionNet1, 1, 0);
            this.tblDistributionNetwork.Controls.Add(this.lnk2DistributionNet2, 1, 1);
            this.tblDistributionNetwork.Name = "tblDistributionNetwork";
            this.helpProvider1.SetShowHelp(this.tblDistributionNetwork, ((bool)(resources.GetObject("tblDistributionNetwork.ShowHelp"))));
            // 
            // lblDistributionNet2
            // 
            resources.ApplyResources(this.lblDistributionNet2, "lblDistributionNet2");
            this.lblDistributionNet2.Name = "lblDistributionNet2";
            this.helpProvider1.SetShowHelp(this.lblDistributionNet2, ((bool)(resources.GetObject("lblDistributionNet2.ShowHelp"))));
            // 
            // lblDistributionNet1
            // 
            resources.ApplyResources(this.lblDistributionNet1, "lblDistributionNet1");
            this.lblDistributionNet1.Name = "lblDistributionNet1";
            this.helpProvider1.SetShowHelp(this.lblDistributionNet1, ((bool)(resources.GetObject("lblDistributionNet1.ShowHelp"))));
            // 
            // lnk2DistributionNet1
            // 
            this.lnk2DistributionNet1.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2DistributionNet1, resources.GetString("lnk2DistributionNet1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2DistributionNet1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DistributionNet1.HelpNavigator"))));
            resources.ApplyResources(this.lnk2DistributionNet1, "lnk2DistributionNet1");
            this.lnk2DistributionNet1.Name = "lnk2DistributionNet1";
            this.helpProvider1.SetShowHelp(this.lnk2DistributionNet1, ((bool)(resources.GetObject("lnk2DistributionNet1.ShowHelp"))));
            // 
            // lnk2DistributionNet2
            // 
            this.lnk2DistributionNet2.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2DistributionNet2, resources.GetString("lnk2DistributionNet2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2DistributionNet2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DistributionNet2.HelpNavigator"))));
            resources.ApplyResources(this.lnk2DistributionNet2, "lnk2DistributionNet2");
            this.lnk2DistributionNet2.Name = "lnk2DistributionNet2";
            this.helpProvider1.SetShowHelp(this.lnk2DistributionNet2, ((bool)(resources.GetObject("lnk2DistributionNet2.ShowHelp"))));
            // 
            // egbCoolingPower
            // 
            this.egbCoolingPower.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.egbCoolingPower.ExpandedSize = new System.Drawing.Size(580, 210);
            this.egbCoolingPower.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbCoolingPower, resources.GetString("egbCoolingPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbCoolingPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbCoolingPower.HelpNavigator"))));
            resources.ApplyResources(this.egbCoolingPower, "egbCoolingPower");
            this.egbCoolingPower.Name = "egbCoolingPower";
            this.helpProvider1.SetShowHelp(this.egbCoolingPower, ((bool)(resources.GetObject("egbCoolingPower.ShowHelp"))));
            this.egbCoolingPower.TabStop = false;
            this.egbCoolingPower.SizeChanged += new System.EventHandler(this.EgbSizeChanged);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblCoolingPower);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // tblCoolingPower
            // 
            resources.ApplyResources(this.tblCoolingPower, "tblCoolingPower");
            this.tblCoolingPower.BackColor = System.Drawing.Color.Transparent;
            this.tblCoolingPower.Controls.Add(this.lblCoolingPowerInput, 0, 0);
            this.tblCoolingPower.Controls.Add(this.lblCoolingSurroundingUnit, 3, 6);
            this.tblCoolingPower.Controls.Add(this.lblCoolingReturnUnit, 3, 5);
            this.tblCoolingPower.Controls.Add(this.lblCoolingSupplyUnit, 3, 4);
            this.tblCoolingPower.Controls.Add(this.uneCoolingSurrounding, 2, 6);
            this.tblCoolingPower.Controls.Add(this.uneCoolingReturn, 2, 5);
            this.tblCoolingPower.Controls.Add(this.uneCoolingSupply, 2, 4);
            this.tblCoolingPower.Controls.Add(this.lblCoolingSurrounding, 1, 6);
            this.tblCoolingPower.Controls.Add(this.lblCoolingReturn, 1, 5);
            this.tblCoolingPower.Controls.Add(this.lblCoolingPowerSpecifications, 0, 3);
            this.tblCoolingPower.Controls.Add(this.cmbCoolingPowerInput, 2, 0);
            this.tblCoolingPower.Controls.Add(this.lblCoolingPowerDay, 2, 1);
            this.tblCoolingPower.Controls.Add(this.cmbCoolingPowerSpecifications, 2, 3);
            this.tblCoolingPower.Controls.Add(this.uneCoolingPowerDay, 2, 2);
            this.tblCoolingPower.Controls.Add(this.cmbCoolingPowerUnit, 4, 2);
            this.tblCoolingPower.Controls.Add(this.lblCoolingSupply, 1, 4);
            this.tblCoolingPower.Controls.Add(this.uneCoolingPowerNight, 3, 2);
            this.tblCoolingPower.Controls.Add(this.lblCoolingPowerNight, 3, 1);
            this.tblCoolingPower.Name = "tblCoolingPower";
            this.helpProvider1.SetShowHelp(this.tblCoolingPower, ((bool)(resources.GetObject("tblCoolingPower.ShowHelp"))));
            // 
            // lblCoolingPowerInput
            // 
            this.tblCoolingPower.SetColumnSpan(this.lblCoolingPowerInput, 2);
            resources.ApplyResources(this.lblCoolingPowerInput, "lblCoolingPowerInput");
            this.lblCoolingPowerInput.Name = "lblCoolingPowerInput";
            this.helpProvider1.SetShowHelp(this.lblCoolingPowerInput, ((bool)(resources.GetObject("lblCoolingPowerInput.ShowHelp"))));
            // 
            // lblCoolingSurroundingUnit
            // 
            resources.ApplyResources(this.lblCoolingSurroundingUnit, "lblCoolingSurroundingUnit");
            this.tblCoolingPower.SetColumnSpan(this.lblCoolingSurroundingUnit, 2);
            this.lblCoolingSurroundingUnit.Name = "lblCoolingSurroundingUnit";
            this.helpProvider1.SetShowHelp(this.lblCoolingSurroundingUnit, ((bool)(resources.GetObject("lblCoolingSurroundingUnit.ShowHelp"))));
            // 
            // lblCoolingReturnUnit
            // 
            resources.ApplyResources(this.lblCoolingReturnUnit, "lblCoolingReturnUnit");
            this.tblCoolingPower.SetColumnSpan(this.lblCoolingReturnUnit, 2);
            this.lblCoolingReturnUnit.Name = "lblCoolingReturnUnit";
            this.helpProvider1.SetShowHelp(this.lblCoolingReturnUnit, ((bool)(resources.GetObject("lblCoolingReturnUnit.ShowHelp"))));
            // 
            // lblCoolingSupplyUnit
            // 
            resources.ApplyResources(this.lblCoolingSupplyUnit, "lblCoolingSupplyUnit");
            this.tblCoolingPower.SetColumnSpan(this.lblCoolingSupplyUnit, 2);
            this.lblCoolingSupplyUnit.Name = "lblCoolingSupplyUnit";
            this.helpProvider1.SetShowHelp(this.lblCoolingSupplyUnit, ((bool)(resources.GetObject("lblCoolingSupplyUnit.ShowHelp"))));
            // 
            // uneCoolingSurrounding
            // 
            this.helpProvider1.SetHelpKeyword(this.uneCoolingSurrounding, resources.GetString("uneCoolingSurrounding.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCoolingSurrounding, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCoolingSurrounding.HelpNavigator"))));
            resources.ApplyResources(this.uneCoolingSurrounding, "uneCoolingSurrounding");
            this.uneCoolingSurrounding.MaskInput = "-nn.n";
            this.uneCoolingSurrounding.MaxValue = 99.9D;
            this.uneCoolingSurrounding.MinValue = -99.9D;
            this.uneCoolingSurrounding.Name = "uneCoolingSurrounding";
            this.uneCoolingSurrounding.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCoolingSurrounding.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCoolingSurrounding, ((bool)(resources.GetObject("uneCoolingSurrounding.ShowHelp"))));
            this.uneCoolingSurrounding.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneCoolingReturn
            // 
            this.helpProvider1.SetHelpKeyword(this.uneCoolingReturn, resources.GetString("uneCoolingReturn.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCoolingReturn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCoolingReturn.HelpNavigator"))));
            resources.ApplyResources(this.uneCoolingReturn, "uneCoolingReturn");
            this.uneCoolingReturn.MaskInput = "nn.n";
            this.uneCoolingReturn.MaxValue = 99.9D;
            this.uneCoolingReturn.MinValue = 0;
            this.uneCoolingReturn.Name = "uneCoolingReturn";
            this.uneCoolingReturn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCoolingReturn.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCoolingReturn, ((bool)(resources.GetObject("uneCoolingReturn.ShowHelp"))));
            this.uneCoolingReturn.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneCoolingSupply
            // 
            this.helpProvider1.SetHelpKeyword(this.uneCoolingSupply, resources.GetString("uneCoolingSupply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCoolingSupply, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCoolingSupply.HelpNavigator"))));
            resources.ApplyResources(this.uneCoolingSupply, "uneCoolingSupply");
            this.uneCoolingSupply.MaskInput = "nn.n";
            this.uneCoolingSupply.MaxValue = 99.9D;
            this.uneCoolingSupply.MinValue = 0;
            this.uneCoolingSupply.Name = "uneCoolingSupply";
            this.uneCoolingSupply.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCoolingSupply.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCoolingSupply, ((bool)(resources.GetObject("uneCoolingSupply.ShowHelp"))));
            this.uneCoolingSupply.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCoolingSurrounding
            // 
            resources.ApplyResources(this.lblCoolingSurrounding, "lblCoolingSurrounding");
            this.lblCoolingSurrounding.Name = "lblCoolingSurrounding";
            this.helpProvider1.SetShowHelp(this.lblCoolingSurrounding, ((bool)(resources.GetObject("lblCoolingSurrounding.ShowHelp"))));
            // 
            // lblCoolingReturn
            // 
            resources.ApplyResources(this.lblCoolingReturn, "lblCoolingReturn");
            this.lblCoolingReturn.Name = "lblCoolingReturn";
            this.helpProvider1.SetShowHelp(this.lblCoolingReturn, ((bool)(resources.GetObject("lblCoolingReturn.ShowHelp"))));
            // 
            // lblCoolingPowerSpecifications
            // 
            resources.ApplyResources(this.lblCoolingPowerSpecifications, "lblCoolingPowerSpecifications");
            this.tblCoolingPower.SetColumnSpan(this.lblCoolingPowerSpecifications, 2);
            this.lblCoolingPowerSpecifications.Name = "lblCoolingPowerSpecifications";
            this.helpProvider1.SetShowHelp(this.lblCoolingPowerSpecifications, ((bool)(resources.GetObject("lblCoolingPowerSpecifications.ShowHelp"))));
            // 
            // cmbCoolingPowerInput
            // 
            this.tblCoolingPower.SetColumnSpan(this.cmbCoolingPowerInput, 3);
            this.cmbCoolingPowerInput.DropDownListWidth = -1;
            this.cmbCoolingPowerInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCoolingPowerInput, resources.GetString("cmbCoolingPowerInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCoolingPowerInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCoolingPowerInput.HelpNavigator"))));
            valueListItem13.DataValue = true;
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.DataValue = false;
            resources.ApplyResources(valueListItem14, "valueListItem14");
            valueListItem14.ForceApplyResources = "";
            this.cmbCoolingPowerInput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            resources.ApplyResources(this.cmbCoolingPowerInput, "cmbCoolingPowerInput");
            this.cmbCoolingPowerInput.Name = "cmbCoolingPowerInput";
            this.helpProvider1.SetShowHelp(this.cmbCoolingPowerInput, ((bool)(resources.GetObject("cmbCoolingPowerInput.ShowHelp"))));
            // 
            // lblCoolingPowerDay
            // 
            resources.ApplyResources(this.lblCoolingPowerDay, "lblCoolingPowerDay");
            this.lblCoolingPowerDay.Name = "lblCoolingPowerDay";
            this.helpProvider1.SetShowHelp(this.lblCoolingPowerDay, ((bool)(resources.GetObject("lblCoolingPowerDay.ShowHelp"))));
            // 
            // cmbCoolingPowerSpecifications
            // 
            this.tblCoolingPower.SetColumnSpan(this.cmbCoolingPowerSpecifications, 3);
            this.cmbCoolingPowerSpecifications.DropDownListWidth = -1;
            this.cmbCoolingPowerSpecifications.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCoolingPowerSpecifications, resources.GetString("cmbCoolingPowerSpecifications.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCoolingPowerSpecifications, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCoolingPowerSpecifications.HelpNavigator"))));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.cmbCoolingPowerSpecifications.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this.cmbCoolingPowerSpecifications, "cmbCoolingPowerSpecifications");
            this.cmbCoolingPowerSpecifications.Name = "cmbCoolingPowerSpecifications";
            this.helpProvider1.SetShowHelp(this.cmbCoolingPowerSpecifications, ((bool)(resources.GetObject("cmbCoolingPowerSpecifications.ShowHelp"))));
            // 
            // uneCoolingPowerDay
            // 
            this.helpProvider1.SetHelpKeyword(this.uneCoolingPowerDay, resources.GetString("uneCoolingPowerDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCoolingPowerDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCoolingPowerDay.HelpNavigator"))));
            resources.ApplyResources(this.uneCoolingPowerDay, "uneCoolingPowerDay");
            this.uneCoolingPowerDay.MaskInput = "nnnnnn.n";
            this.uneCoolingPowerDay.MaxValue = 999999.9D;
            this.uneCoolingPowerDay.MinValue = 0;
            this.uneCoolingPowerDay.Name = "uneCoolingPowerDay";
            this.uneCoolingPowerDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCoolingPowerDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCoolingPowerDay, ((bool)(resources.GetObject("uneCoolingPowerDay.ShowHelp"))));
            this.uneCoolingPowerDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbCoolingPowerUnit
            // 
            resources.ApplyResources(this.cmbCoolingPowerUnit, "cmbCoolingPowerUnit");
            this.cmbCoolingPowerUnit.DropDownListWidth = -1;
            this.cmbCoolingPowerUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCoolingPowerUnit, resources.GetString("cmbCoolingPowerUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCoolingPowerUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCoolingPowerUnit.HelpNavigator"))));
            this.cmbCoolingPowerUnit.Name = "cmbCoolingPowerUnit";
            this.helpProvider1.SetShowHelp(this.cmbCoolingPowerUnit, ((bool)(resources.GetObject("cmbCoolingPowerUnit.ShowHelp"))));
            // 
            // lblCoolingSupply
            // 
            resources.ApplyResources(this.lblCoolingSupply, "lblCoolingSupply");
            this.lblCoolingSupply.Name = "lblCoolingSupply";
            this.helpProvider1.SetShowHelp(this.lblCoolingSupply, ((bool)(resources.GetObject("lblCoolingSupply.ShowHelp"))));
            // 
            // uneCoolingPowerNight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneCoolingPowerNight, resources.GetString("uneCoolingPowerNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCoolingPowerNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCoolingPowerNight.HelpNavigator"))));
            resources.ApplyResources(this.uneCoolingPowerNight, "uneCoolingPowerNight");
            this.uneCoolingPowerNight.MaskInput = "nnnnnn.n";
            this.uneCoolingPowerNight.MaxValue = 999999.9D;
            this.uneCoolingPowerNight.MinValue = 0;
            this.uneCoolingPowerNight.Name = "uneCoolingPowerNight";
            this.uneCoolingPowerNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCoolingPowerNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCoolingPowerNight, ((bool)(resources.GetObject("uneCoolingPowerNight.ShowHelp"))));
            this.uneCoolingPowerNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCoolingPowerNight
            // 
            resources.ApplyResources(this.lblCoolingPowerNight, "lblCoolingPowerNight");
            this.lblCoolingPowerNight.Name = "lblCoolingPowerNight";
            this.helpProvider1.SetShowHelp(this.lblCoolingPowerNight, ((bool)(resources.GetObject("lblCoolingPowerNight.ShowHelp"))));
            // 
            // egbSetpoints
            // 
            this.egbSetpoints.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.egbSetpoints.ExpandedSize = new System.Drawing.Size(580, 137);
            this.egbSetpoints.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbSetpoints, resources.GetString("egbSetpoints.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbSetpoints, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbSetpoints.HelpNavigator"))));
            resources.ApplyResources(this.egbSetpoints, "egbSetpoints");
            this.egbSetpoints.Name = "egbSetpoints";
            this.helpProvider1.SetShowHelp(this.egbSetpoints, ((bool)(resources.GetObject("egbSetpoints.ShowHelp"))));
            this.egbSetpoints.TabStop = false;
            this.egbSetpoints.SizeChanged += new System.EventHandler(this.EgbSizeChanged);
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tblSetpoints);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            // 
            // tblSetpoints
            // 
            resources.ApplyResources(this.tblSetpoints, "tblSetpoints");
            this.tblSetpoints.BackColor = System.Drawing.Color.Transparent;
            this.tblSetpoints.Controls.Add(this.lblCarbonDioxideUpper, 0, 3);
            this.tblSetpoints.Controls.Add(this.lblSetpointsDay, 2, 0);
            this.tblSetpoints.Controls.Add(this.lblSetpointsHeating, 0, 1);
            this.tblSetpoints.Controls.Add(this.uneSetpointsHeatingDay, 2, 1);
            this.tblSetpoints.Controls.Add(this.lblSetpointsHeatingDayUnit, 3, 1);
            this.tblSetpoints.Controls.Add(this.uneSetpointsHeatingNight, 4, 1);
            this.tblSetpoints.Controls.Add(this.lblSetpointsNight, 4, 0);
            this.tblSetpoints.Controls.Add(this.lblSetpointsCooling, 0, 2);
            this.tblSetpoints.Controls.Add(this.uneSetpointsCoolingDay, 2, 2);
            this.tblSetpoints.Controls.Add(this.uneSetpointsCoolingNight, 4, 2);
            this.tblSetpoints.Controls.Add(this.cmbSetpointsHeatingInput, 1, 1);
            this.tblSetpoints.Controls.Add(this.cmbSetpointsCoolingInput, 1, 2);
            this.tblSetpoints.Controls.Add(this.lblSetpointsHeatingNightUnit, 5, 1);
            this.tblSetpoints.Controls.Add(this.lblSetpointsCoolingNightUnit, 5, 2);
            this.tblSetpoints.Controls.Add(this.lblSetpointsCoolingDayUnit, 3, 2);
            this.tblSetpoints.Controls.Add(this.uneConcentrationDayUpper, 2, 3);
            this.tblSetpoints.Controls.Add(this.uneConcentrationNightUpper, 4, 3);
            this.tblSetpoints.Controls.Add(this.lblConcentrationNightUpperUnit, 5, 3);
            this.tblSetpoints.Controls.Add(this.lblConcentrationDayUpperUnit, 3, 3);
            this.tblSetpoints.Name = "tblSetpoints";
            this.helpProvider1.SetShowHelp(this.tblSetpoints, ((bool)(resources.GetObject("tblSetpoints.ShowHelp"))));
            // 
            // lblCarbonDioxideUpper
            // 
            resources.ApplyResources(this.lblCarbonDioxideUpper, "lblCarbonDioxideUpper");
            this.tblSetpoints.SetColumnSpan(this.lblCarbonDioxideUpper, 2);
            this.lblCarbonDioxideUpper.Name = "lblCarbonDioxideUpper";
            this.helpProvider1.SetShowHelp(this.lblCarbonDioxideUpper, ((bool)(resources.GetObject("lblCarbonDioxideUpper.ShowHelp"))));
            // 
            // lblSetpointsDay
            // 
            resources.ApplyResources(this.lblSetpointsDay, "lblSetpointsDay");
            this.lblSetpointsDay.Name = "lblSetpointsDay";
            this.helpProvider1.SetShowHelp(this.lblSetpointsDay, ((bool)(resources.GetObject("lblSetpointsDay.ShowHelp"))));
            // 
            // lblSetpointsHeating
            // 
            resources.ApplyResources(this.lblSetpointsHeating, "lblSetpointsHeating");
            this.lblSetpointsHeating.Name = "lblSetpointsHeating";
            this.helpProvider1.SetShowHelp(this.lblSetpointsHeating, ((bool)(resources.GetObject("lblSetpointsHeating.ShowHelp"))));
            // 
            // uneSetpointsHeatingDay
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSetpointsHeatingDay, resources.GetString("uneSetpointsHeatingDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSetpointsHeatingDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSetpointsHeatingDay.HelpNavigator"))));
            resources.ApplyResources(this.uneSetpointsHeatingDay, "uneSetpointsHeatingDay");
            this.uneSetpointsHeatingDay.MaskInput = "-nn.n";
            this.uneSetpointsHeatingDay.MaxValue = 99.9D;
            this.uneSetpointsHeatingDay.MinValue = -99.9D;
            this.uneSetpointsHeatingDay.Name = "uneSetpointsHeatingDay";
            this.uneSetpointsHeatingDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSetpointsHeatingDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSetpointsHeatingDay, ((bool)(resources.GetObject("uneSetpointsHeatingDay.ShowHelp"))));
            this.uneSetpointsHeatingDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSetpointsHeatingDayUnit
            // 
            resources.ApplyResources(this.lblSetpointsHeatingDayUnit, "lblSetpointsHeatingDayUnit");
            this.lblSetpointsHeatingDayUnit.Name = "lblSetpointsHeatingDayUnit";
            this.helpProvider1.SetShowHelp(this.lblSetpointsHeatingDayUnit, ((bool)(resources.GetObject("lblSetpointsHeatingDayUnit.ShowHelp"))));
            // 
            // uneSetpointsHeatingNight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSetpointsHeatingNight, resources.GetString("uneSetpointsHeatingNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSetpointsHeatingNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSetpointsHeatingNight.HelpNavigator"))));
            resources.ApplyResources(this.uneSetpointsHeatingNight, "uneSetpointsHeatingNight");
            this.uneSetpointsHeatingNight.MaskInput = "-nn.n";
            this.uneSetpointsHeatingNight.MaxValue = 99.9D;
            this.uneSetpointsHeatingNight.MinValue = -99.9D;
            this.uneSetpointsHeatingNight.Name = "uneSetpointsHeatingNight";
            this.uneSetpointsHeatingNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSetpointsHeatingNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSetpointsHeatingNight, ((bool)(resources.GetObject("uneSetpointsHeatingNight.ShowHelp"))));
            this.uneSetpointsHeatingNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSetpointsNight
            // 
            resources.ApplyResources(this.lblSetpointsNight, "lblSetpointsNight");
            this.lblSetpointsNight.Name = "lblSetpointsNight";
            this.helpProvider1.SetShowHelp(this.lblSetpointsNight, ((bool)(resources.GetObject("lblSetpointsNight.ShowHelp"))));
            // 
            // lblSetpointsCooling
            // 
            resources.ApplyResources(this.lblSetpointsCooling, "lblSetpointsCooling");
            this.lblSetpointsCooling.Name = "lblSetpointsCooling";
            this.helpProvider1.SetShowHelp(this.lblSetpointsCooling, ((bool)(resources.GetObject("lblSetpointsCooling.ShowHelp"))));
            // 
            // uneSetpointsCoolingDay
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSetpointsCoolingDay, resources.GetString("uneSetpointsCoolingDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSetpointsCoolingDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSetpointsCoolingDay.HelpNavigator"))));
            resources.ApplyResources(this.uneSetpointsCoolingDay, "uneSetpointsCoolingDay");
            this.uneSetpointsCoolingDay.MaskInput = "-nn.n";
            this.uneSetpointsCoolingDay.MaxValue = 99.9D;
            this.uneSetpointsCoolingDay.MinValue = -99.9D;
            this.uneSetpointsCoolingDay.Name = "uneSetpointsCoolingDay";
            this.uneSetpointsCoolingDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSetpointsCoolingDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSetpointsCoolingDay, ((bool)(resources.GetObject("uneSetpointsCoolingDay.ShowHelp"))));
            this.uneSetpointsCoolingDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneSetpointsCoolingNight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSetpointsCoolingNight, resources.GetString("uneSetpointsCoolingNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSetpointsCoolingNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSetpointsCoolingNight.HelpNavigator"))));
            resources.ApplyResources(this.uneSetpointsCoolingNight, "uneSetpointsCoolingNight");
            this.uneSetpointsCoolingNight.MaskInput = "-nn.n";
            this.uneSetpointsCoolingNight.MaxValue = 99.9D;
            this.uneSetpointsCoolingNight.MinValue = -99.9D;
            this.uneSetpointsCoolingNight.Name = "uneSetpointsCoolingNight";
            this.uneSetpointsCoolingNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSetpointsCoolingNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSetpointsCoolingNight, ((bool)(resources.GetObject("uneSetpointsCoolingNight.ShowHelp"))));
            this.uneSetpointsCoolingNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbSetpointsHeatingInput
            // 
            this.cmbSetpointsHeatingInput.DropDownListWidth = -1;
            this.cmbSetpointsHeatingInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSetpointsHeatingInput, resources.GetString("cmbSetpointsHeatingInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSetpointsHeatingInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSetpointsHeatingInput.HelpNavigator"))));
            valueListItem21.DataValue = true;
            resources.ApplyResources(valueListItem21, "valueListItem21");
            valueListItem21.ForceApplyResources = "";
            valueListItem22.DataValue = false;
            resources.ApplyResources(valueListItem22, "valueListItem22");
            valueListItem22.ForceApplyResources = "";
            this.cmbSetpointsHeatingInput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22});
            resources.ApplyResources(this.cmbSetpointsHeatingInput, "cmbSetpointsHeatingInput");
            this.cmbSetpointsHeatingInput.Name = "cmbSetpointsHeatingInput";
            this.helpProvider1.SetShowHelp(this.cmbSetpointsHeatingInput, ((bool)(resources.GetObject("cmbSetpointsHeatingInput.ShowHelp"))));
            // 
            // cmbSetpointsCoolingInput
            // 
            this.cmbSetpointsCoolingInput.DropDownListWidth = -1;
            this.cmbSetpointsCoolingInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSetpointsCoolingInput, resources.GetString("cmbSetpointsCoolingInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSetpointsCoolingInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSetpointsCoolingInput.HelpNavigator"))));
            valueListItem23.DataValue = true;
            resources.ApplyResources(valueListItem23, "valueListItem23");
            valueListItem23.ForceApplyResources = "";
            valueListItem24.DataValue = false;
            resources.ApplyResources(valueListItem24, "valueListItem24");
            valueListItem24.ForceApplyResources = "";
            this.cmbSetpointsCoolingInput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24});
            resources.ApplyResources(this.cmbSetpointsCoolingInput, "cmbSetpointsCoolingInput");
            this.cmbSetpointsCoolingInput.Name = "cmbSetpointsCoolingInput";
            this.helpProvider1.SetShowHelp(this.cmbSetpointsCoolingInput, ((bool)(resources.GetObject("cmbSetpointsCoolingInput.ShowHelp"))));
            // 
            // lblSetpointsHeatingNightUnit
            // 
            resources.ApplyResources(this.lblSetpointsHeatingNightUnit, "lblSetpointsHeatingNightUnit");
            this.lblSetpointsHeatingNightUnit.Name = "lblSetpointsHeatingNightUnit";
            this.helpProvider1.SetShowHelp(this.lblSetpointsHeatingNightUnit, ((bool)(resources.GetObject("lblSetpointsHeatingNightUnit.ShowHelp"))));
            // 
            // lblSetpointsCoolingNightUnit
            // 
            resources.ApplyResources(this.lblSetpointsCoolingNightUnit, "lblSetpointsCoolingNightUnit");
            this.lblSetpointsCoolingNightUnit.Name = "lblSetpointsCoolingNightUnit";
            this.helpProvider1.SetShowHelp(this.lblSetpointsCoolingNightUnit, ((bool)(resources.GetObject("lblSetpointsCoolingNightUnit.ShowHelp"))));
            // 
            // lblSetpointsCoolingDayUnit
            // 
            resources.ApplyResources(this.lblSetpointsCoolingDayUnit, "lblSetpointsCoolingDayUnit");
            this.lblSetpointsCoolingDayUnit.Name = "lblSetpointsCoolingDayUnit";
            this.helpProvider1.SetShowHelp(this.lblSetpointsCoolingDayUnit, ((bool)(resources.GetObject("lblSetpointsCoolingDayUnit.ShowHelp"))));
            // 
            // uneConcentrationDayUpper
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConcentrationDayUpper, resources.GetString("uneConcentrationDayUpper.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConcentrationDayUpper, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConcentrationDayUpper.HelpNavigator"))));
            resources.ApplyResources(this.uneConcentrationDayUpper, "uneConcentrationDayUpper");
            this.uneConcentrationDayUpper.MaskInput = "nnnn";
            this.uneConcentrationDayUpper.MaxValue = 9999D;
            this.uneConcentrationDayUpper.MinValue = 0D;
            this.uneConcentrationDayUpper.Name = "uneConcentrationDayUpper";
            this.uneConcentrationDayUpper.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConcentrationDayUpper, ((bool)(resources.GetObject("uneConcentrationDayUpper.ShowHelp"))));
            this.uneConcentrationDayUpper.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneConcentrationNightUpper
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConcentrationNightUpper, resources.GetString("uneConcentrationNightUpper.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConcentrationNightUpper, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConcentrationNightUpper.HelpNavigator"))));
            resources.ApplyResources(this.uneConcentrationNightUpper, "uneConcentrationNightUpper");
            this.uneConcentrationNightUpper.MaskInput = "nnnn";
            this.uneConcentrationNightUpper.MaxValue = 9999D;
            this.uneConcentrationNightUpper.MinValue = 0D;
            this.uneConcentrationNightUpper.Name = "uneConcentrationNightUpper";
            this.uneConcentrationNightUpper.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConcentrationNightUpper, ((bool)(resources.GetObject("uneConcentrationNightUpper.ShowHelp"))));
            this.uneConcentrationNightUpper.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblConcentrationNightUpperUnit
            // 
            resources.ApplyResources(this.lblConcentrationNightUpperUnit, "lblConcentrationNightUpperUnit");
            this.lblConcentrationNightUpperUnit.Name = "lblConcentrationNightUpperUnit";
            this.helpProvider1.SetShowHelp(this.lblConcentrationNightUpperUnit, ((bool)(resources.GetObject("lblConcentrationNightUpperUnit.ShowHelp"))));
            // 
            // lblConcentrationDayUpperUnit
            // 
            resources.ApplyResources(this.lblConcentrationDayUpperUnit, "lblConcentrationDayUpperUnit");
            this.lblConcentrationDayUpperUnit.Name = "lblConcentrationDayUpperUnit";
            this.helpProvider1.SetShowHelp(this.lblConcentrationDayUpperUnit, ((bool)(resources.GetObject("lblConcentrationDayUpperUnit.ShowHelp"))));
            // 
            // lblNoEmissionDevicesAvailable
            // 
            resources.ApplyResources(this.lblNoEmissionDevicesAvailable, "lblNoEmissionDevicesAvailable");
            this.lblNoEmissionDevicesAvailable.Name = "lblNoEmissionDevicesAvailable";
            this.helpProvider1.SetShowHelp(this.lblNoEmissionDevicesAvailable, ((bool)(resources.GetObject("lblNoEmissionDevicesAvailable.ShowHelp"))));
            // 
            // chkHasCooling
            // 
            resources.ApplyResources(this.chkHasCooling, "chkHasCooling");
            this.tblEmissionDevices.SetColumnSpan(this.chkHasCooling, 2);
            this.helpProvider1.SetHelpKeyword(this.chkHasCooling, resources.GetString("chkHasCooling.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasCooling.HelpNavigator"))));
            this.chkHasCooling.Name = "chkHasCooling";
            this.helpProvider1.SetShowHelp(this.chkHasCooling, ((bool)(resources.GetObject("chkHasCooling.ShowHelp"))));
            // 
            // egbSetpointCorrections
            // 
            this.egbSetpointCorrections.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            this.egbSetpointCorrections.ExpandedSize = new System.Drawing.Size(580, 110);
            this.egbSetpointCorrections.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbSetpointCorrections, resources.GetString("egbSetpointCorrections.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbSetpointCorrections, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbSetpointCorrections.HelpNavigator"))));
            resources.ApplyResources(this.egbSetpointCorrections, "egbSetpointCorrections");
            this.egbSetpointCorrections.Name = "egbSetpointCorrections";
            this.helpProvider1.SetShowHelp(this.egbSetpointCorrections, ((bool)(resources.GetObject("egbSetpointCorrections.ShowHelp"))));
            this.egbSetpointCorrections.TabStop = false;
            this.egbSetpointCorrections.SizeChanged += new System.EventHandler(this.EgbSizeChanged);
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this.tableLayoutPanelExtended1);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel6, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel6.ShowHelp"))));
            // 
            // tableLayoutPanelExtended1
            // 
            resources.ApplyResources(this.tableLayoutPanelExtended1, "tableLayoutPanelExtended1");
            this.tableLayoutPanelExtended1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelExtended1.Controls.Add(this.lblSetpointCorrectionsDay, 1, 0);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblSetpointCorrectionsHeating, 0, 1);
            this.tableLayoutPanelExtended1.Controls.Add(this.uneSetpointCorrectionHeatingDay, 1, 1);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblSetpointCorrectionHeatingDayUnit, 2, 1);
            this.tableLayoutPanelExtended1.Controls.Add(this.uneSetpointCorrectionHeatingNight, 3, 1);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblSetpointCorrectionsNight, 3, 0);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblSetpointCorrectionsCooling, 0, 2);
            this.tableLayoutPanelExtended1.Controls.Add(this.uneSetpointCorrectionCoolingDay, 1, 2);
            this.tableLayoutPanelExtended1.Controls.Add(this.uneSetpointCorrectionCoolingNight, 3, 2);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblSetpointCorrectionHeatingNightUnit, 4, 1);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblSetpointCorrectionCoolingNightUnit, 4, 2);
            this.tableLayoutPanelExtended1.Controls.Add(this.lblSetpointCorrectionCoolingDayUnit, 2, 2);
            this.tableLayoutPanelExtended1.Name = "tableLayoutPanelExtended1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelExtended1, ((bool)(resources.GetObject("tableLayoutPanelExtended1.ShowHelp"))));
            // 
            // lblSetpointCorrectionsDay
            // 
            resources.ApplyResources(this.lblSetpointCorrectionsDay, "lblSetpointCorrectionsDay");
            this.lblSetpointCorrectionsDay.Name = "lblSetpointCorrectionsDay";
            this.helpProvider1.SetShowHelp(this.lblSetpointCorrectionsDay, ((bool)(resources.GetObject("lblSetpointCorrectionsDay.ShowHelp"))));
            // 
            // lblSetpointCorrectionsHeating
            // 
            resources.ApplyResources(this.lblSetpointCorrectionsHeating, "lblSetpointCorrectionsHeating");
            this.lblSetpointCorrectionsHeating.Name = "lblSetpointCorrectionsHeating";
            this.helpProvider1.SetShowHelp(this.lblSetpointCorrectionsHeating, ((bool)(resources.GetObject("lblSetpointCorrectionsHeating.ShowHelp"))));
            // 
            // uneSetpointCorrectionHeatingDay
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSetpointCorrectionHeatingDay, resources.GetString("uneSetpointCorrectionHeatingDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSetpointCorrectionHeatingDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSetpointCorrectionHeatingDay.HelpNavigator"))));
            resources.ApplyResources(this.uneSetpointCorrectionHeatingDay, "uneSetpointCorrectionHeatingDay");
            this.uneSetpointCorrectionHeatingDay.MaskInput = "-n.n";
            this.uneSetpointCorrectionHeatingDay.MaxValue = 9.9D;
            this.uneSetpointCorrectionHeatingDay.MinValue = -9.9D;
            this.uneSetpointCorrectionHeatingDay.Name = "uneSetpointCorrectionHeatingDay";
            this.uneSetpointCorrectionHeatingDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSetpointCorrectionHeatingDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSetpointCorrectionHeatingDay, ((bool)(resources.GetObject("uneSetpointCorrectionHeatingDay.ShowHelp"))));
            this.uneSetpointCorrectionHeatingDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSetpointCorrectionHeatingDayUnit
            // 
            resources.ApplyResources(this.lblSetpointCorrectionHeatingDayUnit, "lblSetpointCorrectionHeatingDayUnit");
            this.lblSetpointCorrectionHeatingDayUnit.Name = "lblSetpointCorrectionHeatingDayUnit";
            this.helpProvider1.SetShowHelp(this.lblSetpointCorrectionHeatingDayUnit, ((bool)(resources.GetObject("lblSetpointCorrectionHeatingDayUnit.ShowHelp"))));
            // 
            // uneSetpointCorrectionHeatingNight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSetpointCorrectionHeatingNight, resources.GetString("uneSetpointCorrectionHeatingNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSetpointCorrectionHeatingNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSetpointCorrectionHeatingNight.HelpNavigator"))));
            resources.ApplyResources(this.uneSetpointCorrectionHeatingNight, "uneSetpointCorrectionHeatingNight");
            this.uneSetpointCorrectionHeatingNight.MaskInput = "-n.n";
            this.uneSetpointCorrectionHeatingNight.MaxValue = 9.9D;
            this.uneSetpointCorrectionHeatingNight.MinValue = -9.9D;
            this.uneSetpointCorrectionHeatingNight.Name = "uneSetpointCorrectionHeatingNight";
            this.uneSetpointCorrectionHeatingNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSetpointCorrectionHeatingNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSetpointCorrectionHeatingNight, ((bool)(resources.GetObject("uneSetpointCorrectionHeatingNight.ShowHelp"))));
            this.uneSetpointCorrectionHeatingNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSetpointCorrectionsNight
            // 
            resources.ApplyResources(this.lblSetpointCorrectionsNight, "lblSetpointCorrectionsNight");
            this.lblSetpointCorrectionsNight.Name = "lblSetpointCorrectionsNight";
            this.helpProvider1.SetShowHelp(this.lblSetpointCorrectionsNight, ((bool)(resources.GetObject("lblSetpointCorrectionsNight.ShowHelp"))));
            // 
            // lblSetpointCorrectionsCooling
            // 
            resources.ApplyResources(this.lblSetpointCorrectionsCooling, "lblSetpointCorrectionsCooling");
            this.lblSetpointCorrectionsCooling.Name = "lblSetpointCorrectionsCooling";
            this.helpProvider1.SetShowHelp(this.lblSetpointCorrectionsCooling, ((bool)(resources.GetObject("lblSetpointCorrectionsCooling.ShowHelp"))));
            // 
            // uneSetpointCorrectionCoolingDay
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSetpointCorrectionCoolingDay, resources.GetString("uneSetpointCorrectionCoolingDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSetpointCorrectionCoolingDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSetpointCorrectionCoolingDay.HelpNavigator"))));
            resources.ApplyResources(this.uneSetpointCorrectionCoolingDay, "uneSetpointCorrectionCoolingDay");
            this.uneSetpointCorrectionCoolingDay.MaskInput = "-n.n";
            this.uneSetpointCorrectionCoolingDay.MaxValue = 9.9D;
            this.uneSetpointCorrectionCoolingDay.MinValue = -9.9D;
            this.uneSetpointCorrectionCoolingDay.Name = "uneSetpointCorrectionCoolingDay";
            this.uneSetpointCorrectionCoolingDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSetpointCorrectionCoolingDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSetpointCorrectionCoolingDay, ((bool)(resources.GetObject("uneSetpointCorrectionCoolingDay.ShowHelp"))));
            this.uneSetpointCorrectionCoolingDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneSetpointCorrectionCoolingNight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSetpointCorrectionCoolingNight, resources.GetString("uneSetpointCorrectionCoolingNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSetpointCorrectionCoolingNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSetpointCorrectionCoolingNight.HelpNavigator"))));
            resources.ApplyResources(this.uneSetpointCorrectionCoolingNight, "uneSetpointCorrectionCoolingNight");
            this.uneSetpointCorrectionCoolingNight.MaskInput = "-n.n";
            this.uneSetpointCorrectionCoolingNight.MaxValue = 9.9D;
            this.uneSetpointCorrectionCoolingNight.MinValue = -9.9D;
            this.uneSetpointCorrectionCoolingNight.Name = "uneSetpointCorrectionCoolingNight";
            this.uneSetpointCorrectionCoolingNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSetpointCorrectionCoolingNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSetpointCorrectionCoolingNight, ((bool)(resources.GetObject("uneSetpointCorrectionCoolingNight.ShowHelp"))));
            this.uneSetpointCorrectionCoolingNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSetpointCorrectionHeatingNightUnit
            // 
            resources.ApplyResources(this.lblSetpointCorrectionHeatingNightUnit, "lblSetpointCorrectionHeatingNightUnit");
            this.lblSetpointCorrectionHeatingNightUnit.Name = "lblSetpointCorrectionHeatingNightUnit";
            this.helpProvider1.SetShowHelp(this.lblSetpointCorrectionHeatingNightUnit, ((bool)(resources.GetObject("lblSetpointCorrectionHeatingNightUnit.ShowHelp"))));
            // 
            // lblSetpointCorrectionCoolingNightUnit
            // 
            resources.ApplyResources(this.lblSetpointCorrectionCoolingNightUnit, "lblSetpointCorrectionCoolingNightUnit");
            this.lblSetpointCorrectionCoolingNightUnit.Name = "lblSetpointCorrectionCoolingNightUnit";
            this.helpProvider1.SetShowHelp(this.lblSetpointCorrectionCoolingNightUnit, ((bool)(resources.GetObject("lblSetpointCorrectionCoolingNightUnit.ShowHelp"))));
            // 
            // lblSetpointCorrectionCoolingDayUnit
            // 
            resources.ApplyResources(this.lblSetpointCorrectionCoolingDayUnit, "lblSetpointCorrectionCoolingDayUnit");
            this.lblSetpointCorrectionCoolingDayUnit.Name = "lblSetpointCorrectionCoolingDayUnit";
            this.helpProvider1.SetShowHelp(this.lblSetpointCorrectionCoolingDayUnit, ((bool)(resources.GetObject("lblSetpointCorrectionCoolingDayUnit.ShowHelp"))));
            // 
            // egbEmissionDevices
            // 
            this.egbEmissionDevices.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbEmissionDevices.ExpandedSize = new System.Drawing.Size(775, 1563);
            this.egbEmissionDevices.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbEmissionDevices, resources.GetString("egbEmissionDevices.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbEmissionDevices, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbEmissionDevices.HelpNavigator"))));
            resources.ApplyResources(this.egbEmissionDevices, "egbEmissionDevices");
            this.egbEmissionDevices.Name = "egbEmissionDevices";
            this.helpProvider1.SetShowHelp(this.egbEmissionDevices, ((bool)(resources.GetObject("egbEmissionDevices.ShowHelp"))));
            this.egbEmissionDevices.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
            this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblAveragePercentage, 0, 5);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.chkIndividualMetering, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.chkHasLocalControl, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblControlOn, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblOperatingTimesInput, 0, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lnk2OperatingTimesLibrary, 1, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbControlOn, 1, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.pnlTimeSchedule, 0, 4);
            // After the table's resources: Mono keeps a span in the table's settings, which its LayoutSettings entry replaces.
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.pnlTimeSchedule, 2);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"))));
            // 
            // lblAveragePercentage
            // 
            resources.ApplyResources(this.lblAveragePercentage, "lblAveragePercentage");
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.lblAveragePercentage, 2);
            this.lblAveragePercentage.Name = "lblAveragePercentage";
            this.helpProvider1.SetShowHelp(this.lblAveragePercentage, ((bool)(resources.GetObject("lblAveragePercentage.ShowHelp"))));
            // 
            // chkIndividualMetering
            // 
            resources.ApplyResources(this.chkIndividualMetering, "chkIndividualMetering");
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.chkIndividualMetering, 2);
            this.helpProvider1.SetHelpKeyword(this.chkIndividualMetering, resources.GetString("chkIndividualMetering.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkIndividualMetering, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkIndividualMetering.HelpNavigator"))));
            this.chkIndividualMetering.Name = "chkIndividualMetering";
            this.helpProvider1.SetShowHelp(this.chkIndividualMetering, ((bool)(resources.GetObject("chkIndividualMetering.ShowHelp"))));
            // 
            // chkHasLocalControl
            // 
            resources.ApplyResources(this.chkHasLocalControl, "chkHasLocalControl");
            this.helpProvider1.SetHelpKeyword(this.chkHasLocalControl, resources.GetString("chkHasLocalControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasLocalControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasLocalControl.HelpNavigator"))));
            this.chkHasLocalControl.Name = "chkHasLocalControl";
            this.helpProvider1.SetShowHelp(this.chkHasLocalControl, ((bool)(resources.GetObject("chkHasLocalControl.ShowHelp"))));
            // 
            // lblControlOn
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblControlOn.Appearance = appearance1;
            resources.ApplyResources(this.lblControlOn, "lblControlOn");
            this.lblControlOn.Name = "lblControlOn";
            this.helpProvider1.SetShowHelp(this.lblControlOn, ((bool)(resources.GetObject("lblControlOn.ShowHelp"))));
            // 
            // lblOperatingTimesInput
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblOperatingTimesInput.Appearance = appearance2;
            resources.ApplyResources(this.lblOperatingTimesInput, "lblOperatingTimesInput");
            this.lblOperatingTimesInput.Name = "lblOperatingTimesInput";
            this.helpProvider1.SetShowHelp(this.lblOperatingTimesInput, ((bool)(resources.GetObject("lblOperatingTimesInput.ShowHelp"))));
            // 
            // lnk2OperatingTimesLibrary
            // 
            this.lnk2OperatingTimesLibrary.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2OperatingTimesLibrary, resources.GetString("lnk2OperatingTimesLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2OperatingTimesLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2OperatingTimesLibrary.HelpNavigator"))));
            resources.ApplyResources(this.lnk2OperatingTimesLibrary, "lnk2OperatingTimesLibrary");
            this.lnk2OperatingTimesLibrary.Name = "lnk2OperatingTimesLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2OperatingTimesLibrary, ((bool)(resources.GetObject("lnk2OperatingTimesLibrary.ShowHelp"))));
            // 
            // cmbControlOn
            // 
            this.cmbControlOn.DropDownListWidth = -1;
            this.cmbControlOn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbControlOn, resources.GetString("cmbControlOn.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbControlOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbControlOn.HelpNavigator"))));
            resources.ApplyResources(this.cmbControlOn, "cmbControlOn");
            this.cmbControlOn.Name = "cmbControlOn";
            this.helpProvider1.SetShowHelp(this.cmbControlOn, ((bool)(resources.GetObject("cmbControlOn.ShowHelp"))));
            // 
            // egbControl
            // 
            this.egbControl.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbControl.ExpandedSize = new System.Drawing.Size(800, 159);
            this.egbControl.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbControl, resources.GetString("egbControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbControl.HelpNavigator"))));
            resources.ApplyResources(this.egbControl, "egbControl");
            this.egbControl.Name = "egbControl";
            this.helpProvider1.SetShowHelp(this.egbControl, ((bool)(resources.GetObject("egbControl.ShowHelp"))));
            this.egbControl.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tblVentilationSupply);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
            // 
            // tblVentilationSupply
            // 
            resources.ApplyResources(this.tblVentilationSupply, "tblVentilationSupply");
            this.tblVentilationSupply.BackColor = System.Drawing.Color.Transparent;
            this.tblVentilationSupply.Controls.Add(this.lblMechanicalSupplyOnAhu, 0, 0);
            this.tblVentilationSupply.Controls.Add(this.chkHasDecentralHeatRecovery, 0, 1);
            this.tblVentilationSupply.Controls.Add(this.lblVentilationSystem, 2, 0);
            this.tblVentilationSupply.Controls.Add(this.lblVentilationSystemValue, 3, 0);
            this.tblVentilationSupply.Controls.Add(this.lnk2MechanicalSupplyOnAhu, 1, 0);
            this.tblVentilationSupply.Name = "tblVentilationSupply";
            this.helpProvider1.SetShowHelp(this.tblVentilationSupply, ((bool)(resources.GetObject("tblVentilationSupply.ShowHelp"))));
            // 
            // lblMechanicalSupplyOnAhu
            // 
            resources.ApplyResources(this.lblMechanicalSupplyOnAhu, "lblMechanicalSupplyOnAhu");
            this.lblMechanicalSupplyOnAhu.Name = "lblMechanicalSupplyOnAhu";
            this.helpProvider1.SetShowHelp(this.lblMechanicalSupplyOnAhu, ((bool)(resources.GetObject("lblMechanicalSupplyOnAhu.ShowHelp"))));
            // 
            // chkHasDecentralHeatRecovery
            // 
            resources.ApplyResources(this.chkHasDecentralHeatRecovery, "chkHasDecentralHeatRecovery");
            this.tblVentilationSupply.SetColumnSpan(this.chkHasDecentralHeatRecovery, 2);
            this.helpProvider1.SetHelpKeyword(this.chkHasDecentralHeatRecovery, resources.GetString("chkHasDecentralHeatRecovery.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasDecentralHeatRecovery, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasDecentralHeatRecovery.HelpNavigator"))));
            this.chkHasDecentralHeatRecovery.Name = "chkHasDecentralHeatRecovery";
            this.helpProvider1.SetShowHelp(this.chkHasDecentralHeatRecovery, ((bool)(resources.GetObject("chkHasDecentralHeatRecovery.ShowHelp"))));
            // 
            // lblVentilationSystem
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblVentilationSystem.Appearance = appearance3;
            resources.ApplyResources(this.lblVentilationSystem, "lblVentilationSystem");
            this.lblVentilationSystem.Name = "lblVentilationSystem";
            this.helpProvider1.SetShowHelp(this.lblVentilationSystem, ((bool)(resources.GetObject("lblVentilationSystem.ShowHelp"))));
            // 
            // lblVentilationSystemValue
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblVentilationSystemValue.Appearance = appearance4;
            resources.ApplyResources(this.lblVentilationSystemValue, "lblVentilationSystemValue");
            this.lblVentilationSystemValue.Name = "lblVentilationSystemValue";
            this.helpProvider1.SetShowHelp(this.lblVentilationSystemValue, ((bool)(resources.GetObject("lblVentilationSystemValue.ShowHelp"))));
            // 
            // lnk2MechanicalSupplyOnAhu
            // 
            this.lnk2MechanicalSupplyOnAhu.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lnk2MechanicalSupplyOnAhu, resources.GetString("lnk2MechanicalSupplyOnAhu.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2MechanicalSupplyOnAhu, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2MechanicalSupplyOnAhu.HelpNavigator"))));
            resources.ApplyResources(this.lnk2MechanicalSupplyOnAhu, "lnk2MechanicalSupplyOnAhu");
            this.lnk2MechanicalSupplyOnAhu.Name = "lnk2MechanicalSupplyOnAhu";
            this.helpProvider1.SetShowHelp(this.lnk2MechanicalSupplyOnAhu, ((bool)(resources.GetObject("lnk2MechanicalSupplyOnAhu.ShowHelp"))));
            // 
            // egbVentilationSupply
            // 
            this.egbVentilationSupply.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            this.egbVentilationSupply.ExpandedSize = new System.Drawing.Size(800, 83);
            this.egbVentilationSupply.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbVentilationSupply, resources.GetString("egbVentilationSupply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbVentilationSupply, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbVentilationSupply.HelpNavigator"))));
            resources.ApplyResources(this.egbVentilationSupply, "egbVentilationSupply");
            this.egbVentilationSupply.Name = "egbVentilationSupply";
            this.helpProvider1.SetShowHelp(this.egbVentilationSupply, ((bool)(resources.GetObject("egbVentilationSupply.ShowHelp"))));
            this.egbVentilationSupply.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel10
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
            this.ultraExpandableGroupBoxPanel10.Controls.Add(this.tableLayoutPanel5);
            this.ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel10, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel10.ShowHelp"))));
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblDescription, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblVisualisation, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.colVisualisation, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel5, ((bool)(resources.GetObject("tableLayoutPanel5.ShowHelp"))));
            // 
            // txtDescription
            // 
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // lblDescription
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Appearance = appearance5;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Appearance = appearance6;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // lblVisualisation
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblVisualisation.Appearance = appearance7;
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.lblVisualisation.Name = "lblVisualisation";
            this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
            // 
            // colVisualisation
            // 
            this.colVisualisation.Color = System.Drawing.Color.White;
            this.colVisualisation.DefaultColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.colVisualisation.Name = "colVisualisation";
            this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            // 
            // txtName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // egbDescription
            // 
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel10);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(800, 110);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDescription.HelpNavigator"))));
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.TabStop = false;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.egbDescription, 0, 0);
            this.tblMain.Controls.Add(this.egbEmissionDevices, 0, 3);
            this.tblMain.Controls.Add(this.egbControl, 0, 2);
            this.tblMain.Controls.Add(this.egbVentilationSupply, 0, 1);
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
            // 
            // EmissionUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "EmissionUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Title = EmissionUserControlResources.EmissionUserControl_Emission;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlTimeSchedule.ResumeLayout(false);
            this.pnlTimeSchedule.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tblEmissionDevices.ResumeLayout(false);
            this.tblEmissionDevices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbTypeOfEmission)).EndInit();
            this.egbTypeOfEmission.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel.PerformLayout();
            this.tblTypeOfEmission.ResumeLayout(false);
            this.tblTypeOfEmission.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedGenerationEfficiencyCooling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedGenerationEfficiencyHeating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedGenerationEfficiencyCooling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedGenerationEfficiencyHeating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneShaftPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIsLowTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAirHeaterType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbThermalActiveDeviceLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeviceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubtypeHeating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVavControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubtypeCooling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubtypeHeatingAndCoolingSeparated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubtypeHeatingAndCoolingCombined)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRadiantHeaterForHighSpacesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRadiatorLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyCarrierRadiantHeaterForHighSpaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasCombustionGasExhaust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasPilotFlame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedConvectionFraction)).EndInit();
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectionFractionDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectionFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRadiatorIsFanDriven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassDeviceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassDevicePosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHeatingPower)).EndInit();
            this.egbHeatingPower.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel7.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel7.PerformLayout();
            this.tblHeatingPowerAndEfficiency.ResumeLayout(false);
            this.tblHeatingPowerAndEfficiency.PerformLayout();
            this.tblEfficiency.ResumeLayout(false);
            this.tblEfficiency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedEmissionEfficiencyHeating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedEmissionEfficiencyHeating)).EndInit();
            this.tblHeatingPower.ResumeLayout(false);
            this.tblHeatingPower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatingPowerInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingPowerDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingPowerNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatingPowerUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeatingPowerSpecifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingSupply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatingSurrounding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDistributionNetwork)).EndInit();
            this.egbDistributionNetwork.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel8.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel8.PerformLayout();
            this.tblDistributionNetwork.ResumeLayout(false);
            this.tblDistributionNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbCoolingPower)).EndInit();
            this.egbCoolingPower.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.tblCoolingPower.ResumeLayout(false);
            this.tblCoolingPower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingSurrounding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingSupply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoolingPowerInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoolingPowerSpecifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingPowerDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCoolingPowerUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCoolingPowerNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbSetpoints)).EndInit();
            this.egbSetpoints.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            this.tblSetpoints.ResumeLayout(false);
            this.tblSetpoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointsHeatingDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointsHeatingNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointsCoolingDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointsCoolingNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSetpointsHeatingInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSetpointsCoolingInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConcentrationDayUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConcentrationNightUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasCooling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbSetpointCorrections)).EndInit();
            this.egbSetpointCorrections.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.PerformLayout();
            this.tableLayoutPanelExtended1.ResumeLayout(false);
            this.tableLayoutPanelExtended1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointCorrectionHeatingDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointCorrectionHeatingNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointCorrectionCoolingDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSetpointCorrectionCoolingNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbEmissionDevices)).EndInit();
            this.egbEmissionDevices.ResumeLayout(false);
            this.egbEmissionDevices.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIndividualMetering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasLocalControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbControlOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbControl)).EndInit();
            this.egbControl.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.PerformLayout();
            this.tblVentilationSupply.ResumeLayout(false);
            this.tblVentilationSupply.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasDecentralHeatRecovery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbVentilationSupply)).EndInit();
            this.egbVentilationSupply.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel10.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel10.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
