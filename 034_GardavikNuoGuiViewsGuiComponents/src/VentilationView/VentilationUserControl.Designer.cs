namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    public partial class VentilationUserControl : Gardavik.NuoGui.Views.GuiComponents.Forms.BindingUserControl, Gardavik.NuoGui.Presenters.GuiComponents.VentilationView.IVentilationView, Gardavik.Elements.Presenters.IView
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VentilationUserControl));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.pnlVentilationBalanceHeatLoss = new Infragistics.Win.Misc.UltraPanel();
            this.pnlVentilationBalanceBuildingSimulation = new Infragistics.Win.Misc.UltraPanel();
            this.pnlAirExchangeBuildingPartsHeatLoss = new Infragistics.Win.Misc.UltraPanel();
            this.pnlAirExchangeBuildingPartsBuildingSimulation = new Infragistics.Win.Misc.UltraPanel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblVentilationData = new System.Windows.Forms.TableLayoutPanel();
            this.egbOpenCombustionUnit = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpOpenCombustionUnit = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblOpenCombustionUnit = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblType = new Infragistics.Win.Misc.UltraLabel();
            this.chkZoneHasOpenCombustionUnit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblPowerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblPower = new Infragistics.Win.Misc.UltraLabel();
            this.unePower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpDescription = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
            this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.egbVentilationBalance = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpVentilationBalance = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblVentilationBalance = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.egbAirExchangeByBuildingParts = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpAirExchangeByBuildingParts = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblAirExchangeByBuildingParts = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblAirExchangeBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.lblAirExchangeHeatLoss = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonSetToDefaultFlowRateUnit = new Infragistics.Win.Misc.UltraButton();
            this.egbCirculationFactor = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpCirculationFactor = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblCirculationFactor = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblCirculationRate = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCirculationRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneCirculationRateCustom = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCirculationRateUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCirculationRateMethod2017 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCirculationRateMethod2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneCirculationRateMethod2017Custom = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblCirculationRateMethod2017Unit = new Infragistics.Win.Misc.UltraLabel();
            this.egbVentilation = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbPanelVentilation = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblVentilation = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.uneFlowRate = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblFlowRate = new Infragistics.Win.Misc.UltraLabel();
            this.lblLocalHeatRecoverySystemXValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblSpecifiesSupplyFlow = new Infragistics.Win.Misc.UltraLabel();
            this.chkUsesMaximumPurgeCapacityForCoolingNeed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tableLayoutPanelVentilationFlowRatesHeatLoss = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.uneVentilationFactorHeatLoss = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneVentilationHeatLoss = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblVentilationHeatLoss = new Infragistics.Win.Misc.UltraLabel();
            this.chkUsesMaximumSystemCapacityForCoolingNeed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblPurgeVentilationProvision = new Infragistics.Win.Misc.UltraLabel();
            this.cmbPurgeVentilationProvision = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSupplySource = new Infragistics.Win.Misc.UltraLabel();
            this.lblEpgVentilation = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.chkUsesFlowRate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneLocalHeatRecoverySystemXValue = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.tblVentilationFlowRatesBuildingSimulation = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbWindSpeedUnitOpenWindows = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneWindSpeed6msOpenWindows = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneWindSpeed3msOpenWindows = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneWindSpeed0msOpenWindows = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblWindSpeed0msOpenWindows = new Infragistics.Win.Misc.UltraLabel();
            this.lblWindSpeed3msOpenWindows = new Infragistics.Win.Misc.UltraLabel();
            this.lblWindSpeed6msOpenWindows = new Infragistics.Win.Misc.UltraLabel();
            this.lblWindSpeedOpenWindows = new Infragistics.Win.Misc.UltraLabel();
            this.lblWindSpeedFlowRatesOpenWindows = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationDayBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.uneVentilationDayBuildingSimulation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblVentilationNightBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.uneVentilationNightBuildingSimulation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblVentilationNightVentilationBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.uneVentilationNightVentilationBuildingSimulation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbVentilationUnitBuildingSimulation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblVentilationFlowRatesBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSpecifiesSupplyFlow = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbVentilationTypeHeatLoss = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbSupplySource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbVentilationTypeBuildingSimulation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbFlowRateUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbLocalHeatRecoverySystemXUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.doubleBufferedTableLayoutPanel3 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbVentilationUnitHeatLoss = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblVentilationFactorHeatLoss = new Infragistics.Win.Misc.UltraLabel();
            this.uneVentilationFactorBuildingSimulation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblVentilationFactorBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.egbPersonsForVentilation = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpPersonsForVentilation = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblPersonsForVentilation = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneValueBasedOnUnit = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblValueBasedOnUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbInfiltration = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpInfiltration = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblInfiltration = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblInfiltrationTypeHeatLoss = new Infragistics.Win.Misc.UltraLabel();
            this.cmbInfiltrationTypeHeatLoss = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblInfiltrationTypeCoolingNeed = new Infragistics.Win.Misc.UltraLabel();
            this.cmbInfiltrationTypeCoolingNeed = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblInfiltrationTypeBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.cmbInfiltrationTypeBuildingSimulation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblInfiltrationTypeEpg = new Infragistics.Win.Misc.UltraLabel();
            this.cmbInfiltrationTypeEpg = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tblInfiltrationHeatLoss = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.uneQv10 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneInfiltrationFlowRateHeatLoss = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneInfiltrationFlowRateEpg = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblInfiltrationFlowRateEpgUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneInfiltrationFlowRateCoolingNeed = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbInfiltrationFlowRateUnitCoolingNeed = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tblInfiltrationHeatLossUnit = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbInfiltrationFlowRateUnitHeatLoss = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblQv10Unit = new Infragistics.Win.Misc.UltraLabel();
            this.tblWindSpeedInfiltration = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbWindSpeedUnitInfiltration = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneWindSpeed0msInfiltration = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblWindSpeedInfiltration = new Infragistics.Win.Misc.UltraLabel();
            this.uneWindSpeed3msInfiltration = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblWindSpeed0msInfiltration = new Infragistics.Win.Misc.UltraLabel();
            this.uneWindSpeed6msInfiltration = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblWindSpeedFlowRatesInfiltration = new Infragistics.Win.Misc.UltraLabel();
            this.lblWindSpeed3msInfiltration = new Infragistics.Win.Misc.UltraLabel();
            this.lblWindSpeed6msInfiltration = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutFacadeDistribution = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblFacadeDistributionType = new Infragistics.Win.Misc.UltraLabel();
			this.cmbFacadeDistributionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.helpProvider2 = new System.Windows.Forms.HelpProvider();
            #pragma warning disable 612, 618
            this.pnlVentilationBalanceHeatLoss.SuspendLayout();
            this.pnlVentilationBalanceBuildingSimulation.SuspendLayout();
            this.pnlAirExchangeBuildingPartsHeatLoss.SuspendLayout();
            this.pnlAirExchangeBuildingPartsBuildingSimulation.SuspendLayout();
            this.tblVentilationData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbOpenCombustionUnit)).BeginInit();
            this.egbOpenCombustionUnit.SuspendLayout();
            this.egbpOpenCombustionUnit.SuspendLayout();
            this.tblOpenCombustionUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkZoneHasOpenCombustionUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.egbpDescription.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbVentilationBalance)).BeginInit();
            this.egbVentilationBalance.SuspendLayout();
            this.egbpVentilationBalance.SuspendLayout();
            this.tblVentilationBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbAirExchangeByBuildingParts)).BeginInit();
            this.egbAirExchangeByBuildingParts.SuspendLayout();
            this.egbpAirExchangeByBuildingParts.SuspendLayout();
            this.tblAirExchangeByBuildingParts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbCirculationFactor)).BeginInit();
            this.egbCirculationFactor.SuspendLayout();
            this.egbpCirculationFactor.SuspendLayout();
            this.tblCirculationFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCirculationRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCirculationRateCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCirculationRateMethod2017)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCirculationRateMethod2017Custom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbVentilation)).BeginInit();
            this.egbVentilation.SuspendLayout();
            this.egbPanelVentilation.SuspendLayout();
            this.tblVentilation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneFlowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsesMaximumPurgeCapacityForCoolingNeed)).BeginInit();
            this.tableLayoutPanelVentilationFlowRatesHeatLoss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationFactorHeatLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationHeatLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsesMaximumSystemCapacityForCoolingNeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurgeVentilationProvision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsesFlowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLocalHeatRecoverySystemXValue)).BeginInit();
            this.tblVentilationFlowRatesBuildingSimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWindSpeedUnitOpenWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed6msOpenWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed3msOpenWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed0msOpenWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationDayBuildingSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationNightBuildingSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationNightVentilationBuildingSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationUnitBuildingSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSpecifiesSupplyFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationTypeHeatLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSupplySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationTypeBuildingSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFlowRateUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocalHeatRecoverySystemXUnit)).BeginInit();
            this.doubleBufferedTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationUnitHeatLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationFactorBuildingSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPersonsForVentilation)).BeginInit();
            this.egbPersonsForVentilation.SuspendLayout();
            this.egbpPersonsForVentilation.SuspendLayout();
            this.tblPersonsForVentilation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneValueBasedOnUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbInfiltration)).BeginInit();
            this.egbInfiltration.SuspendLayout();
            this.egbpInfiltration.SuspendLayout();
            this.tblInfiltration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationTypeHeatLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationTypeCoolingNeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationTypeBuildingSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationTypeEpg)).BeginInit();
            this.tblInfiltrationHeatLoss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneQv10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInfiltrationFlowRateHeatLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInfiltrationFlowRateEpg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInfiltrationFlowRateCoolingNeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationFlowRateUnitCoolingNeed)).BeginInit();
            this.tblInfiltrationHeatLossUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationFlowRateUnitHeatLoss)).BeginInit();
            this.tblWindSpeedInfiltration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWindSpeedUnitInfiltration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed0msInfiltration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed3msInfiltration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed6msInfiltration)).BeginInit();
            this.tableLayoutFacadeDistribution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFacadeDistributionType)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlVentilationBalanceHeatLoss.ClientArea
            // 
            this.helpProvider1.SetShowHelp(this.pnlVentilationBalanceHeatLoss.ClientArea, ((bool)(resources.GetObject("pnlVentilationBalanceHeatLoss.ClientArea.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pnlVentilationBalanceHeatLoss.ClientArea, ((bool)(resources.GetObject("pnlVentilationBalanceHeatLoss.ClientArea.ShowHelp1"))));
            this.tblVentilationBalance.SetColumnSpan(this.pnlVentilationBalanceHeatLoss, 2);
            resources.ApplyResources(this.pnlVentilationBalanceHeatLoss, "pnlVentilationBalanceHeatLoss");
            this.pnlVentilationBalanceHeatLoss.Name = "pnlVentilationBalanceHeatLoss";
            this.helpProvider2.SetShowHelp(this.pnlVentilationBalanceHeatLoss, ((bool)(resources.GetObject("pnlVentilationBalanceHeatLoss.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.pnlVentilationBalanceHeatLoss, ((bool)(resources.GetObject("pnlVentilationBalanceHeatLoss.ShowHelp1"))));
            // 
            // pnlVentilationBalanceBuildingSimulation.ClientArea
            // 
            this.helpProvider1.SetShowHelp(this.pnlVentilationBalanceBuildingSimulation.ClientArea, ((bool)(resources.GetObject("pnlVentilationBalanceBuildingSimulation.ClientArea.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pnlVentilationBalanceBuildingSimulation.ClientArea, ((bool)(resources.GetObject("pnlVentilationBalanceBuildingSimulation.ClientArea.ShowHelp1"))));
            this.tblVentilationBalance.SetColumnSpan(this.pnlVentilationBalanceBuildingSimulation, 2);
            resources.ApplyResources(this.pnlVentilationBalanceBuildingSimulation, "pnlVentilationBalanceBuildingSimulation");
            this.pnlVentilationBalanceBuildingSimulation.Name = "pnlVentilationBalanceBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.pnlVentilationBalanceBuildingSimulation, ((bool)(resources.GetObject("pnlVentilationBalanceBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.pnlVentilationBalanceBuildingSimulation, ((bool)(resources.GetObject("pnlVentilationBalanceBuildingSimulation.ShowHelp1"))));
            // 
            // pnlAirExchangeBuildingPartsHeatLoss.ClientArea
            // 
            this.helpProvider1.SetShowHelp(this.pnlAirExchangeBuildingPartsHeatLoss.ClientArea, ((bool)(resources.GetObject("pnlAirExchangeBuildingPartsHeatLoss.ClientArea.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pnlAirExchangeBuildingPartsHeatLoss.ClientArea, ((bool)(resources.GetObject("pnlAirExchangeBuildingPartsHeatLoss.ClientArea.ShowHelp1"))));
            this.tblAirExchangeByBuildingParts.SetColumnSpan(this.pnlAirExchangeBuildingPartsHeatLoss, 2);
            resources.ApplyResources(this.pnlAirExchangeBuildingPartsHeatLoss, "pnlAirExchangeBuildingPartsHeatLoss");
            this.pnlAirExchangeBuildingPartsHeatLoss.Name = "pnlAirExchangeBuildingPartsHeatLoss";
            this.helpProvider2.SetShowHelp(this.pnlAirExchangeBuildingPartsHeatLoss, ((bool)(resources.GetObject("pnlAirExchangeBuildingPartsHeatLoss.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.pnlAirExchangeBuildingPartsHeatLoss, ((bool)(resources.GetObject("pnlAirExchangeBuildingPartsHeatLoss.ShowHelp1"))));
            // 
            // pnlAirExchangeBuildingPartsBuildingSimulation.ClientArea
            // 
            this.helpProvider1.SetShowHelp(this.pnlAirExchangeBuildingPartsBuildingSimulation.ClientArea, ((bool)(resources.GetObject("pnlAirExchangeBuildingPartsBuildingSimulation.ClientArea.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pnlAirExchangeBuildingPartsBuildingSimulation.ClientArea, ((bool)(resources.GetObject("pnlAirExchangeBuildingPartsBuildingSimulation.ClientArea.ShowHelp1"))));
            this.tblAirExchangeByBuildingParts.SetColumnSpan(this.pnlAirExchangeBuildingPartsBuildingSimulation, 2);
            resources.ApplyResources(this.pnlAirExchangeBuildingPartsBuildingSimulation, "pnlAirExchangeBuildingPartsBuildingSimulation");
            this.pnlAirExchangeBuildingPartsBuildingSimulation.Name = "pnlAirExchangeBuildingPartsBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.pnlAirExchangeBuildingPartsBuildingSimulation, ((bool)(resources.GetObject("pnlAirExchangeBuildingPartsBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.pnlAirExchangeBuildingPartsBuildingSimulation, ((bool)(resources.GetObject("pnlAirExchangeBuildingPartsBuildingSimulation.ShowHelp1"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tblVentilationData
            // 
            resources.ApplyResources(this.tblVentilationData, "tblVentilationData");
            this.tblVentilationData.Controls.Add(this.egbOpenCombustionUnit, 0, 4);
            this.tblVentilationData.Controls.Add(this.egbDescription, 0, 0);
            this.tblVentilationData.Controls.Add(this.egbVentilationBalance, 0, 7);
            this.tblVentilationData.Controls.Add(this.egbAirExchangeByBuildingParts, 0, 6);
            this.tblVentilationData.Controls.Add(this.egbCirculationFactor, 0, 5);
            this.tblVentilationData.Controls.Add(this.egbVentilation, 0, 2);
            this.tblVentilationData.Controls.Add(this.egbPersonsForVentilation, 0, 3);
            this.tblVentilationData.Controls.Add(this.egbInfiltration, 0, 1);
            this.tblVentilationData.Name = "tblVentilationData";
            this.helpProvider2.SetShowHelp(this.tblVentilationData, ((bool)(resources.GetObject("tblVentilationData.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblVentilationData, ((bool)(resources.GetObject("tblVentilationData.ShowHelp1"))));
            // 
            // egbOpenCombustionUnit
            // 
            this.egbOpenCombustionUnit.Controls.Add(this.egbpOpenCombustionUnit);
            this.egbOpenCombustionUnit.ExpandedSize = new System.Drawing.Size(825, 111);
            this.egbOpenCombustionUnit.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
            resources.ApplyResources(this.egbOpenCombustionUnit, "egbOpenCombustionUnit");
            this.egbOpenCombustionUnit.Name = "egbOpenCombustionUnit";
            this.egbOpenCombustionUnit.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbOpenCombustionUnit, ((bool)(resources.GetObject("egbOpenCombustionUnit.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbOpenCombustionUnit, ((bool)(resources.GetObject("egbOpenCombustionUnit.ShowHelp1"))));
            this.egbOpenCombustionUnit.TabStop = false;
            // 
            // egbpOpenCombustionUnit
            // 
            resources.ApplyResources(this.egbpOpenCombustionUnit, "egbpOpenCombustionUnit");
            this.egbpOpenCombustionUnit.Controls.Add(this.tblOpenCombustionUnit);
            this.egbpOpenCombustionUnit.Name = "egbpOpenCombustionUnit";
            this.helpProvider2.SetShowHelp(this.egbpOpenCombustionUnit, ((bool)(resources.GetObject("egbpOpenCombustionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.egbpOpenCombustionUnit, ((bool)(resources.GetObject("egbpOpenCombustionUnit.ShowHelp1"))));
            // 
            // tblOpenCombustionUnit
            // 
            resources.ApplyResources(this.tblOpenCombustionUnit, "tblOpenCombustionUnit");
            this.tblOpenCombustionUnit.BackColor = System.Drawing.Color.Transparent;
            this.tblOpenCombustionUnit.Controls.Add(this.lblType, 0, 1);
            this.tblOpenCombustionUnit.Controls.Add(this.chkZoneHasOpenCombustionUnit, 0, 0);
            this.tblOpenCombustionUnit.Controls.Add(this.lblPowerUnit, 2, 2);
            this.tblOpenCombustionUnit.Controls.Add(this.lblPower, 0, 2);
            this.tblOpenCombustionUnit.Controls.Add(this.unePower, 1, 2);
            this.tblOpenCombustionUnit.Controls.Add(this.cmbType, 1, 1);
            this.tblOpenCombustionUnit.Name = "tblOpenCombustionUnit";
            this.helpProvider2.SetShowHelp(this.tblOpenCombustionUnit, ((bool)(resources.GetObject("tblOpenCombustionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblOpenCombustionUnit, ((bool)(resources.GetObject("tblOpenCombustionUnit.ShowHelp1"))));
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            this.helpProvider2.SetShowHelp(this.lblType, ((bool)(resources.GetObject("lblType.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblType, ((bool)(resources.GetObject("lblType.ShowHelp1"))));
            // 
            // chkZoneHasOpenCombustionUnit
            // 
            resources.ApplyResources(this.chkZoneHasOpenCombustionUnit, "chkZoneHasOpenCombustionUnit");
            this.tblOpenCombustionUnit.SetColumnSpan(this.chkZoneHasOpenCombustionUnit, 3);
            this.helpProvider1.SetHelpKeyword(this.chkZoneHasOpenCombustionUnit, resources.GetString("chkZoneHasOpenCombustionUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkZoneHasOpenCombustionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkZoneHasOpenCombustionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.chkZoneHasOpenCombustionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkZoneHasOpenCombustionUnit.HelpNavigator1"))));
            this.chkZoneHasOpenCombustionUnit.Name = "chkZoneHasOpenCombustionUnit";
            this.helpProvider1.SetShowHelp(this.chkZoneHasOpenCombustionUnit, ((bool)(resources.GetObject("chkZoneHasOpenCombustionUnit.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.chkZoneHasOpenCombustionUnit, ((bool)(resources.GetObject("chkZoneHasOpenCombustionUnit.ShowHelp1"))));
            // 
            // lblPowerUnit
            // 
            resources.ApplyResources(this.lblPowerUnit, "lblPowerUnit");
            this.lblPowerUnit.Name = "lblPowerUnit";
            this.helpProvider2.SetShowHelp(this.lblPowerUnit, ((bool)(resources.GetObject("lblPowerUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblPowerUnit, ((bool)(resources.GetObject("lblPowerUnit.ShowHelp1"))));
            // 
            // lblPower
            // 
            resources.ApplyResources(this.lblPower, "lblPower");
            this.lblPower.Name = "lblPower";
            this.helpProvider2.SetShowHelp(this.lblPower, ((bool)(resources.GetObject("lblPower.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblPower, ((bool)(resources.GetObject("lblPower.ShowHelp1"))));
            // 
            // unePower
            // 
            this.helpProvider2.SetHelpKeyword(this.unePower, resources.GetString("unePower.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.unePower, resources.GetString("unePower.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.unePower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePower.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.unePower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePower.HelpNavigator1"))));
            resources.ApplyResources(this.unePower, "unePower");
            this.unePower.MaskInput = MaskInput4P1D;
            this.unePower.MaxValue = 9999.9D;
            this.unePower.MinValue = 0;
            this.unePower.Name = "unePower";
            this.unePower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unePower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.unePower, ((bool)(resources.GetObject("unePower.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.unePower, ((bool)(resources.GetObject("unePower.ShowHelp1"))));
            this.unePower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbType
            // 
            resources.ApplyResources(this.cmbType, "cmbType");
            this.tblOpenCombustionUnit.SetColumnSpan(this.cmbType, 2);
            this.cmbType.DropDownListWidth = -1;
            this.cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbType, resources.GetString("cmbType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbType, resources.GetString("cmbType.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbType.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbType.HelpNavigator1"))));
            this.cmbType.Name = "cmbType";
            this.helpProvider1.SetShowHelp(this.cmbType, ((bool)(resources.GetObject("cmbType.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbType, ((bool)(resources.GetObject("cmbType.ShowHelp1"))));
            // 
            // egbDescription
            // 
            this.egbDescription.Controls.Add(this.egbpDescription);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(825, 114);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp1"))));
            this.egbDescription.TabStop = false;
            // 
            // egbpDescription
            // 
            resources.ApplyResources(this.egbpDescription, "egbpDescription");
            this.egbpDescription.Controls.Add(this.tblDescription);
            this.egbpDescription.Name = "egbpDescription";
            this.helpProvider2.SetShowHelp(this.egbpDescription, ((bool)(resources.GetObject("egbpDescription.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.egbpDescription, ((bool)(resources.GetObject("egbpDescription.ShowHelp1"))));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.lblVisualisation, 0, 2);
            this.tblDescription.Controls.Add(this.colVisualisation, 1, 2);
            this.tblDescription.Name = "tblDescription";
            this.helpProvider2.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp1"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.helpProvider2.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp1"))));
            // 
            // txtName
            // 
            this.helpProvider2.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator1"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp1"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.helpProvider2.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp1"))));
            // 
            // txtDescription
            // 
            this.helpProvider2.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator1"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp1"))));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.lblVisualisation.Name = "lblVisualisation";
            this.helpProvider2.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp1"))));
            // 
            // colVisualisation
            // 
            this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator1"))));
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.colVisualisation.Name = "colVisualisation";
            this.helpProvider2.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp1"))));
            // 
            // egbVentilationBalance
            // 
            this.egbVentilationBalance.Controls.Add(this.egbpVentilationBalance);
            this.egbVentilationBalance.ExpandedSize = new System.Drawing.Size(825, 405);
            this.egbVentilationBalance.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
            this.helpProvider2.SetHelpKeyword(this.egbVentilationBalance, resources.GetString("egbVentilationBalance.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.egbVentilationBalance, resources.GetString("egbVentilationBalance.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.egbVentilationBalance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbVentilationBalance.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.egbVentilationBalance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbVentilationBalance.HelpNavigator1"))));
            resources.ApplyResources(this.egbVentilationBalance, "egbVentilationBalance");
            this.egbVentilationBalance.Name = "egbVentilationBalance";
            this.egbVentilationBalance.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbVentilationBalance, ((bool)(resources.GetObject("egbVentilationBalance.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbVentilationBalance, ((bool)(resources.GetObject("egbVentilationBalance.ShowHelp1"))));
            this.egbVentilationBalance.TabStop = false;
            // 
            // egbpVentilationBalance
            // 
            resources.ApplyResources(this.egbpVentilationBalance, "egbpVentilationBalance");
            this.egbpVentilationBalance.Controls.Add(this.tblVentilationBalance);
            this.egbpVentilationBalance.Name = "egbpVentilationBalance";
            this.helpProvider2.SetShowHelp(this.egbpVentilationBalance, ((bool)(resources.GetObject("egbpVentilationBalance.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.egbpVentilationBalance, ((bool)(resources.GetObject("egbpVentilationBalance.ShowHelp1"))));
            // 
            // tblVentilationBalance
            // 
            resources.ApplyResources(this.tblVentilationBalance, "tblVentilationBalance");
            this.tblVentilationBalance.BackColor = System.Drawing.Color.Transparent;
            this.tblVentilationBalance.Controls.Add(this.pnlVentilationBalanceHeatLoss, 0, 1);
            this.tblVentilationBalance.Controls.Add(this.pnlVentilationBalanceBuildingSimulation, 0, 0);
            this.helpProvider2.SetHelpKeyword(this.tblVentilationBalance, resources.GetString("tblVentilationBalance.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.tblVentilationBalance, resources.GetString("tblVentilationBalance.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.tblVentilationBalance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblVentilationBalance.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.tblVentilationBalance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblVentilationBalance.HelpNavigator1"))));
            this.tblVentilationBalance.Name = "tblVentilationBalance";
            this.helpProvider2.SetShowHelp(this.tblVentilationBalance, ((bool)(resources.GetObject("tblVentilationBalance.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblVentilationBalance, ((bool)(resources.GetObject("tblVentilationBalance.ShowHelp1"))));
            // 
            // egbAirExchangeByBuildingParts
            // 
            this.egbAirExchangeByBuildingParts.Controls.Add(this.egbpAirExchangeByBuildingParts);
            this.egbAirExchangeByBuildingParts.ExpandedSize = new System.Drawing.Size(825, 481);
            this.egbAirExchangeByBuildingParts.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
            this.helpProvider2.SetHelpKeyword(this.egbAirExchangeByBuildingParts, resources.GetString("egbAirExchangeByBuildingParts.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.egbAirExchangeByBuildingParts, resources.GetString("egbAirExchangeByBuildingParts.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.egbAirExchangeByBuildingParts, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbAirExchangeByBuildingParts.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.egbAirExchangeByBuildingParts, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbAirExchangeByBuildingParts.HelpNavigator1"))));
            resources.ApplyResources(this.egbAirExchangeByBuildingParts, "egbAirExchangeByBuildingParts");
            this.egbAirExchangeByBuildingParts.Name = "egbAirExchangeByBuildingParts";
            this.egbAirExchangeByBuildingParts.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbAirExchangeByBuildingParts, ((bool)(resources.GetObject("egbAirExchangeByBuildingParts.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbAirExchangeByBuildingParts, ((bool)(resources.GetObject("egbAirExchangeByBuildingParts.ShowHelp1"))));
            this.egbAirExchangeByBuildingParts.TabStop = false;
            // 
            // egbpAirExchangeByBuildingParts
            // 
            resources.ApplyResources(this.egbpAirExchangeByBuildingParts, "egbpAirExchangeByBuildingParts");
            this.egbpAirExchangeByBuildingParts.Controls.Add(this.tblAirExchangeByBuildingParts);
            this.egbpAirExchangeByBuildingParts.Name = "egbpAirExchangeByBuildingParts";
            this.helpProvider2.SetShowHelp(this.egbpAirExchangeByBuildingParts, ((bool)(resources.GetObject("egbpAirExchangeByBuildingParts.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.egbpAirExchangeByBuildingParts, ((bool)(resources.GetObject("egbpAirExchangeByBuildingParts.ShowHelp1"))));
            // 
            // tblAirExchangeByBuildingParts
            // 
            resources.ApplyResources(this.tblAirExchangeByBuildingParts, "tblAirExchangeByBuildingParts");
            this.tblAirExchangeByBuildingParts.BackColor = System.Drawing.Color.Transparent;
            this.tblAirExchangeByBuildingParts.Controls.Add(this.pnlAirExchangeBuildingPartsHeatLoss, 0, 4);
            this.tblAirExchangeByBuildingParts.Controls.Add(this.lblAirExchangeBuildingSimulation, 0, 1);
            this.tblAirExchangeByBuildingParts.Controls.Add(this.lblAirExchangeHeatLoss, 0, 3);
            this.tblAirExchangeByBuildingParts.Controls.Add(this.pnlAirExchangeBuildingPartsBuildingSimulation, 0, 2);
            this.tblAirExchangeByBuildingParts.Controls.Add(this.ultraButtonSetToDefaultFlowRateUnit, 0, 0);
            this.tblAirExchangeByBuildingParts.Name = "tblAirExchangeByBuildingParts";
            this.helpProvider2.SetShowHelp(this.tblAirExchangeByBuildingParts, ((bool)(resources.GetObject("tblAirExchangeByBuildingParts.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblAirExchangeByBuildingParts, ((bool)(resources.GetObject("tblAirExchangeByBuildingParts.ShowHelp1"))));
            // 
            // lblAirExchangeBuildingSimulation
            // 
            resources.ApplyResources(this.lblAirExchangeBuildingSimulation, "lblAirExchangeBuildingSimulation");
            this.tblAirExchangeByBuildingParts.SetColumnSpan(this.lblAirExchangeBuildingSimulation, 2);
            this.lblAirExchangeBuildingSimulation.Name = "lblAirExchangeBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.lblAirExchangeBuildingSimulation, ((bool)(resources.GetObject("lblAirExchangeBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblAirExchangeBuildingSimulation, ((bool)(resources.GetObject("lblAirExchangeBuildingSimulation.ShowHelp1"))));
            // 
            // lblAirExchangeHeatLoss
            // 
            resources.ApplyResources(this.lblAirExchangeHeatLoss, "lblAirExchangeHeatLoss");
            this.tblAirExchangeByBuildingParts.SetColumnSpan(this.lblAirExchangeHeatLoss, 2);
            this.lblAirExchangeHeatLoss.Name = "lblAirExchangeHeatLoss";
            this.helpProvider2.SetShowHelp(this.lblAirExchangeHeatLoss, ((bool)(resources.GetObject("lblAirExchangeHeatLoss.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblAirExchangeHeatLoss, ((bool)(resources.GetObject("lblAirExchangeHeatLoss.ShowHelp1"))));
            // 
            // ultraButtonSetToDefaultFlowRateUnit
            // 
            resources.ApplyResources(this.ultraButtonSetToDefaultFlowRateUnit, "ultraButtonSetToDefaultFlowRateUnit");
            this.ultraButtonSetToDefaultFlowRateUnit.Name = "ultraButtonSetToDefaultFlowRateUnit";
            this.helpProvider1.SetShowHelp(this.ultraButtonSetToDefaultFlowRateUnit, ((bool)(resources.GetObject("ultraButtonSetToDefaultFlowRateUnit.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.ultraButtonSetToDefaultFlowRateUnit, ((bool)(resources.GetObject("ultraButtonSetToDefaultFlowRateUnit.ShowHelp1"))));
            this.ultraButtonSetToDefaultFlowRateUnit.Click += new System.EventHandler(this.UltraButtonSetToDefaultFlowRateUnitOnClick);
            // 
            // egbCirculationFactor
            // 
            this.egbCirculationFactor.Controls.Add(this.egbpCirculationFactor);
            this.egbCirculationFactor.ExpandedSize = new System.Drawing.Size(825, 89);
            this.egbCirculationFactor.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
            resources.ApplyResources(this.egbCirculationFactor, "egbCirculationFactor");
            this.egbCirculationFactor.Name = "egbCirculationFactor";
            this.egbCirculationFactor.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbCirculationFactor, ((bool)(resources.GetObject("egbCirculationFactor.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbCirculationFactor, ((bool)(resources.GetObject("egbCirculationFactor.ShowHelp1"))));
            this.egbCirculationFactor.TabStop = false;
            // 
            // egbpCirculationFactor
            // 
            resources.ApplyResources(this.egbpCirculationFactor, "egbpCirculationFactor");
            this.egbpCirculationFactor.Controls.Add(this.tblCirculationFactor);
            this.egbpCirculationFactor.Name = "egbpCirculationFactor";
            this.helpProvider2.SetShowHelp(this.egbpCirculationFactor, ((bool)(resources.GetObject("egbpCirculationFactor.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.egbpCirculationFactor, ((bool)(resources.GetObject("egbpCirculationFactor.ShowHelp1"))));
            // 
            // tblCirculationFactor
            // 
            resources.ApplyResources(this.tblCirculationFactor, "tblCirculationFactor");
            this.tblCirculationFactor.BackColor = System.Drawing.Color.Transparent;
            this.tblCirculationFactor.Controls.Add(this.lblCirculationRate, 0, 0);
            this.tblCirculationFactor.Controls.Add(this.cmbCirculationRate, 1, 0);
            this.tblCirculationFactor.Controls.Add(this.uneCirculationRateCustom, 2, 0);
            this.tblCirculationFactor.Controls.Add(this.lblCirculationRateUnit, 3, 0);
            this.tblCirculationFactor.Controls.Add(this.lblCirculationRateMethod2017, 0, 1);
            this.tblCirculationFactor.Controls.Add(this.cmbCirculationRateMethod2017, 1, 1);
            this.tblCirculationFactor.Controls.Add(this.uneCirculationRateMethod2017Custom, 2, 1);
            this.tblCirculationFactor.Controls.Add(this.lblCirculationRateMethod2017Unit, 3, 1);
            this.tblCirculationFactor.Name = "tblCirculationFactor";
            this.helpProvider2.SetShowHelp(this.tblCirculationFactor, ((bool)(resources.GetObject("tblCirculationFactor.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblCirculationFactor, ((bool)(resources.GetObject("tblCirculationFactor.ShowHelp1"))));
            // 
            // lblCirculationRate
            // 
            resources.ApplyResources(this.lblCirculationRate, "lblCirculationRate");
            this.lblCirculationRate.Name = "lblCirculationRate";
            this.helpProvider2.SetShowHelp(this.lblCirculationRate, ((bool)(resources.GetObject("lblCirculationRate.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblCirculationRate, ((bool)(resources.GetObject("lblCirculationRate.ShowHelp1"))));
            // 
            // cmbCirculationRate
            // 
            resources.ApplyResources(this.cmbCirculationRate, "cmbCirculationRate");
            this.cmbCirculationRate.DropDownListWidth = -1;
            this.cmbCirculationRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCirculationRate, resources.GetString("cmbCirculationRate.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbCirculationRate, resources.GetString("cmbCirculationRate.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbCirculationRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCirculationRate.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbCirculationRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCirculationRate.HelpNavigator1"))));
            this.cmbCirculationRate.Name = "cmbCirculationRate";
            this.helpProvider1.SetShowHelp(this.cmbCirculationRate, ((bool)(resources.GetObject("cmbCirculationRate.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbCirculationRate, ((bool)(resources.GetObject("cmbCirculationRate.ShowHelp1"))));
            // 
            // uneCirculationRateCustom
            // 
            this.helpProvider2.SetHelpKeyword(this.uneCirculationRateCustom, resources.GetString("uneCirculationRateCustom.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneCirculationRateCustom, resources.GetString("uneCirculationRateCustom.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneCirculationRateCustom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCirculationRateCustom.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneCirculationRateCustom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCirculationRateCustom.HelpNavigator1"))));
            resources.ApplyResources(this.uneCirculationRateCustom, "uneCirculationRateCustom");
            this.uneCirculationRateCustom.MaskInput = MaskInput1P2D;
            this.uneCirculationRateCustom.MaxValue = 1;
            this.uneCirculationRateCustom.MinValue = 0;
            this.uneCirculationRateCustom.Name = "uneCirculationRateCustom";
            this.uneCirculationRateCustom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCirculationRateCustom.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCirculationRateCustom, ((bool)(resources.GetObject("uneCirculationRateCustom.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneCirculationRateCustom, ((bool)(resources.GetObject("uneCirculationRateCustom.ShowHelp1"))));
            this.uneCirculationRateCustom.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCirculationRateUnit
            // 
            resources.ApplyResources(this.lblCirculationRateUnit, "lblCirculationRateUnit");
            this.lblCirculationRateUnit.Name = "lblCirculationRateUnit";
            this.helpProvider2.SetShowHelp(this.lblCirculationRateUnit, ((bool)(resources.GetObject("lblCirculationRateUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblCirculationRateUnit, ((bool)(resources.GetObject("lblCirculationRateUnit.ShowHelp1"))));
            // 
            // lblCirculationRateMethod2017
            // 
            resources.ApplyResources(this.lblCirculationRateMethod2017, "lblCirculationRateMethod2017");
            this.lblCirculationRateMethod2017.Name = "lblCirculationRateMethod2017";
            this.helpProvider2.SetShowHelp(this.lblCirculationRateMethod2017, ((bool)(resources.GetObject("lblCirculationRateMethod2017.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblCirculationRateMethod2017, ((bool)(resources.GetObject("lblCirculationRateMethod2017.ShowHelp1"))));
            // 
            // cmbCirculationRateMethod2017
            // 
            resources.ApplyResources(this.cmbCirculationRateMethod2017, "cmbCirculationRateMethod2017");
            this.cmbCirculationRateMethod2017.DropDownListWidth = -1;
            this.cmbCirculationRateMethod2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCirculationRateMethod2017, resources.GetString("cmbCirculationRateMethod2017.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbCirculationRateMethod2017, resources.GetString("cmbCirculationRateMethod2017.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbCirculationRateMethod2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCirculationRateMethod2017.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbCirculationRateMethod2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCirculationRateMethod2017.HelpNavigator1"))));
            this.cmbCirculationRateMethod2017.Name = "cmbCirculationRateMethod2017";
            this.helpProvider1.SetShowHelp(this.cmbCirculationRateMethod2017, ((bool)(resources.GetObject("cmbCirculationRateMethod2017.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbCirculationRateMethod2017, ((bool)(resources.GetObject("cmbCirculationRateMethod2017.ShowHelp1"))));
            // 
            // uneCirculationRateMethod2017Custom
            // 
            this.helpProvider2.SetHelpKeyword(this.uneCirculationRateMethod2017Custom, resources.GetString("uneCirculationRateMethod2017Custom.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneCirculationRateMethod2017Custom, resources.GetString("uneCirculationRateMethod2017Custom.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneCirculationRateMethod2017Custom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCirculationRateMethod2017Custom.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneCirculationRateMethod2017Custom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCirculationRateMethod2017Custom.HelpNavigator1"))));
            resources.ApplyResources(this.uneCirculationRateMethod2017Custom, "uneCirculationRateMethod2017Custom");
            this.uneCirculationRateMethod2017Custom.MaskInput = MaskInput1P2D;
            this.uneCirculationRateMethod2017Custom.MaxValue = 1;
            this.uneCirculationRateMethod2017Custom.MinValue = 0;
            this.uneCirculationRateMethod2017Custom.Name = "uneCirculationRateMethod2017Custom";
            this.uneCirculationRateMethod2017Custom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCirculationRateMethod2017Custom.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCirculationRateMethod2017Custom, ((bool)(resources.GetObject("uneCirculationRateMethod2017Custom.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneCirculationRateMethod2017Custom, ((bool)(resources.GetObject("uneCirculationRateMethod2017Custom.ShowHelp1"))));
            this.uneCirculationRateMethod2017Custom.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCirculationRateMethod2017Unit
            // 
            resources.ApplyResources(this.lblCirculationRateMethod2017Unit, "lblCirculationRateMethod2017Unit");
            this.lblCirculationRateMethod2017Unit.Name = "lblCirculationRateMethod2017Unit";
            this.helpProvider2.SetShowHelp(this.lblCirculationRateMethod2017Unit, ((bool)(resources.GetObject("lblCirculationRateMethod2017Unit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblCirculationRateMethod2017Unit, ((bool)(resources.GetObject("lblCirculationRateMethod2017Unit.ShowHelp1"))));
            // 
            // egbVentilation
            // 
            this.egbVentilation.Controls.Add(this.egbPanelVentilation);
            this.egbVentilation.ExpandedSize = new System.Drawing.Size(825, 460);
            this.egbVentilation.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
            resources.ApplyResources(this.egbVentilation, "egbVentilation");
            this.egbVentilation.Name = "egbVentilation";
            this.egbVentilation.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbVentilation, ((bool)(resources.GetObject("egbVentilation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbVentilation, ((bool)(resources.GetObject("egbVentilation.ShowHelp1"))));
            this.egbVentilation.TabStop = false;
            // 
            // egbPanelVentilation
            // 
            resources.ApplyResources(this.egbPanelVentilation, "egbPanelVentilation");
            this.egbPanelVentilation.Controls.Add(this.tblVentilation);
            this.egbPanelVentilation.Name = "egbPanelVentilation";
            this.helpProvider2.SetShowHelp(this.egbPanelVentilation, ((bool)(resources.GetObject("egbPanelVentilation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.egbPanelVentilation, ((bool)(resources.GetObject("egbPanelVentilation.ShowHelp1"))));
            // 
            // tblVentilation
            // 
            resources.ApplyResources(this.tblVentilation, "tblVentilation");
            this.tblVentilation.BackColor = System.Drawing.Color.Transparent;
            this.tblVentilation.Controls.Add(this.uneFlowRate, 3, 7);
            this.tblVentilation.Controls.Add(this.lblFlowRate, 1, 7);
            this.tblVentilation.Controls.Add(this.lblLocalHeatRecoverySystemXValue, 1, 8);
            this.tblVentilation.Controls.Add(this.lblSpecifiesSupplyFlow, 0, 0);
            this.tblVentilation.Controls.Add(this.chkUsesMaximumPurgeCapacityForCoolingNeed, 1, 11);
            this.tblVentilation.Controls.Add(this.tableLayoutPanelVentilationFlowRatesHeatLoss, 5, 1);
            this.tblVentilation.Controls.Add(this.lblVentilationHeatLoss, 0, 1);
            this.tblVentilation.Controls.Add(this.chkUsesMaximumSystemCapacityForCoolingNeed, 1, 10);
            this.tblVentilation.Controls.Add(this.lblPurgeVentilationProvision, 1, 9);
            this.tblVentilation.Controls.Add(this.cmbPurgeVentilationProvision, 3, 9);
            this.tblVentilation.Controls.Add(this.lblSupplySource, 1, 2);
            this.tblVentilation.Controls.Add(this.lblEpgVentilation, 0, 5);
            this.tblVentilation.Controls.Add(this.lblVentilationBuildingSimulation, 0, 3);
            this.tblVentilation.Controls.Add(this.chkUsesFlowRate, 1, 6);
            this.tblVentilation.Controls.Add(this.uneLocalHeatRecoverySystemXValue, 3, 8);
            this.tblVentilation.Controls.Add(this.tblVentilationFlowRatesBuildingSimulation, 1, 4);
            this.tblVentilation.Controls.Add(this.cmbSpecifiesSupplyFlow, 2, 0);
            this.tblVentilation.Controls.Add(this.cmbVentilationTypeHeatLoss, 2, 1);
            this.tblVentilation.Controls.Add(this.cmbSupplySource, 2, 2);
            this.tblVentilation.Controls.Add(this.cmbVentilationTypeBuildingSimulation, 2, 3);
            this.tblVentilation.Controls.Add(this.cmbFlowRateUnit, 4, 7);
            this.tblVentilation.Controls.Add(this.cmbLocalHeatRecoverySystemXUnit, 4, 8);
            this.tblVentilation.Controls.Add(this.doubleBufferedTableLayoutPanel3, 6, 1);
            this.tblVentilation.Controls.Add(this.uneVentilationFactorBuildingSimulation, 5, 3);
            this.tblVentilation.Controls.Add(this.lblVentilationFactorBuildingSimulation, 6, 3);
            this.tblVentilation.Name = "tblVentilation";
            this.helpProvider2.SetShowHelp(this.tblVentilation, ((bool)(resources.GetObject("tblVentilation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblVentilation, ((bool)(resources.GetObject("tblVentilation.ShowHelp1"))));
            // 
            // uneFlowRate
            // 
            this.helpProvider2.SetHelpKeyword(this.uneFlowRate, resources.GetString("uneFlowRate.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneFlowRate, resources.GetString("uneFlowRate.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneFlowRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFlowRate.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneFlowRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFlowRate.HelpNavigator1"))));
            resources.ApplyResources(this.uneFlowRate, "uneFlowRate");
            this.uneFlowRate.MaskInput = MaskInput1P2D;
            this.uneFlowRate.MaxValue = 1D;
            this.uneFlowRate.MinValue = 0;
            this.uneFlowRate.Name = "uneFlowRate";
            this.uneFlowRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFlowRate.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFlowRate, ((bool)(resources.GetObject("uneFlowRate.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneFlowRate, ((bool)(resources.GetObject("uneFlowRate.ShowHelp1"))));
            this.uneFlowRate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblFlowRate
            // 
            resources.ApplyResources(this.lblFlowRate, "lblFlowRate");
            this.tblVentilation.SetColumnSpan(this.lblFlowRate, 2);
            this.lblFlowRate.Name = "lblFlowRate";
            this.helpProvider2.SetShowHelp(this.lblFlowRate, ((bool)(resources.GetObject("lblFlowRate.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFlowRate, ((bool)(resources.GetObject("lblFlowRate.ShowHelp1"))));
            // 
            // lblLocalHeatRecoverySystemXValue
            // 
            resources.ApplyResources(this.lblLocalHeatRecoverySystemXValue, "lblLocalHeatRecoverySystemXValue");
            this.tblVentilation.SetColumnSpan(this.lblLocalHeatRecoverySystemXValue, 2);
            this.lblLocalHeatRecoverySystemXValue.Name = "lblLocalHeatRecoverySystemXValue";
            this.helpProvider2.SetShowHelp(this.lblLocalHeatRecoverySystemXValue, ((bool)(resources.GetObject("lblLocalHeatRecoverySystemXValue.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLocalHeatRecoverySystemXValue, ((bool)(resources.GetObject("lblLocalHeatRecoverySystemXValue.ShowHelp1"))));
            // 
            // lblSpecifiesSupplyFlow
            // 
            resources.ApplyResources(this.lblSpecifiesSupplyFlow, "lblSpecifiesSupplyFlow");
            this.tblVentilation.SetColumnSpan(this.lblSpecifiesSupplyFlow, 2);
            this.lblSpecifiesSupplyFlow.Name = "lblSpecifiesSupplyFlow";
            this.helpProvider2.SetShowHelp(this.lblSpecifiesSupplyFlow, ((bool)(resources.GetObject("lblSpecifiesSupplyFlow.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblSpecifiesSupplyFlow, ((bool)(resources.GetObject("lblSpecifiesSupplyFlow.ShowHelp1"))));
            // 
            // chkUsesMaximumPurgeCapacityForCoolingNeed
            // 
            resources.ApplyResources(this.chkUsesMaximumPurgeCapacityForCoolingNeed, "chkUsesMaximumPurgeCapacityForCoolingNeed");
            this.tblVentilation.SetColumnSpan(this.chkUsesMaximumPurgeCapacityForCoolingNeed, 6);
            this.helpProvider1.SetHelpKeyword(this.chkUsesMaximumPurgeCapacityForCoolingNeed, resources.GetString("chkUsesMaximumPurgeCapacityForCoolingNeed.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkUsesMaximumPurgeCapacityForCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkUsesMaximumPurgeCapacityForCoolingNeed.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.chkUsesMaximumPurgeCapacityForCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkUsesMaximumPurgeCapacityForCoolingNeed.HelpNavigator1"))));
            this.chkUsesMaximumPurgeCapacityForCoolingNeed.Name = "chkUsesMaximumPurgeCapacityForCoolingNeed";
            this.helpProvider1.SetShowHelp(this.chkUsesMaximumPurgeCapacityForCoolingNeed, ((bool)(resources.GetObject("chkUsesMaximumPurgeCapacityForCoolingNeed.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.chkUsesMaximumPurgeCapacityForCoolingNeed, ((bool)(resources.GetObject("chkUsesMaximumPurgeCapacityForCoolingNeed.ShowHelp1"))));
            // 
            // tableLayoutPanelVentilationFlowRatesHeatLoss
            // 
            resources.ApplyResources(this.tableLayoutPanelVentilationFlowRatesHeatLoss, "tableLayoutPanelVentilationFlowRatesHeatLoss");
            this.tableLayoutPanelVentilationFlowRatesHeatLoss.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelVentilationFlowRatesHeatLoss.Controls.Add(this.uneVentilationFactorHeatLoss, 0, 1);
            this.tableLayoutPanelVentilationFlowRatesHeatLoss.Controls.Add(this.uneVentilationHeatLoss, 0, 0);
            this.tableLayoutPanelVentilationFlowRatesHeatLoss.Name = "tableLayoutPanelVentilationFlowRatesHeatLoss";
            this.helpProvider2.SetShowHelp(this.tableLayoutPanelVentilationFlowRatesHeatLoss, ((bool)(resources.GetObject("tableLayoutPanelVentilationFlowRatesHeatLoss.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelVentilationFlowRatesHeatLoss, ((bool)(resources.GetObject("tableLayoutPanelVentilationFlowRatesHeatLoss.ShowHelp1"))));
            // 
            // uneVentilationFactorHeatLoss
            // 
            this.helpProvider2.SetHelpKeyword(this.uneVentilationFactorHeatLoss, resources.GetString("uneVentilationFactorHeatLoss.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneVentilationFactorHeatLoss, resources.GetString("uneVentilationFactorHeatLoss.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneVentilationFactorHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationFactorHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneVentilationFactorHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationFactorHeatLoss.HelpNavigator1"))));
            resources.ApplyResources(this.uneVentilationFactorHeatLoss, "uneVentilationFactorHeatLoss");
            this.uneVentilationFactorHeatLoss.MaskInput = MaskInput1P2D;
            this.uneVentilationFactorHeatLoss.MaxValue = 9.99D;
            this.uneVentilationFactorHeatLoss.MinValue = 0;
            this.uneVentilationFactorHeatLoss.Name = "uneVentilationFactorHeatLoss";
            this.uneVentilationFactorHeatLoss.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVentilationFactorHeatLoss.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVentilationFactorHeatLoss, ((bool)(resources.GetObject("uneVentilationFactorHeatLoss.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneVentilationFactorHeatLoss, ((bool)(resources.GetObject("uneVentilationFactorHeatLoss.ShowHelp1"))));
            this.uneVentilationFactorHeatLoss.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneVentilationHeatLoss
            // 
            this.helpProvider2.SetHelpKeyword(this.uneVentilationHeatLoss, resources.GetString("uneVentilationHeatLoss.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneVentilationHeatLoss, resources.GetString("uneVentilationHeatLoss.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneVentilationHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneVentilationHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationHeatLoss.HelpNavigator1"))));
            resources.ApplyResources(this.uneVentilationHeatLoss, "uneVentilationHeatLoss");
            this.uneVentilationHeatLoss.MaskInput = "-nnn.nnn";
            this.uneVentilationHeatLoss.MinValue = 0;
            this.uneVentilationHeatLoss.Name = "uneVentilationHeatLoss";
            this.uneVentilationHeatLoss.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVentilationHeatLoss.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVentilationHeatLoss, ((bool)(resources.GetObject("uneVentilationHeatLoss.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneVentilationHeatLoss, ((bool)(resources.GetObject("uneVentilationHeatLoss.ShowHelp1"))));
            this.uneVentilationHeatLoss.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblVentilationHeatLoss
            // 
            resources.ApplyResources(this.lblVentilationHeatLoss, "lblVentilationHeatLoss");
            this.tblVentilation.SetColumnSpan(this.lblVentilationHeatLoss, 2);
            this.lblVentilationHeatLoss.Name = "lblVentilationHeatLoss";
            this.helpProvider2.SetShowHelp(this.lblVentilationHeatLoss, ((bool)(resources.GetObject("lblVentilationHeatLoss.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVentilationHeatLoss, ((bool)(resources.GetObject("lblVentilationHeatLoss.ShowHelp1"))));
            // 
            // chkUsesMaximumSystemCapacityForCoolingNeed
            // 
            resources.ApplyResources(this.chkUsesMaximumSystemCapacityForCoolingNeed, "chkUsesMaximumSystemCapacityForCoolingNeed");
            this.tblVentilation.SetColumnSpan(this.chkUsesMaximumSystemCapacityForCoolingNeed, 6);
            this.helpProvider1.SetHelpKeyword(this.chkUsesMaximumSystemCapacityForCoolingNeed, resources.GetString("chkUsesMaximumSystemCapacityForCoolingNeed.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkUsesMaximumSystemCapacityForCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkUsesMaximumSystemCapacityForCoolingNeed.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.chkUsesMaximumSystemCapacityForCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkUsesMaximumSystemCapacityForCoolingNeed.HelpNavigator1"))));
            this.chkUsesMaximumSystemCapacityForCoolingNeed.Name = "chkUsesMaximumSystemCapacityForCoolingNeed";
            this.helpProvider1.SetShowHelp(this.chkUsesMaximumSystemCapacityForCoolingNeed, ((bool)(resources.GetObject("chkUsesMaximumSystemCapacityForCoolingNeed.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.chkUsesMaximumSystemCapacityForCoolingNeed, ((bool)(resources.GetObject("chkUsesMaximumSystemCapacityForCoolingNeed.ShowHelp1"))));
            // 
            // lblPurgeVentilationProvision
            // 
            resources.ApplyResources(this.lblPurgeVentilationProvision, "lblPurgeVentilationProvision");
            this.tblVentilation.SetColumnSpan(this.lblPurgeVentilationProvision, 2);
            this.lblPurgeVentilationProvision.Name = "lblPurgeVentilationProvision";
            this.helpProvider2.SetShowHelp(this.lblPurgeVentilationProvision, ((bool)(resources.GetObject("lblPurgeVentilationProvision.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblPurgeVentilationProvision, ((bool)(resources.GetObject("lblPurgeVentilationProvision.ShowHelp1"))));
            // 
            // cmbPurgeVentilationProvision
            // 
            this.tblVentilation.SetColumnSpan(this.cmbPurgeVentilationProvision, 4);
            this.cmbPurgeVentilationProvision.DropDownListWidth = -1;
            this.cmbPurgeVentilationProvision.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbPurgeVentilationProvision, resources.GetString("cmbPurgeVentilationProvision.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbPurgeVentilationProvision, resources.GetString("cmbPurgeVentilationProvision.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbPurgeVentilationProvision, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPurgeVentilationProvision.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbPurgeVentilationProvision, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPurgeVentilationProvision.HelpNavigator1"))));
            resources.ApplyResources(this.cmbPurgeVentilationProvision, "cmbPurgeVentilationProvision");
            this.cmbPurgeVentilationProvision.Name = "cmbPurgeVentilationProvision";
            this.helpProvider1.SetShowHelp(this.cmbPurgeVentilationProvision, ((bool)(resources.GetObject("cmbPurgeVentilationProvision.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbPurgeVentilationProvision, ((bool)(resources.GetObject("cmbPurgeVentilationProvision.ShowHelp1"))));
            // 
            // lblSupplySource
            // 
            resources.ApplyResources(this.lblSupplySource, "lblSupplySource");
            this.lblSupplySource.Name = "lblSupplySource";
            this.helpProvider2.SetShowHelp(this.lblSupplySource, ((bool)(resources.GetObject("lblSupplySource.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblSupplySource, ((bool)(resources.GetObject("lblSupplySource.ShowHelp1"))));
            // 
            // lblEpgVentilation
            // 
            resources.ApplyResources(this.lblEpgVentilation, "lblEpgVentilation");
            this.tblVentilation.SetColumnSpan(this.lblEpgVentilation, 2);
            this.lblEpgVentilation.Name = "lblEpgVentilation";
            this.helpProvider2.SetShowHelp(this.lblEpgVentilation, ((bool)(resources.GetObject("lblEpgVentilation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEpgVentilation, ((bool)(resources.GetObject("lblEpgVentilation.ShowHelp1"))));
            // 
            // lblVentilationBuildingSimulation
            // 
            resources.ApplyResources(this.lblVentilationBuildingSimulation, "lblVentilationBuildingSimulation");
            this.tblVentilation.SetColumnSpan(this.lblVentilationBuildingSimulation, 2);
            this.lblVentilationBuildingSimulation.Name = "lblVentilationBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.lblVentilationBuildingSimulation, ((bool)(resources.GetObject("lblVentilationBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVentilationBuildingSimulation, ((bool)(resources.GetObject("lblVentilationBuildingSimulation.ShowHelp1"))));
            // 
            // chkUsesFlowRate
            // 
            resources.ApplyResources(this.chkUsesFlowRate, "chkUsesFlowRate");
            this.tblVentilation.SetColumnSpan(this.chkUsesFlowRate, 6);
            this.helpProvider1.SetHelpKeyword(this.chkUsesFlowRate, resources.GetString("chkUsesFlowRate.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkUsesFlowRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkUsesFlowRate.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.chkUsesFlowRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkUsesFlowRate.HelpNavigator1"))));
            this.chkUsesFlowRate.Name = "chkUsesFlowRate";
            this.helpProvider1.SetShowHelp(this.chkUsesFlowRate, ((bool)(resources.GetObject("chkUsesFlowRate.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.chkUsesFlowRate, ((bool)(resources.GetObject("chkUsesFlowRate.ShowHelp1"))));
            // 
            // uneLocalHeatRecoverySystemXValue
            // 
            this.helpProvider2.SetHelpKeyword(this.uneLocalHeatRecoverySystemXValue, resources.GetString("uneLocalHeatRecoverySystemXValue.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneLocalHeatRecoverySystemXValue, resources.GetString("uneLocalHeatRecoverySystemXValue.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneLocalHeatRecoverySystemXValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLocalHeatRecoverySystemXValue.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneLocalHeatRecoverySystemXValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLocalHeatRecoverySystemXValue.HelpNavigator1"))));
            resources.ApplyResources(this.uneLocalHeatRecoverySystemXValue, "uneLocalHeatRecoverySystemXValue");
            this.uneLocalHeatRecoverySystemXValue.MaskInput = MaskInput1P2D;
            this.uneLocalHeatRecoverySystemXValue.MaxValue = 9.99D;
            this.uneLocalHeatRecoverySystemXValue.MinValue = 0;
            this.uneLocalHeatRecoverySystemXValue.Name = "uneLocalHeatRecoverySystemXValue";
            this.uneLocalHeatRecoverySystemXValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneLocalHeatRecoverySystemXValue.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneLocalHeatRecoverySystemXValue, ((bool)(resources.GetObject("uneLocalHeatRecoverySystemXValue.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneLocalHeatRecoverySystemXValue, ((bool)(resources.GetObject("uneLocalHeatRecoverySystemXValue.ShowHelp1"))));
            this.uneLocalHeatRecoverySystemXValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // tblVentilationFlowRatesBuildingSimulation
            // 
            resources.ApplyResources(this.tblVentilationFlowRatesBuildingSimulation, "tblVentilationFlowRatesBuildingSimulation");
            this.tblVentilationFlowRatesBuildingSimulation.BackColor = System.Drawing.Color.Transparent;
            this.tblVentilation.SetColumnSpan(this.tblVentilationFlowRatesBuildingSimulation, 6);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.cmbWindSpeedUnitOpenWindows, 4, 3);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.uneWindSpeed6msOpenWindows, 3, 3);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.uneWindSpeed3msOpenWindows, 2, 3);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.uneWindSpeed0msOpenWindows, 1, 3);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblWindSpeed0msOpenWindows, 1, 2);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblWindSpeed3msOpenWindows, 2, 2);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblWindSpeed6msOpenWindows, 3, 2);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblWindSpeedOpenWindows, 4, 2);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblWindSpeedFlowRatesOpenWindows, 0, 3);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblVentilationDayBuildingSimulation, 1, 0);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.uneVentilationDayBuildingSimulation, 1, 1);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblVentilationNightBuildingSimulation, 2, 0);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.uneVentilationNightBuildingSimulation, 2, 1);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblVentilationNightVentilationBuildingSimulation, 3, 0);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.uneVentilationNightVentilationBuildingSimulation, 3, 1);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.cmbVentilationUnitBuildingSimulation, 4, 1);
            this.tblVentilationFlowRatesBuildingSimulation.Controls.Add(this.lblVentilationFlowRatesBuildingSimulation, 0, 1);
            this.tblVentilationFlowRatesBuildingSimulation.Name = "tblVentilationFlowRatesBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.tblVentilationFlowRatesBuildingSimulation, ((bool)(resources.GetObject("tblVentilationFlowRatesBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblVentilationFlowRatesBuildingSimulation, ((bool)(resources.GetObject("tblVentilationFlowRatesBuildingSimulation.ShowHelp1"))));
            // 
            // cmbWindSpeedUnitOpenWindows
            // 
            this.cmbWindSpeedUnitOpenWindows.DropDownListWidth = -1;
            this.cmbWindSpeedUnitOpenWindows.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbWindSpeedUnitOpenWindows, resources.GetString("cmbWindSpeedUnitOpenWindows.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbWindSpeedUnitOpenWindows, resources.GetString("cmbWindSpeedUnitOpenWindows.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbWindSpeedUnitOpenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWindSpeedUnitOpenWindows.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbWindSpeedUnitOpenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWindSpeedUnitOpenWindows.HelpNavigator1"))));
            resources.ApplyResources(this.cmbWindSpeedUnitOpenWindows, "cmbWindSpeedUnitOpenWindows");
            this.cmbWindSpeedUnitOpenWindows.Name = "cmbWindSpeedUnitOpenWindows";
            this.helpProvider1.SetShowHelp(this.cmbWindSpeedUnitOpenWindows, ((bool)(resources.GetObject("cmbWindSpeedUnitOpenWindows.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbWindSpeedUnitOpenWindows, ((bool)(resources.GetObject("cmbWindSpeedUnitOpenWindows.ShowHelp1"))));
            // 
            // uneWindSpeed6msOpenWindows
            // 
            this.helpProvider2.SetHelpKeyword(this.uneWindSpeed6msOpenWindows, resources.GetString("uneWindSpeed6msOpenWindows.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneWindSpeed6msOpenWindows, resources.GetString("uneWindSpeed6msOpenWindows.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneWindSpeed6msOpenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed6msOpenWindows.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneWindSpeed6msOpenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed6msOpenWindows.HelpNavigator1"))));
            resources.ApplyResources(this.uneWindSpeed6msOpenWindows, "uneWindSpeed6msOpenWindows");
            this.uneWindSpeed6msOpenWindows.MaskInput = "-nnn.nnn";
            this.uneWindSpeed6msOpenWindows.MinValue = 0;
            this.uneWindSpeed6msOpenWindows.Name = "uneWindSpeed6msOpenWindows";
            this.uneWindSpeed6msOpenWindows.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWindSpeed6msOpenWindows.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneWindSpeed6msOpenWindows, ((bool)(resources.GetObject("uneWindSpeed6msOpenWindows.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneWindSpeed6msOpenWindows, ((bool)(resources.GetObject("uneWindSpeed6msOpenWindows.ShowHelp1"))));
            this.uneWindSpeed6msOpenWindows.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneWindSpeed3msOpenWindows
            // 
            this.helpProvider2.SetHelpKeyword(this.uneWindSpeed3msOpenWindows, resources.GetString("uneWindSpeed3msOpenWindows.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneWindSpeed3msOpenWindows, resources.GetString("uneWindSpeed3msOpenWindows.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneWindSpeed3msOpenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed3msOpenWindows.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneWindSpeed3msOpenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed3msOpenWindows.HelpNavigator1"))));
            resources.ApplyResources(this.uneWindSpeed3msOpenWindows, "uneWindSpeed3msOpenWindows");
            this.uneWindSpeed3msOpenWindows.MaskInput = "-nnn.nnn";
            this.uneWindSpeed3msOpenWindows.MinValue = 0;
            this.uneWindSpeed3msOpenWindows.Name = "uneWindSpeed3msOpenWindows";
            this.uneWindSpeed3msOpenWindows.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWindSpeed3msOpenWindows.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneWindSpeed3msOpenWindows, ((bool)(resources.GetObject("uneWindSpeed3msOpenWindows.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneWindSpeed3msOpenWindows, ((bool)(resources.GetObject("uneWindSpeed3msOpenWindows.ShowHelp1"))));
            this.uneWindSpeed3msOpenWindows.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneWindSpeed0msOpenWindows
            // 
            this.helpProvider2.SetHelpKeyword(this.uneWindSpeed0msOpenWindows, resources.GetString("uneWindSpeed0msOpenWindows.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneWindSpeed0msOpenWindows, resources.GetString("uneWindSpeed0msOpenWindows.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneWindSpeed0msOpenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed0msOpenWindows.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneWindSpeed0msOpenWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed0msOpenWindows.HelpNavigator1"))));
            resources.ApplyResources(this.uneWindSpeed0msOpenWindows, "uneWindSpeed0msOpenWindows");
            this.uneWindSpeed0msOpenWindows.MaskInput = "-nnn.nnn";
            this.uneWindSpeed0msOpenWindows.MinValue = 0;
            this.uneWindSpeed0msOpenWindows.Name = "uneWindSpeed0msOpenWindows";
            this.uneWindSpeed0msOpenWindows.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWindSpeed0msOpenWindows.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneWindSpeed0msOpenWindows, ((bool)(resources.GetObject("uneWindSpeed0msOpenWindows.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneWindSpeed0msOpenWindows, ((bool)(resources.GetObject("uneWindSpeed0msOpenWindows.ShowHelp1"))));
            this.uneWindSpeed0msOpenWindows.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblWindSpeed0msOpenWindows
            // 
            resources.ApplyResources(this.lblWindSpeed0msOpenWindows, "lblWindSpeed0msOpenWindows");
            this.lblWindSpeed0msOpenWindows.Name = "lblWindSpeed0msOpenWindows";
            this.helpProvider2.SetShowHelp(this.lblWindSpeed0msOpenWindows, ((bool)(resources.GetObject("lblWindSpeed0msOpenWindows.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeed0msOpenWindows, ((bool)(resources.GetObject("lblWindSpeed0msOpenWindows.ShowHelp1"))));
            // 
            // lblWindSpeed3msOpenWindows
            // 
            resources.ApplyResources(this.lblWindSpeed3msOpenWindows, "lblWindSpeed3msOpenWindows");
            this.lblWindSpeed3msOpenWindows.Name = "lblWindSpeed3msOpenWindows";
            this.helpProvider2.SetShowHelp(this.lblWindSpeed3msOpenWindows, ((bool)(resources.GetObject("lblWindSpeed3msOpenWindows.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeed3msOpenWindows, ((bool)(resources.GetObject("lblWindSpeed3msOpenWindows.ShowHelp1"))));
            // 
            // lblWindSpeed6msOpenWindows
            // 
            resources.ApplyResources(this.lblWindSpeed6msOpenWindows, "lblWindSpeed6msOpenWindows");
            this.lblWindSpeed6msOpenWindows.Name = "lblWindSpeed6msOpenWindows";
            this.helpProvider2.SetShowHelp(this.lblWindSpeed6msOpenWindows, ((bool)(resources.GetObject("lblWindSpeed6msOpenWindows.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeed6msOpenWindows, ((bool)(resources.GetObject("lblWindSpeed6msOpenWindows.ShowHelp1"))));
            // 
            // lblWindSpeedOpenWindows
            // 
            resources.ApplyResources(this.lblWindSpeedOpenWindows, "lblWindSpeedOpenWindows");
            this.lblWindSpeedOpenWindows.Name = "lblWindSpeedOpenWindows";
            this.helpProvider2.SetShowHelp(this.lblWindSpeedOpenWindows, ((bool)(resources.GetObject("lblWindSpeedOpenWindows.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeedOpenWindows, ((bool)(resources.GetObject("lblWindSpeedOpenWindows.ShowHelp1"))));
            // 
            // lblWindSpeedFlowRatesOpenWindows
            // 
            resources.ApplyResources(this.lblWindSpeedFlowRatesOpenWindows, "lblWindSpeedFlowRatesOpenWindows");
            this.lblWindSpeedFlowRatesOpenWindows.Name = "lblWindSpeedFlowRatesOpenWindows";
            this.helpProvider2.SetShowHelp(this.lblWindSpeedFlowRatesOpenWindows, ((bool)(resources.GetObject("lblWindSpeedFlowRatesOpenWindows.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeedFlowRatesOpenWindows, ((bool)(resources.GetObject("lblWindSpeedFlowRatesOpenWindows.ShowHelp1"))));
            // 
            // lblVentilationDayBuildingSimulation
            // 
            resources.ApplyResources(this.lblVentilationDayBuildingSimulation, "lblVentilationDayBuildingSimulation");
            this.lblVentilationDayBuildingSimulation.Name = "lblVentilationDayBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.lblVentilationDayBuildingSimulation, ((bool)(resources.GetObject("lblVentilationDayBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVentilationDayBuildingSimulation, ((bool)(resources.GetObject("lblVentilationDayBuildingSimulation.ShowHelp1"))));
            // 
            // uneVentilationDayBuildingSimulation
            // 
            this.helpProvider2.SetHelpKeyword(this.uneVentilationDayBuildingSimulation, resources.GetString("uneVentilationDayBuildingSimulation.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneVentilationDayBuildingSimulation, resources.GetString("uneVentilationDayBuildingSimulation.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneVentilationDayBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationDayBuildingSimulation.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneVentilationDayBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationDayBuildingSimulation.HelpNavigator1"))));
            resources.ApplyResources(this.uneVentilationDayBuildingSimulation, "uneVentilationDayBuildingSimulation");
            this.uneVentilationDayBuildingSimulation.MaskInput = "-nnn.nnn";
            this.uneVentilationDayBuildingSimulation.MinValue = 0;
            this.uneVentilationDayBuildingSimulation.Name = "uneVentilationDayBuildingSimulation";
            this.uneVentilationDayBuildingSimulation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVentilationDayBuildingSimulation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVentilationDayBuildingSimulation, ((bool)(resources.GetObject("uneVentilationDayBuildingSimulation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneVentilationDayBuildingSimulation, ((bool)(resources.GetObject("uneVentilationDayBuildingSimulation.ShowHelp1"))));
            this.uneVentilationDayBuildingSimulation.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblVentilationNightBuildingSimulation
            // 
            resources.ApplyResources(this.lblVentilationNightBuildingSimulation, "lblVentilationNightBuildingSimulation");
            this.lblVentilationNightBuildingSimulation.Name = "lblVentilationNightBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.lblVentilationNightBuildingSimulation, ((bool)(resources.GetObject("lblVentilationNightBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVentilationNightBuildingSimulation, ((bool)(resources.GetObject("lblVentilationNightBuildingSimulation.ShowHelp1"))));
            // 
            // uneVentilationNightBuildingSimulation
            // 
            this.helpProvider2.SetHelpKeyword(this.uneVentilationNightBuildingSimulation, resources.GetString("uneVentilationNightBuildingSimulation.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneVentilationNightBuildingSimulation, resources.GetString("uneVentilationNightBuildingSimulation.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneVentilationNightBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationNightBuildingSimulation.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneVentilationNightBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationNightBuildingSimulation.HelpNavigator1"))));
            resources.ApplyResources(this.uneVentilationNightBuildingSimulation, "uneVentilationNightBuildingSimulation");
            this.uneVentilationNightBuildingSimulation.MaskInput = "-nnn.nnn";
            this.uneVentilationNightBuildingSimulation.MinValue = 0;
            this.uneVentilationNightBuildingSimulation.Name = "uneVentilationNightBuildingSimulation";
            this.uneVentilationNightBuildingSimulation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVentilationNightBuildingSimulation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVentilationNightBuildingSimulation, ((bool)(resources.GetObject("uneVentilationNightBuildingSimulation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneVentilationNightBuildingSimulation, ((bool)(resources.GetObject("uneVentilationNightBuildingSimulation.ShowHelp1"))));
            this.uneVentilationNightBuildingSimulation.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblVentilationNightVentilationBuildingSimulation
            // 
            resources.ApplyResources(this.lblVentilationNightVentilationBuildingSimulation, "lblVentilationNightVentilationBuildingSimulation");
            this.tblVentilationFlowRatesBuildingSimulation.SetColumnSpan(this.lblVentilationNightVentilationBuildingSimulation, 2);
            this.lblVentilationNightVentilationBuildingSimulation.Name = "lblVentilationNightVentilationBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.lblVentilationNightVentilationBuildingSimulation, ((bool)(resources.GetObject("lblVentilationNightVentilationBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVentilationNightVentilationBuildingSimulation, ((bool)(resources.GetObject("lblVentilationNightVentilationBuildingSimulation.ShowHelp1"))));
            // 
            // uneVentilationNightVentilationBuildingSimulation
            // 
            this.helpProvider2.SetHelpKeyword(this.uneVentilationNightVentilationBuildingSimulation, resources.GetString("uneVentilationNightVentilationBuildingSimulation.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneVentilationNightVentilationBuildingSimulation, resources.GetString("uneVentilationNightVentilationBuildingSimulation.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneVentilationNightVentilationBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationNightVentilationBuildingSimulation.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneVentilationNightVentilationBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationNightVentilationBuildingSimulation.HelpNavigator1"))));
            resources.ApplyResources(this.uneVentilationNightVentilationBuildingSimulation, "uneVentilationNightVentilationBuildingSimulation");
            this.uneVentilationNightVentilationBuildingSimulation.MaskInput = "-nnn.nnn";
            this.uneVentilationNightVentilationBuildingSimulation.MinValue = 0;
            this.uneVentilationNightVentilationBuildingSimulation.Name = "uneVentilationNightVentilationBuildingSimulation";
            this.uneVentilationNightVentilationBuildingSimulation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVentilationNightVentilationBuildingSimulation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVentilationNightVentilationBuildingSimulation, ((bool)(resources.GetObject("uneVentilationNightVentilationBuildingSimulation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneVentilationNightVentilationBuildingSimulation, ((bool)(resources.GetObject("uneVentilationNightVentilationBuildingSimulation.ShowHelp1"))));
            this.uneVentilationNightVentilationBuildingSimulation.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbVentilationUnitBuildingSimulation
            // 
            this.cmbVentilationUnitBuildingSimulation.DropDownListWidth = -1;
            this.cmbVentilationUnitBuildingSimulation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationUnitBuildingSimulation, resources.GetString("cmbVentilationUnitBuildingSimulation.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbVentilationUnitBuildingSimulation, resources.GetString("cmbVentilationUnitBuildingSimulation.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbVentilationUnitBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationUnitBuildingSimulation.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationUnitBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationUnitBuildingSimulation.HelpNavigator1"))));
            resources.ApplyResources(this.cmbVentilationUnitBuildingSimulation, "cmbVentilationUnitBuildingSimulation");
            this.cmbVentilationUnitBuildingSimulation.Name = "cmbVentilationUnitBuildingSimulation";
            this.helpProvider1.SetShowHelp(this.cmbVentilationUnitBuildingSimulation, ((bool)(resources.GetObject("cmbVentilationUnitBuildingSimulation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbVentilationUnitBuildingSimulation, ((bool)(resources.GetObject("cmbVentilationUnitBuildingSimulation.ShowHelp1"))));
            // 
            // lblVentilationFlowRatesBuildingSimulation
            // 
            resources.ApplyResources(this.lblVentilationFlowRatesBuildingSimulation, "lblVentilationFlowRatesBuildingSimulation");
            this.lblVentilationFlowRatesBuildingSimulation.Name = "lblVentilationFlowRatesBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.lblVentilationFlowRatesBuildingSimulation, ((bool)(resources.GetObject("lblVentilationFlowRatesBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVentilationFlowRatesBuildingSimulation, ((bool)(resources.GetObject("lblVentilationFlowRatesBuildingSimulation.ShowHelp1"))));
            // 
            // cmbSpecifiesSupplyFlow
            // 
            this.tblVentilation.SetColumnSpan(this.cmbSpecifiesSupplyFlow, 5);
            this.cmbSpecifiesSupplyFlow.DropDownListWidth = -1;
            this.cmbSpecifiesSupplyFlow.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSpecifiesSupplyFlow, resources.GetString("cmbSpecifiesSupplyFlow.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbSpecifiesSupplyFlow, resources.GetString("cmbSpecifiesSupplyFlow.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbSpecifiesSupplyFlow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSpecifiesSupplyFlow.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbSpecifiesSupplyFlow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSpecifiesSupplyFlow.HelpNavigator1"))));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.cmbSpecifiesSupplyFlow.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this.cmbSpecifiesSupplyFlow, "cmbSpecifiesSupplyFlow");
            this.cmbSpecifiesSupplyFlow.Name = "cmbSpecifiesSupplyFlow";
            this.helpProvider1.SetShowHelp(this.cmbSpecifiesSupplyFlow, ((bool)(resources.GetObject("cmbSpecifiesSupplyFlow.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbSpecifiesSupplyFlow, ((bool)(resources.GetObject("cmbSpecifiesSupplyFlow.ShowHelp1"))));
            // 
            // cmbVentilationTypeHeatLoss
            // 
            this.tblVentilation.SetColumnSpan(this.cmbVentilationTypeHeatLoss, 3);
            this.cmbVentilationTypeHeatLoss.DropDownListWidth = -1;
            this.cmbVentilationTypeHeatLoss.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationTypeHeatLoss, resources.GetString("cmbVentilationTypeHeatLoss.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbVentilationTypeHeatLoss, resources.GetString("cmbVentilationTypeHeatLoss.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbVentilationTypeHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationTypeHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationTypeHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationTypeHeatLoss.HelpNavigator1"))));
            resources.ApplyResources(this.cmbVentilationTypeHeatLoss, "cmbVentilationTypeHeatLoss");
            this.cmbVentilationTypeHeatLoss.Name = "cmbVentilationTypeHeatLoss";
            this.helpProvider1.SetShowHelp(this.cmbVentilationTypeHeatLoss, ((bool)(resources.GetObject("cmbVentilationTypeHeatLoss.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbVentilationTypeHeatLoss, ((bool)(resources.GetObject("cmbVentilationTypeHeatLoss.ShowHelp1"))));
            // 
            // cmbSupplySource
            // 
            this.tblVentilation.SetColumnSpan(this.cmbSupplySource, 5);
            this.cmbSupplySource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSupplySource, resources.GetString("cmbSupplySource.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbSupplySource, resources.GetString("cmbSupplySource.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbSupplySource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSupplySource.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbSupplySource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSupplySource.HelpNavigator1"))));
            resources.ApplyResources(this.cmbSupplySource, "cmbSupplySource");
            this.cmbSupplySource.Name = "cmbSupplySource";
            this.helpProvider1.SetShowHelp(this.cmbSupplySource, ((bool)(resources.GetObject("cmbSupplySource.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbSupplySource, ((bool)(resources.GetObject("cmbSupplySource.ShowHelp1"))));
            // 
            // cmbVentilationTypeBuildingSimulation
            // 
            resources.ApplyResources(this.cmbVentilationTypeBuildingSimulation, "cmbVentilationTypeBuildingSimulation");
            this.tblVentilation.SetColumnSpan(this.cmbVentilationTypeBuildingSimulation, 3);
            this.cmbVentilationTypeBuildingSimulation.DropDownListWidth = -1;
            this.cmbVentilationTypeBuildingSimulation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationTypeBuildingSimulation, resources.GetString("cmbVentilationTypeBuildingSimulation.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbVentilationTypeBuildingSimulation, resources.GetString("cmbVentilationTypeBuildingSimulation.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbVentilationTypeBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationTypeBuildingSimulation.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationTypeBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationTypeBuildingSimulation.HelpNavigator1"))));
            this.cmbVentilationTypeBuildingSimulation.Name = "cmbVentilationTypeBuildingSimulation";
            this.helpProvider1.SetShowHelp(this.cmbVentilationTypeBuildingSimulation, ((bool)(resources.GetObject("cmbVentilationTypeBuildingSimulation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbVentilationTypeBuildingSimulation, ((bool)(resources.GetObject("cmbVentilationTypeBuildingSimulation.ShowHelp1"))));
            // 
            // cmbFlowRateUnit
            // 
            this.tblVentilation.SetColumnSpan(this.cmbFlowRateUnit, 3);
            this.cmbFlowRateUnit.DropDownListWidth = -1;
            this.cmbFlowRateUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbFlowRateUnit, resources.GetString("cmbFlowRateUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbFlowRateUnit, resources.GetString("cmbFlowRateUnit.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbFlowRateUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFlowRateUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbFlowRateUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFlowRateUnit.HelpNavigator1"))));
            resources.ApplyResources(this.cmbFlowRateUnit, "cmbFlowRateUnit");
            this.cmbFlowRateUnit.Name = "cmbFlowRateUnit";
            this.helpProvider1.SetShowHelp(this.cmbFlowRateUnit, ((bool)(resources.GetObject("cmbFlowRateUnit.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbFlowRateUnit, ((bool)(resources.GetObject("cmbFlowRateUnit.ShowHelp1"))));
            // 
            // cmbLocalHeatRecoverySystemXUnit
            // 
            this.tblVentilation.SetColumnSpan(this.cmbLocalHeatRecoverySystemXUnit, 3);
            this.cmbLocalHeatRecoverySystemXUnit.DropDownListWidth = -1;
            this.cmbLocalHeatRecoverySystemXUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbLocalHeatRecoverySystemXUnit, resources.GetString("cmbLocalHeatRecoverySystemXUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbLocalHeatRecoverySystemXUnit, resources.GetString("cmbLocalHeatRecoverySystemXUnit.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbLocalHeatRecoverySystemXUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbLocalHeatRecoverySystemXUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbLocalHeatRecoverySystemXUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbLocalHeatRecoverySystemXUnit.HelpNavigator1"))));
            resources.ApplyResources(this.cmbLocalHeatRecoverySystemXUnit, "cmbLocalHeatRecoverySystemXUnit");
            this.cmbLocalHeatRecoverySystemXUnit.Name = "cmbLocalHeatRecoverySystemXUnit";
            this.helpProvider1.SetShowHelp(this.cmbLocalHeatRecoverySystemXUnit, ((bool)(resources.GetObject("cmbLocalHeatRecoverySystemXUnit.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbLocalHeatRecoverySystemXUnit, ((bool)(resources.GetObject("cmbLocalHeatRecoverySystemXUnit.ShowHelp1"))));
            // 
            // doubleBufferedTableLayoutPanel3
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel3, "doubleBufferedTableLayoutPanel3");
            this.doubleBufferedTableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.cmbVentilationUnitHeatLoss, 0, 0);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblVentilationFactorHeatLoss, 0, 1);
            this.doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
            this.helpProvider2.SetShowHelp(this.doubleBufferedTableLayoutPanel3, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel3, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel3.ShowHelp1"))));
            // 
            // cmbVentilationUnitHeatLoss
            // 
            this.cmbVentilationUnitHeatLoss.DropDownListWidth = -1;
            this.cmbVentilationUnitHeatLoss.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationUnitHeatLoss, resources.GetString("cmbVentilationUnitHeatLoss.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbVentilationUnitHeatLoss, resources.GetString("cmbVentilationUnitHeatLoss.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbVentilationUnitHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationUnitHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationUnitHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationUnitHeatLoss.HelpNavigator1"))));
            resources.ApplyResources(this.cmbVentilationUnitHeatLoss, "cmbVentilationUnitHeatLoss");
            this.cmbVentilationUnitHeatLoss.Name = "cmbVentilationUnitHeatLoss";
            this.helpProvider1.SetShowHelp(this.cmbVentilationUnitHeatLoss, ((bool)(resources.GetObject("cmbVentilationUnitHeatLoss.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbVentilationUnitHeatLoss, ((bool)(resources.GetObject("cmbVentilationUnitHeatLoss.ShowHelp1"))));
            // 
            // lblVentilationFactorHeatLoss
            // 
            resources.ApplyResources(this.lblVentilationFactorHeatLoss, "lblVentilationFactorHeatLoss");
            this.lblVentilationFactorHeatLoss.Name = "lblVentilationFactorHeatLoss";
            this.helpProvider2.SetShowHelp(this.lblVentilationFactorHeatLoss, ((bool)(resources.GetObject("lblVentilationFactorHeatLoss.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVentilationFactorHeatLoss, ((bool)(resources.GetObject("lblVentilationFactorHeatLoss.ShowHelp1"))));
            // 
            // uneVentilationFactorBuildingSimulation
            // 
            this.helpProvider2.SetHelpKeyword(this.uneVentilationFactorBuildingSimulation, resources.GetString("uneVentilationFactorBuildingSimulation.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneVentilationFactorBuildingSimulation, resources.GetString("uneVentilationFactorBuildingSimulation.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneVentilationFactorBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationFactorBuildingSimulation.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneVentilationFactorBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneVentilationFactorBuildingSimulation.HelpNavigator1"))));
            resources.ApplyResources(this.uneVentilationFactorBuildingSimulation, "uneVentilationFactorBuildingSimulation");
            this.uneVentilationFactorBuildingSimulation.MaskInput = MaskInput1P2D;
            this.uneVentilationFactorBuildingSimulation.MaxValue = 9.99D;
            this.uneVentilationFactorBuildingSimulation.MinValue = 0;
            this.uneVentilationFactorBuildingSimulation.Name = "uneVentilationFactorBuildingSimulation";
            this.uneVentilationFactorBuildingSimulation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVentilationFactorBuildingSimulation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVentilationFactorBuildingSimulation, ((bool)(resources.GetObject("uneVentilationFactorBuildingSimulation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneVentilationFactorBuildingSimulation, ((bool)(resources.GetObject("uneVentilationFactorBuildingSimulation.ShowHelp1"))));
            this.uneVentilationFactorBuildingSimulation.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblVentilationFactorBuildingSimulation
            // 
            resources.ApplyResources(this.lblVentilationFactorBuildingSimulation, "lblVentilationFactorBuildingSimulation");
            this.lblVentilationFactorBuildingSimulation.Name = "lblVentilationFactorBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.lblVentilationFactorBuildingSimulation, ((bool)(resources.GetObject("lblVentilationFactorBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblVentilationFactorBuildingSimulation, ((bool)(resources.GetObject("lblVentilationFactorBuildingSimulation.ShowHelp1"))));
            // 
            // egbPersonsForVentilation
            // 
            this.egbPersonsForVentilation.Controls.Add(this.egbpPersonsForVentilation);
            this.egbPersonsForVentilation.ExpandedSize = new System.Drawing.Size(825, 60);
            this.egbPersonsForVentilation.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
            resources.ApplyResources(this.egbPersonsForVentilation, "egbPersonsForVentilation");
            this.egbPersonsForVentilation.Name = "egbPersonsForVentilation";
            this.egbPersonsForVentilation.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbPersonsForVentilation, ((bool)(resources.GetObject("egbPersonsForVentilation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbPersonsForVentilation, ((bool)(resources.GetObject("egbPersonsForVentilation.ShowHelp1"))));
            this.egbPersonsForVentilation.TabStop = false;
            // 
            // egbpPersonsForVentilation
            // 
            resources.ApplyResources(this.egbpPersonsForVentilation, "egbpPersonsForVentilation");
            this.egbpPersonsForVentilation.Controls.Add(this.tblPersonsForVentilation);
            this.egbpPersonsForVentilation.Name = "egbpPersonsForVentilation";
            this.helpProvider2.SetShowHelp(this.egbpPersonsForVentilation, ((bool)(resources.GetObject("egbpPersonsForVentilation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.egbpPersonsForVentilation, ((bool)(resources.GetObject("egbpPersonsForVentilation.ShowHelp1"))));
            // 
            // tblPersonsForVentilation
            // 
            resources.ApplyResources(this.tblPersonsForVentilation, "tblPersonsForVentilation");
            this.tblPersonsForVentilation.BackColor = System.Drawing.Color.Transparent;
            this.tblPersonsForVentilation.Controls.Add(this.cmbUnit, 2, 0);
            this.tblPersonsForVentilation.Controls.Add(this.uneValueBasedOnUnit, 1, 0);
            this.tblPersonsForVentilation.Controls.Add(this.lblValueBasedOnUnit, 0, 0);
            this.tblPersonsForVentilation.Name = "tblPersonsForVentilation";
            this.helpProvider2.SetShowHelp(this.tblPersonsForVentilation, ((bool)(resources.GetObject("tblPersonsForVentilation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblPersonsForVentilation, ((bool)(resources.GetObject("tblPersonsForVentilation.ShowHelp1"))));
            // 
            // cmbUnit
            // 
            resources.ApplyResources(this.cmbUnit, "cmbUnit");
            this.cmbUnit.DropDownListWidth = -1;
            this.cmbUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUnit, resources.GetString("cmbUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbUnit, resources.GetString("cmbUnit.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUnit.HelpNavigator1"))));
            this.cmbUnit.Name = "cmbUnit";
            this.helpProvider1.SetShowHelp(this.cmbUnit, ((bool)(resources.GetObject("cmbUnit.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbUnit, ((bool)(resources.GetObject("cmbUnit.ShowHelp1"))));
            // 
            // uneValueBasedOnUnit
            // 
            this.helpProvider2.SetHelpKeyword(this.uneValueBasedOnUnit, resources.GetString("uneValueBasedOnUnit.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneValueBasedOnUnit, resources.GetString("uneValueBasedOnUnit.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneValueBasedOnUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneValueBasedOnUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneValueBasedOnUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneValueBasedOnUnit.HelpNavigator1"))));
            resources.ApplyResources(this.uneValueBasedOnUnit, "uneValueBasedOnUnit");
            this.uneValueBasedOnUnit.MaskInput = "nnn";
            this.uneValueBasedOnUnit.MaxValue = 999;
            this.uneValueBasedOnUnit.MinValue = 0;
            this.uneValueBasedOnUnit.Name = "uneValueBasedOnUnit";
            this.uneValueBasedOnUnit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneValueBasedOnUnit.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneValueBasedOnUnit, ((bool)(resources.GetObject("uneValueBasedOnUnit.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneValueBasedOnUnit, ((bool)(resources.GetObject("uneValueBasedOnUnit.ShowHelp1"))));
            this.uneValueBasedOnUnit.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblValueBasedOnUnit
            // 
            resources.ApplyResources(this.lblValueBasedOnUnit, "lblValueBasedOnUnit");
            this.lblValueBasedOnUnit.Name = "lblValueBasedOnUnit";
            this.helpProvider2.SetShowHelp(this.lblValueBasedOnUnit, ((bool)(resources.GetObject("lblValueBasedOnUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblValueBasedOnUnit, ((bool)(resources.GetObject("lblValueBasedOnUnit.ShowHelp1"))));
            // 
            // egbInfiltration
            // 
            this.egbInfiltration.Controls.Add(this.egbpInfiltration);
            this.egbInfiltration.ExpandedSize = new System.Drawing.Size(825, 230);
            this.egbInfiltration.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
            resources.ApplyResources(this.egbInfiltration, "egbInfiltration");
            this.egbInfiltration.Name = "egbInfiltration";
            this.egbInfiltration.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbInfiltration, ((bool)(resources.GetObject("egbInfiltration.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbInfiltration, ((bool)(resources.GetObject("egbInfiltration.ShowHelp1"))));
            this.egbInfiltration.TabStop = false;
            // 
            // egbpInfiltration
            // 
            resources.ApplyResources(this.egbpInfiltration, "egbpInfiltration");
            this.egbpInfiltration.Controls.Add(this.tblInfiltration);
            this.egbpInfiltration.Name = "egbpInfiltration";
            this.helpProvider2.SetShowHelp(this.egbpInfiltration, ((bool)(resources.GetObject("egbpInfiltration.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.egbpInfiltration, ((bool)(resources.GetObject("egbpInfiltration.ShowHelp1"))));
            // 
            // tblInfiltration
            // 
            resources.ApplyResources(this.tblInfiltration, "tblInfiltration");
            this.tblInfiltration.BackColor = System.Drawing.Color.Transparent;
            this.tblInfiltration.Controls.Add(this.lblInfiltrationTypeHeatLoss, 0, 0);
            this.tblInfiltration.Controls.Add(this.cmbInfiltrationTypeHeatLoss, 2, 0);
            this.tblInfiltration.Controls.Add(this.lblInfiltrationTypeCoolingNeed, 0, 2);
            this.tblInfiltration.Controls.Add(this.cmbInfiltrationTypeCoolingNeed, 2, 2);
            this.tblInfiltration.Controls.Add(this.lblInfiltrationTypeBuildingSimulation, 0, 3);
            this.tblInfiltration.Controls.Add(this.cmbInfiltrationTypeBuildingSimulation, 2, 3);
            this.tblInfiltration.Controls.Add(this.lblInfiltrationTypeEpg, 0, 5);
            this.tblInfiltration.Controls.Add(this.cmbInfiltrationTypeEpg, 2, 5);
            this.tblInfiltration.Controls.Add(this.tblInfiltrationHeatLoss, 3, 0);
            this.tblInfiltration.Controls.Add(this.uneInfiltrationFlowRateEpg, 3, 5);
            this.tblInfiltration.Controls.Add(this.lblInfiltrationFlowRateEpgUnit, 4, 5);
            this.tblInfiltration.Controls.Add(this.uneInfiltrationFlowRateCoolingNeed, 3, 2);
            this.tblInfiltration.Controls.Add(this.cmbInfiltrationFlowRateUnitCoolingNeed, 4, 2);
            this.tblInfiltration.Controls.Add(this.tblInfiltrationHeatLossUnit, 4, 0);
            this.tblInfiltration.Controls.Add(this.tblWindSpeedInfiltration, 1, 4);
            this.tblInfiltration.Controls.Add(this.tableLayoutFacadeDistribution, 1, 1);
            this.tblInfiltration.Name = "tblInfiltration";
            this.helpProvider2.SetShowHelp(this.tblInfiltration, ((bool)(resources.GetObject("tblInfiltration.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblInfiltration, ((bool)(resources.GetObject("tblInfiltration.ShowHelp1"))));
            // 
            // lblInfiltrationTypeHeatLoss
            // 
            resources.ApplyResources(this.lblInfiltrationTypeHeatLoss, "lblInfiltrationTypeHeatLoss");
            this.tblInfiltration.SetColumnSpan(this.lblInfiltrationTypeHeatLoss, 2);
            this.lblInfiltrationTypeHeatLoss.Name = "lblInfiltrationTypeHeatLoss";
            this.helpProvider2.SetShowHelp(this.lblInfiltrationTypeHeatLoss, ((bool)(resources.GetObject("lblInfiltrationTypeHeatLoss.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblInfiltrationTypeHeatLoss, ((bool)(resources.GetObject("lblInfiltrationTypeHeatLoss.ShowHelp1"))));
            // 
            // cmbInfiltrationTypeHeatLoss
            // 
            this.cmbInfiltrationTypeHeatLoss.DropDownListWidth = -1;
            this.cmbInfiltrationTypeHeatLoss.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbInfiltrationTypeHeatLoss, resources.GetString("cmbInfiltrationTypeHeatLoss.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbInfiltrationTypeHeatLoss, resources.GetString("cmbInfiltrationTypeHeatLoss.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbInfiltrationTypeHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationTypeHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbInfiltrationTypeHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationTypeHeatLoss.HelpNavigator1"))));
            resources.ApplyResources(this.cmbInfiltrationTypeHeatLoss, "cmbInfiltrationTypeHeatLoss");
            this.cmbInfiltrationTypeHeatLoss.Name = "cmbInfiltrationTypeHeatLoss";
            this.helpProvider1.SetShowHelp(this.cmbInfiltrationTypeHeatLoss, ((bool)(resources.GetObject("cmbInfiltrationTypeHeatLoss.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbInfiltrationTypeHeatLoss, ((bool)(resources.GetObject("cmbInfiltrationTypeHeatLoss.ShowHelp1"))));
            // 
            // lblInfiltrationTypeCoolingNeed
            // 
            resources.ApplyResources(this.lblInfiltrationTypeCoolingNeed, "lblInfiltrationTypeCoolingNeed");
            this.tblInfiltration.SetColumnSpan(this.lblInfiltrationTypeCoolingNeed, 2);
            this.lblInfiltrationTypeCoolingNeed.Name = "lblInfiltrationTypeCoolingNeed";
            this.helpProvider2.SetShowHelp(this.lblInfiltrationTypeCoolingNeed, ((bool)(resources.GetObject("lblInfiltrationTypeCoolingNeed.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblInfiltrationTypeCoolingNeed, ((bool)(resources.GetObject("lblInfiltrationTypeCoolingNeed.ShowHelp1"))));
            // 
            // cmbInfiltrationTypeCoolingNeed
            // 
            this.cmbInfiltrationTypeCoolingNeed.DropDownListWidth = -1;
            this.cmbInfiltrationTypeCoolingNeed.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbInfiltrationTypeCoolingNeed, resources.GetString("cmbInfiltrationTypeCoolingNeed.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbInfiltrationTypeCoolingNeed, resources.GetString("cmbInfiltrationTypeCoolingNeed.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbInfiltrationTypeCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationTypeCoolingNeed.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbInfiltrationTypeCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationTypeCoolingNeed.HelpNavigator1"))));
            resources.ApplyResources(this.cmbInfiltrationTypeCoolingNeed, "cmbInfiltrationTypeCoolingNeed");
            this.cmbInfiltrationTypeCoolingNeed.Name = "cmbInfiltrationTypeCoolingNeed";
            this.helpProvider1.SetShowHelp(this.cmbInfiltrationTypeCoolingNeed, ((bool)(resources.GetObject("cmbInfiltrationTypeCoolingNeed.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbInfiltrationTypeCoolingNeed, ((bool)(resources.GetObject("cmbInfiltrationTypeCoolingNeed.ShowHelp1"))));
            // 
            // lblInfiltrationTypeBuildingSimulation
            // 
            resources.ApplyResources(this.lblInfiltrationTypeBuildingSimulation, "lblInfiltrationTypeBuildingSimulation");
            this.tblInfiltration.SetColumnSpan(this.lblInfiltrationTypeBuildingSimulation, 2);
            this.lblInfiltrationTypeBuildingSimulation.Name = "lblInfiltrationTypeBuildingSimulation";
            this.helpProvider2.SetShowHelp(this.lblInfiltrationTypeBuildingSimulation, ((bool)(resources.GetObject("lblInfiltrationTypeBuildingSimulation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblInfiltrationTypeBuildingSimulation, ((bool)(resources.GetObject("lblInfiltrationTypeBuildingSimulation.ShowHelp1"))));
            // 
            // cmbInfiltrationTypeBuildingSimulation
            // 
            this.cmbInfiltrationTypeBuildingSimulation.DropDownListWidth = -1;
            this.cmbInfiltrationTypeBuildingSimulation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbInfiltrationTypeBuildingSimulation, resources.GetString("cmbInfiltrationTypeBuildingSimulation.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbInfiltrationTypeBuildingSimulation, resources.GetString("cmbInfiltrationTypeBuildingSimulation.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbInfiltrationTypeBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationTypeBuildingSimulation.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbInfiltrationTypeBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationTypeBuildingSimulation.HelpNavigator1"))));
            resources.ApplyResources(this.cmbInfiltrationTypeBuildingSimulation, "cmbInfiltrationTypeBuildingSimulation");
            this.cmbInfiltrationTypeBuildingSimulation.Name = "cmbInfiltrationTypeBuildingSimulation";
            this.helpProvider1.SetShowHelp(this.cmbInfiltrationTypeBuildingSimulation, ((bool)(resources.GetObject("cmbInfiltrationTypeBuildingSimulation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbInfiltrationTypeBuildingSimulation, ((bool)(resources.GetObject("cmbInfiltrationTypeBuildingSimulation.ShowHelp1"))));
            // 
            // lblInfiltrationTypeEpg
            // 
            resources.ApplyResources(this.lblInfiltrationTypeEpg, "lblInfiltrationTypeEpg");
            this.tblInfiltration.SetColumnSpan(this.lblInfiltrationTypeEpg, 2);
            this.lblInfiltrationTypeEpg.Name = "lblInfiltrationTypeEpg";
            this.helpProvider2.SetShowHelp(this.lblInfiltrationTypeEpg, ((bool)(resources.GetObject("lblInfiltrationTypeEpg.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblInfiltrationTypeEpg, ((bool)(resources.GetObject("lblInfiltrationTypeEpg.ShowHelp1"))));
            // 
            // cmbInfiltrationTypeEpg
            // 
            this.cmbInfiltrationTypeEpg.DropDownListWidth = -1;
            this.cmbInfiltrationTypeEpg.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbInfiltrationTypeEpg, resources.GetString("cmbInfiltrationTypeEpg.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbInfiltrationTypeEpg, resources.GetString("cmbInfiltrationTypeEpg.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbInfiltrationTypeEpg, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationTypeEpg.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbInfiltrationTypeEpg, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationTypeEpg.HelpNavigator1"))));
            resources.ApplyResources(this.cmbInfiltrationTypeEpg, "cmbInfiltrationTypeEpg");
            this.cmbInfiltrationTypeEpg.Name = "cmbInfiltrationTypeEpg";
            this.helpProvider1.SetShowHelp(this.cmbInfiltrationTypeEpg, ((bool)(resources.GetObject("cmbInfiltrationTypeEpg.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbInfiltrationTypeEpg, ((bool)(resources.GetObject("cmbInfiltrationTypeEpg.ShowHelp1"))));
            // 
            // tblInfiltrationHeatLoss
            // 
            resources.ApplyResources(this.tblInfiltrationHeatLoss, "tblInfiltrationHeatLoss");
            this.tblInfiltrationHeatLoss.BackColor = System.Drawing.Color.Transparent;
            this.tblInfiltrationHeatLoss.Controls.Add(this.uneQv10, 1, 0);
            this.tblInfiltrationHeatLoss.Controls.Add(this.uneInfiltrationFlowRateHeatLoss, 0, 0);
            this.tblInfiltrationHeatLoss.Name = "tblInfiltrationHeatLoss";
            this.helpProvider2.SetShowHelp(this.tblInfiltrationHeatLoss, ((bool)(resources.GetObject("tblInfiltrationHeatLoss.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblInfiltrationHeatLoss, ((bool)(resources.GetObject("tblInfiltrationHeatLoss.ShowHelp1"))));
            // 
            // uneQv10
            // 
            this.helpProvider2.SetHelpKeyword(this.uneQv10, resources.GetString("uneQv10.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneQv10, resources.GetString("uneQv10.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneQv10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneQv10.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneQv10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneQv10.HelpNavigator1"))));
            resources.ApplyResources(this.uneQv10, "uneQv10");
            this.uneQv10.MaskInput = MaskInput1P3D;
            this.uneQv10.MaxValue = 2.5D;
            this.uneQv10.MinValue = 0;
            this.uneQv10.Name = "uneQv10";
            this.uneQv10.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneQv10.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneQv10, ((bool)(resources.GetObject("uneQv10.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneQv10, ((bool)(resources.GetObject("uneQv10.ShowHelp1"))));
            this.uneQv10.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneInfiltrationFlowRateHeatLoss
            // 
            this.helpProvider2.SetHelpKeyword(this.uneInfiltrationFlowRateHeatLoss, resources.GetString("uneInfiltrationFlowRateHeatLoss.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneInfiltrationFlowRateHeatLoss, resources.GetString("uneInfiltrationFlowRateHeatLoss.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneInfiltrationFlowRateHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneInfiltrationFlowRateHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneInfiltrationFlowRateHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneInfiltrationFlowRateHeatLoss.HelpNavigator1"))));
            resources.ApplyResources(this.uneInfiltrationFlowRateHeatLoss, "uneInfiltrationFlowRateHeatLoss");
            this.uneInfiltrationFlowRateHeatLoss.MaskInput = "-nnn.nnn";
            this.uneInfiltrationFlowRateHeatLoss.MinValue = 0;
            this.uneInfiltrationFlowRateHeatLoss.Name = "uneInfiltrationFlowRateHeatLoss";
            this.uneInfiltrationFlowRateHeatLoss.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneInfiltrationFlowRateHeatLoss.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneInfiltrationFlowRateHeatLoss, ((bool)(resources.GetObject("uneInfiltrationFlowRateHeatLoss.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneInfiltrationFlowRateHeatLoss, ((bool)(resources.GetObject("uneInfiltrationFlowRateHeatLoss.ShowHelp1"))));
            this.uneInfiltrationFlowRateHeatLoss.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneInfiltrationFlowRateEpg
            // 
            this.helpProvider2.SetHelpKeyword(this.uneInfiltrationFlowRateEpg, resources.GetString("uneInfiltrationFlowRateEpg.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneInfiltrationFlowRateEpg, resources.GetString("uneInfiltrationFlowRateEpg.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneInfiltrationFlowRateEpg, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneInfiltrationFlowRateEpg.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneInfiltrationFlowRateEpg, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneInfiltrationFlowRateEpg.HelpNavigator1"))));
            resources.ApplyResources(this.uneInfiltrationFlowRateEpg, "uneInfiltrationFlowRateEpg");
            this.uneInfiltrationFlowRateEpg.MaskInput = MaskInput1P3D;
            this.uneInfiltrationFlowRateEpg.MaxValue = 2.5D;
            this.uneInfiltrationFlowRateEpg.MinValue = 0;
            this.uneInfiltrationFlowRateEpg.Name = "uneInfiltrationFlowRateEpg";
            this.uneInfiltrationFlowRateEpg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneInfiltrationFlowRateEpg.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneInfiltrationFlowRateEpg, ((bool)(resources.GetObject("uneInfiltrationFlowRateEpg.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneInfiltrationFlowRateEpg, ((bool)(resources.GetObject("uneInfiltrationFlowRateEpg.ShowHelp1"))));
            this.uneInfiltrationFlowRateEpg.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblInfiltrationFlowRateEpgUnit
            // 
            resources.ApplyResources(this.lblInfiltrationFlowRateEpgUnit, "lblInfiltrationFlowRateEpgUnit");
            this.lblInfiltrationFlowRateEpgUnit.Name = "lblInfiltrationFlowRateEpgUnit";
            this.helpProvider2.SetShowHelp(this.lblInfiltrationFlowRateEpgUnit, ((bool)(resources.GetObject("lblInfiltrationFlowRateEpgUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblInfiltrationFlowRateEpgUnit, ((bool)(resources.GetObject("lblInfiltrationFlowRateEpgUnit.ShowHelp1"))));
            // 
            // uneInfiltrationFlowRateCoolingNeed
            // 
            this.helpProvider2.SetHelpKeyword(this.uneInfiltrationFlowRateCoolingNeed, resources.GetString("uneInfiltrationFlowRateCoolingNeed.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneInfiltrationFlowRateCoolingNeed, resources.GetString("uneInfiltrationFlowRateCoolingNeed.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneInfiltrationFlowRateCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneInfiltrationFlowRateCoolingNeed.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneInfiltrationFlowRateCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneInfiltrationFlowRateCoolingNeed.HelpNavigator1"))));
            resources.ApplyResources(this.uneInfiltrationFlowRateCoolingNeed, "uneInfiltrationFlowRateCoolingNeed");
            this.uneInfiltrationFlowRateCoolingNeed.MaskInput = "-nnn.nnn";
            this.uneInfiltrationFlowRateCoolingNeed.MinValue = 0;
            this.uneInfiltrationFlowRateCoolingNeed.Name = "uneInfiltrationFlowRateCoolingNeed";
            this.uneInfiltrationFlowRateCoolingNeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneInfiltrationFlowRateCoolingNeed.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneInfiltrationFlowRateCoolingNeed, ((bool)(resources.GetObject("uneInfiltrationFlowRateCoolingNeed.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneInfiltrationFlowRateCoolingNeed, ((bool)(resources.GetObject("uneInfiltrationFlowRateCoolingNeed.ShowHelp1"))));
            this.uneInfiltrationFlowRateCoolingNeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbInfiltrationFlowRateUnitCoolingNeed
            // 
            this.cmbInfiltrationFlowRateUnitCoolingNeed.DropDownListWidth = -1;
            this.cmbInfiltrationFlowRateUnitCoolingNeed.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbInfiltrationFlowRateUnitCoolingNeed, resources.GetString("cmbInfiltrationFlowRateUnitCoolingNeed.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbInfiltrationFlowRateUnitCoolingNeed, resources.GetString("cmbInfiltrationFlowRateUnitCoolingNeed.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbInfiltrationFlowRateUnitCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationFlowRateUnitCoolingNeed.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbInfiltrationFlowRateUnitCoolingNeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationFlowRateUnitCoolingNeed.HelpNavigator1"))));
            resources.ApplyResources(this.cmbInfiltrationFlowRateUnitCoolingNeed, "cmbInfiltrationFlowRateUnitCoolingNeed");
            this.cmbInfiltrationFlowRateUnitCoolingNeed.Name = "cmbInfiltrationFlowRateUnitCoolingNeed";
            this.helpProvider1.SetShowHelp(this.cmbInfiltrationFlowRateUnitCoolingNeed, ((bool)(resources.GetObject("cmbInfiltrationFlowRateUnitCoolingNeed.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbInfiltrationFlowRateUnitCoolingNeed, ((bool)(resources.GetObject("cmbInfiltrationFlowRateUnitCoolingNeed.ShowHelp1"))));
            // 
            // tblInfiltrationHeatLossUnit
            // 
            resources.ApplyResources(this.tblInfiltrationHeatLossUnit, "tblInfiltrationHeatLossUnit");
            this.tblInfiltrationHeatLossUnit.BackColor = System.Drawing.Color.Transparent;
            this.tblInfiltrationHeatLossUnit.Controls.Add(this.cmbInfiltrationFlowRateUnitHeatLoss, 0, 0);
            this.tblInfiltrationHeatLossUnit.Controls.Add(this.lblQv10Unit, 1, 0);
            this.tblInfiltrationHeatLossUnit.Name = "tblInfiltrationHeatLossUnit";
            this.helpProvider2.SetShowHelp(this.tblInfiltrationHeatLossUnit, ((bool)(resources.GetObject("tblInfiltrationHeatLossUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblInfiltrationHeatLossUnit, ((bool)(resources.GetObject("tblInfiltrationHeatLossUnit.ShowHelp1"))));
            // 
            // cmbInfiltrationFlowRateUnitHeatLoss
            // 
            this.cmbInfiltrationFlowRateUnitHeatLoss.DropDownListWidth = -1;
            this.cmbInfiltrationFlowRateUnitHeatLoss.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbInfiltrationFlowRateUnitHeatLoss, resources.GetString("cmbInfiltrationFlowRateUnitHeatLoss.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbInfiltrationFlowRateUnitHeatLoss, resources.GetString("cmbInfiltrationFlowRateUnitHeatLoss.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbInfiltrationFlowRateUnitHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationFlowRateUnitHeatLoss.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbInfiltrationFlowRateUnitHeatLoss, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInfiltrationFlowRateUnitHeatLoss.HelpNavigator1"))));
            resources.ApplyResources(this.cmbInfiltrationFlowRateUnitHeatLoss, "cmbInfiltrationFlowRateUnitHeatLoss");
            this.cmbInfiltrationFlowRateUnitHeatLoss.Name = "cmbInfiltrationFlowRateUnitHeatLoss";
            this.helpProvider1.SetShowHelp(this.cmbInfiltrationFlowRateUnitHeatLoss, ((bool)(resources.GetObject("cmbInfiltrationFlowRateUnitHeatLoss.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbInfiltrationFlowRateUnitHeatLoss, ((bool)(resources.GetObject("cmbInfiltrationFlowRateUnitHeatLoss.ShowHelp1"))));
            // 
            // lblQv10Unit
            // 
            resources.ApplyResources(this.lblQv10Unit, "lblQv10Unit");
            this.lblQv10Unit.Name = "lblQv10Unit";
            this.helpProvider2.SetShowHelp(this.lblQv10Unit, ((bool)(resources.GetObject("lblQv10Unit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblQv10Unit, ((bool)(resources.GetObject("lblQv10Unit.ShowHelp1"))));
            // 
            // tblWindSpeedInfiltration
            // 
            resources.ApplyResources(this.tblWindSpeedInfiltration, "tblWindSpeedInfiltration");
            this.tblWindSpeedInfiltration.BackColor = System.Drawing.Color.Transparent;
            this.tblInfiltration.SetColumnSpan(this.tblWindSpeedInfiltration, 4);
            this.tblWindSpeedInfiltration.Controls.Add(this.cmbWindSpeedUnitInfiltration, 4, 1);
            this.tblWindSpeedInfiltration.Controls.Add(this.uneWindSpeed0msInfiltration, 1, 1);
            this.tblWindSpeedInfiltration.Controls.Add(this.lblWindSpeedInfiltration, 4, 0);
            this.tblWindSpeedInfiltration.Controls.Add(this.uneWindSpeed3msInfiltration, 2, 1);
            this.tblWindSpeedInfiltration.Controls.Add(this.lblWindSpeed0msInfiltration, 1, 0);
            this.tblWindSpeedInfiltration.Controls.Add(this.uneWindSpeed6msInfiltration, 3, 1);
            this.tblWindSpeedInfiltration.Controls.Add(this.lblWindSpeedFlowRatesInfiltration, 0, 1);
            this.tblWindSpeedInfiltration.Controls.Add(this.lblWindSpeed3msInfiltration, 2, 0);
            this.tblWindSpeedInfiltration.Controls.Add(this.lblWindSpeed6msInfiltration, 3, 0);
            this.tblWindSpeedInfiltration.Name = "tblWindSpeedInfiltration";
            this.helpProvider2.SetShowHelp(this.tblWindSpeedInfiltration, ((bool)(resources.GetObject("tblWindSpeedInfiltration.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblWindSpeedInfiltration, ((bool)(resources.GetObject("tblWindSpeedInfiltration.ShowHelp1"))));
            // 
            // cmbWindSpeedUnitInfiltration
            // 
            this.cmbWindSpeedUnitInfiltration.DropDownListWidth = -1;
            this.cmbWindSpeedUnitInfiltration.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbWindSpeedUnitInfiltration, resources.GetString("cmbWindSpeedUnitInfiltration.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbWindSpeedUnitInfiltration, resources.GetString("cmbWindSpeedUnitInfiltration.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbWindSpeedUnitInfiltration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWindSpeedUnitInfiltration.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbWindSpeedUnitInfiltration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWindSpeedUnitInfiltration.HelpNavigator1"))));
            resources.ApplyResources(this.cmbWindSpeedUnitInfiltration, "cmbWindSpeedUnitInfiltration");
            this.cmbWindSpeedUnitInfiltration.Name = "cmbWindSpeedUnitInfiltration";
            this.helpProvider1.SetShowHelp(this.cmbWindSpeedUnitInfiltration, ((bool)(resources.GetObject("cmbWindSpeedUnitInfiltration.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbWindSpeedUnitInfiltration, ((bool)(resources.GetObject("cmbWindSpeedUnitInfiltration.ShowHelp1"))));
            // 
            // uneWindSpeed0msInfiltration
            // 
            this.helpProvider2.SetHelpKeyword(this.uneWindSpeed0msInfiltration, resources.GetString("uneWindSpeed0msInfiltration.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneWindSpeed0msInfiltration, resources.GetString("uneWindSpeed0msInfiltration.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneWindSpeed0msInfiltration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed0msInfiltration.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneWindSpeed0msInfiltration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed0msInfiltration.HelpNavigator1"))));
            resources.ApplyResources(this.uneWindSpeed0msInfiltration, "uneWindSpeed0msInfiltration");
            this.uneWindSpeed0msInfiltration.MaskInput = "-nnn.nnn";
            this.uneWindSpeed0msInfiltration.MinValue = 0;
            this.uneWindSpeed0msInfiltration.Name = "uneWindSpeed0msInfiltration";
            this.uneWindSpeed0msInfiltration.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWindSpeed0msInfiltration.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneWindSpeed0msInfiltration, ((bool)(resources.GetObject("uneWindSpeed0msInfiltration.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneWindSpeed0msInfiltration, ((bool)(resources.GetObject("uneWindSpeed0msInfiltration.ShowHelp1"))));
            this.uneWindSpeed0msInfiltration.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblWindSpeedInfiltration
            // 
            resources.ApplyResources(this.lblWindSpeedInfiltration, "lblWindSpeedInfiltration");
            this.lblWindSpeedInfiltration.Name = "lblWindSpeedInfiltration";
            this.helpProvider2.SetShowHelp(this.lblWindSpeedInfiltration, ((bool)(resources.GetObject("lblWindSpeedInfiltration.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeedInfiltration, ((bool)(resources.GetObject("lblWindSpeedInfiltration.ShowHelp1"))));
            // 
            // uneWindSpeed3msInfiltration
            // 
            this.helpProvider2.SetHelpKeyword(this.uneWindSpeed3msInfiltration, resources.GetString("uneWindSpeed3msInfiltration.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneWindSpeed3msInfiltration, resources.GetString("uneWindSpeed3msInfiltration.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneWindSpeed3msInfiltration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed3msInfiltration.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneWindSpeed3msInfiltration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed3msInfiltration.HelpNavigator1"))));
            resources.ApplyResources(this.uneWindSpeed3msInfiltration, "uneWindSpeed3msInfiltration");
            this.uneWindSpeed3msInfiltration.MaskInput = "-nnn.nnn";
            this.uneWindSpeed3msInfiltration.MinValue = 0;
            this.uneWindSpeed3msInfiltration.Name = "uneWindSpeed3msInfiltration";
            this.uneWindSpeed3msInfiltration.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWindSpeed3msInfiltration.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneWindSpeed3msInfiltration, ((bool)(resources.GetObject("uneWindSpeed3msInfiltration.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneWindSpeed3msInfiltration, ((bool)(resources.GetObject("uneWindSpeed3msInfiltration.ShowHelp1"))));
            this.uneWindSpeed3msInfiltration.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblWindSpeed0msInfiltration
            // 
            resources.ApplyResources(this.lblWindSpeed0msInfiltration, "lblWindSpeed0msInfiltration");
            this.lblWindSpeed0msInfiltration.Name = "lblWindSpeed0msInfiltration";
            this.helpProvider2.SetShowHelp(this.lblWindSpeed0msInfiltration, ((bool)(resources.GetObject("lblWindSpeed0msInfiltration.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeed0msInfiltration, ((bool)(resources.GetObject("lblWindSpeed0msInfiltration.ShowHelp1"))));
            // 
            // uneWindSpeed6msInfiltration
            // 
            this.helpProvider2.SetHelpKeyword(this.uneWindSpeed6msInfiltration, resources.GetString("uneWindSpeed6msInfiltration.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneWindSpeed6msInfiltration, resources.GetString("uneWindSpeed6msInfiltration.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneWindSpeed6msInfiltration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed6msInfiltration.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneWindSpeed6msInfiltration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWindSpeed6msInfiltration.HelpNavigator1"))));
            resources.ApplyResources(this.uneWindSpeed6msInfiltration, "uneWindSpeed6msInfiltration");
            this.uneWindSpeed6msInfiltration.MaskInput = "-nnn.nnn";
            this.uneWindSpeed6msInfiltration.MinValue = 0;
            this.uneWindSpeed6msInfiltration.Name = "uneWindSpeed6msInfiltration";
            this.uneWindSpeed6msInfiltration.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWindSpeed6msInfiltration.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneWindSpeed6msInfiltration, ((bool)(resources.GetObject("uneWindSpeed6msInfiltration.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneWindSpeed6msInfiltration, ((bool)(resources.GetObject("uneWindSpeed6msInfiltration.ShowHelp1"))));
            this.uneWindSpeed6msInfiltration.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblWindSpeedFlowRatesInfiltration
            // 
            resources.ApplyResources(this.lblWindSpeedFlowRatesInfiltration, "lblWindSpeedFlowRatesInfiltration");
            this.lblWindSpeedFlowRatesInfiltration.Name = "lblWindSpeedFlowRatesInfiltration";
            this.helpProvider2.SetShowHelp(this.lblWindSpeedFlowRatesInfiltration, ((bool)(resources.GetObject("lblWindSpeedFlowRatesInfiltration.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeedFlowRatesInfiltration, ((bool)(resources.GetObject("lblWindSpeedFlowRatesInfiltration.ShowHelp1"))));
            // 
            // lblWindSpeed3msInfiltration
            // 
            resources.ApplyResources(this.lblWindSpeed3msInfiltration, "lblWindSpeed3msInfiltration");
            this.lblWindSpeed3msInfiltration.Name = "lblWindSpeed3msInfiltration";
            this.helpProvider2.SetShowHelp(this.lblWindSpeed3msInfiltration, ((bool)(resources.GetObject("lblWindSpeed3msInfiltration.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeed3msInfiltration, ((bool)(resources.GetObject("lblWindSpeed3msInfiltration.ShowHelp1"))));
            // 
            // lblWindSpeed6msInfiltration
            // 
            resources.ApplyResources(this.lblWindSpeed6msInfiltration, "lblWindSpeed6msInfiltration");
            this.lblWindSpeed6msInfiltration.Name = "lblWindSpeed6msInfiltration";
            this.helpProvider2.SetShowHelp(this.lblWindSpeed6msInfiltration, ((bool)(resources.GetObject("lblWindSpeed6msInfiltration.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblWindSpeed6msInfiltration, ((bool)(resources.GetObject("lblWindSpeed6msInfiltration.ShowHelp1"))));
            // 
            // tableLayoutFacadeDistribution
            // 
            resources.ApplyResources(this.tableLayoutFacadeDistribution, "tableLayoutFacadeDistribution");
            this.tblInfiltration.SetColumnSpan(this.tableLayoutFacadeDistribution, 4);
            this.tableLayoutFacadeDistribution.Controls.Add(this.lblFacadeDistributionType, 0, 0);
            this.tableLayoutFacadeDistribution.Controls.Add(this.cmbFacadeDistributionType, 1, 0);
            this.tableLayoutFacadeDistribution.Name = "tableLayoutFacadeDistribution";
            // 
            // lblFacadeDistributionType
            // 
            resources.ApplyResources(this.lblFacadeDistributionType, "lblFacadeDistributionType");
            this.lblFacadeDistributionType.Name = "lblFacadeDistributionType";
            this.helpProvider2.SetShowHelp(this.lblFacadeDistributionType, ((bool)(resources.GetObject("lblFacadeDistributionType.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFacadeDistributionType, ((bool)(resources.GetObject("lblFacadeDistributionType.ShowHelp1"))));
            // 
            // cmbFacadeDistributionType
            // 
            this.cmbFacadeDistributionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbFacadeDistributionType, resources.GetString("cmbFacadeDistributionType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbFacadeDistributionType, resources.GetString("cmbFacadeDistributionType.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbFacadeDistributionType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFacadeDistributionType.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbFacadeDistributionType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFacadeDistributionType.HelpNavigator1"))));
            resources.ApplyResources(this.cmbFacadeDistributionType, "cmbFacadeDistributionType");
            this.cmbFacadeDistributionType.Name = "cmbFacadeDistributionType";
            this.helpProvider1.SetShowHelp(this.cmbFacadeDistributionType, ((bool)(resources.GetObject("cmbFacadeDistributionType.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbFacadeDistributionType, ((bool)(resources.GetObject("cmbFacadeDistributionType.ShowHelp1"))));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblVentilationData);
            this.Name = "VentilationUserControl";
            this.helpProvider2.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp1"))));
            this.pnlVentilationBalanceHeatLoss.ResumeLayout(false);
            this.pnlVentilationBalanceBuildingSimulation.ResumeLayout(false);
            this.pnlAirExchangeBuildingPartsHeatLoss.ResumeLayout(false);
            this.pnlAirExchangeBuildingPartsBuildingSimulation.ResumeLayout(false);
            this.tblVentilationData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbOpenCombustionUnit)).EndInit();
            this.egbOpenCombustionUnit.ResumeLayout(false);
            this.egbOpenCombustionUnit.PerformLayout();
            this.egbpOpenCombustionUnit.ResumeLayout(false);
            this.egbpOpenCombustionUnit.PerformLayout();
            this.tblOpenCombustionUnit.ResumeLayout(false);
            this.tblOpenCombustionUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkZoneHasOpenCombustionUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.egbpDescription.ResumeLayout(false);
            this.egbpDescription.PerformLayout();
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbVentilationBalance)).EndInit();
            this.egbVentilationBalance.ResumeLayout(false);
            this.egbVentilationBalance.PerformLayout();
            this.egbpVentilationBalance.ResumeLayout(false);
            this.egbpVentilationBalance.PerformLayout();
            this.tblVentilationBalance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbAirExchangeByBuildingParts)).EndInit();
            this.egbAirExchangeByBuildingParts.ResumeLayout(false);
            this.egbAirExchangeByBuildingParts.PerformLayout();
            this.egbpAirExchangeByBuildingParts.ResumeLayout(false);
            this.egbpAirExchangeByBuildingParts.PerformLayout();
            this.tblAirExchangeByBuildingParts.ResumeLayout(false);
            this.tblAirExchangeByBuildingParts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbCirculationFactor)).EndInit();
            this.egbCirculationFactor.ResumeLayout(false);
            this.egbCirculationFactor.PerformLayout();
            this.egbpCirculationFactor.ResumeLayout(false);
            this.egbpCirculationFactor.PerformLayout();
            this.tblCirculationFactor.ResumeLayout(false);
            this.tblCirculationFactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCirculationRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCirculationRateCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCirculationRateMethod2017)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCirculationRateMethod2017Custom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbVentilation)).EndInit();
            this.egbVentilation.ResumeLayout(false);
            this.egbVentilation.PerformLayout();
            this.egbPanelVentilation.ResumeLayout(false);
            this.egbPanelVentilation.PerformLayout();
            this.tblVentilation.ResumeLayout(false);
            this.tblVentilation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneFlowRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsesMaximumPurgeCapacityForCoolingNeed)).EndInit();
            this.tableLayoutPanelVentilationFlowRatesHeatLoss.ResumeLayout(false);
            this.tableLayoutPanelVentilationFlowRatesHeatLoss.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationFactorHeatLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationHeatLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsesMaximumSystemCapacityForCoolingNeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurgeVentilationProvision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsesFlowRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLocalHeatRecoverySystemXValue)).EndInit();
            this.tblVentilationFlowRatesBuildingSimulation.ResumeLayout(false);
            this.tblVentilationFlowRatesBuildingSimulation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWindSpeedUnitOpenWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed6msOpenWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed3msOpenWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed0msOpenWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationDayBuildingSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationNightBuildingSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationNightVentilationBuildingSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationUnitBuildingSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSpecifiesSupplyFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationTypeHeatLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSupplySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationTypeBuildingSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFlowRateUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocalHeatRecoverySystemXUnit)).EndInit();
            this.doubleBufferedTableLayoutPanel3.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVentilationUnitHeatLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneVentilationFactorBuildingSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPersonsForVentilation)).EndInit();
            this.egbPersonsForVentilation.ResumeLayout(false);
            this.egbPersonsForVentilation.PerformLayout();
            this.egbpPersonsForVentilation.ResumeLayout(false);
            this.egbpPersonsForVentilation.PerformLayout();
            this.tblPersonsForVentilation.ResumeLayout(false);
            this.tblPersonsForVentilation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneValueBasedOnUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbInfiltration)).EndInit();
            this.egbInfiltration.ResumeLayout(false);
            this.egbInfiltration.PerformLayout();
            this.egbpInfiltration.ResumeLayout(false);
            this.egbpInfiltration.PerformLayout();
            this.tblInfiltration.ResumeLayout(false);
            this.tblInfiltration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationTypeHeatLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationTypeCoolingNeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationTypeBuildingSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationTypeEpg)).EndInit();
            this.tblInfiltrationHeatLoss.ResumeLayout(false);
            this.tblInfiltrationHeatLoss.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneQv10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInfiltrationFlowRateHeatLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInfiltrationFlowRateEpg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInfiltrationFlowRateCoolingNeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationFlowRateUnitCoolingNeed)).EndInit();
            this.tblInfiltrationHeatLossUnit.ResumeLayout(false);
            this.tblInfiltrationHeatLossUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfiltrationFlowRateUnitHeatLoss)).EndInit();
            this.tblWindSpeedInfiltration.ResumeLayout(false);
            this.tblWindSpeedInfiltration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWindSpeedUnitInfiltration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed0msInfiltration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed3msInfiltration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWindSpeed6msInfiltration)).EndInit();
            this.tableLayoutFacadeDistribution.ResumeLayout(false);
            this.tableLayoutFacadeDistribution.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFacadeDistributionType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            #pragma warning restore 612, 618
        }
    }
}
