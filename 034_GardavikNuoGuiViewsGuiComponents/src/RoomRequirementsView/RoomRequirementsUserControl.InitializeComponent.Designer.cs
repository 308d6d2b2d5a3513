namespace Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView
{
	partial class RoomRequirementsUserControl
	{
		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomRequirementsUserControl));
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.pnlTimeSchedule = new Infragistics.Win.Misc.UltraPanel();
			this.egbReheat = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblReheat = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.egbSpecificReheat2012 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblSpecificReheat = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblReheatType = new Infragistics.Win.Misc.UltraLabel();
			this.cmbReheatType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblReheatTime = new Infragistics.Win.Misc.UltraLabel();
			this.lblOperatingLimitation = new Infragistics.Win.Misc.UltraLabel();
			this.lblOperatingLimitationReheatTime = new Infragistics.Win.Misc.UltraLabel();
			this.lblDaily = new Infragistics.Win.Misc.UltraLabel();
			this.lblMultipleDays = new Infragistics.Win.Misc.UltraLabel();
			this.cmbDailyReheatTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbMultipleDaysReheatTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbReheatTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblReheatTypeCustomUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneReheatTypeCustom = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblBuildingMass = new Infragistics.Win.Misc.UltraLabel();
			this.cmbBuildingMass = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblSpacerNightSetback = new Infragistics.Win.Misc.UltraLabel();
			this.cmbNightSetback = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblNightSetback = new Infragistics.Win.Misc.UltraLabel();
			this.cmbDailyNightSetback = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbMultipleDaysNightSetback = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblOperatingLimitationNightSetback = new Infragistics.Win.Misc.UltraLabel();
			this.lblReheatFactorResultValue = new Infragistics.Win.Misc.UltraLabel();
			this.cmbOperatingMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblOperatingMode = new Infragistics.Win.Misc.UltraLabel();
			this.lblAdjustmentColdMaterials = new Infragistics.Win.Misc.UltraLabel();
			this.uneAdjustmentColdMaterials = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblAdjustmentColdMaterialsUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblMassFactor = new Infragistics.Win.Misc.UltraLabel();
			this.cmbMassFactorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.uneMassFactor = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblMassFactorUnit = new Infragistics.Win.Misc.UltraLabel();
			this.egbSpecificReheat2017And2023 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tableLayoutPanelExtended1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblType2017 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbType2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblNightSetbackTypeResidential2017 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbNightSetbackTypeResidential2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblReheatFactor2017Unit = new Infragistics.Win.Misc.UltraLabel();
			this.uneReheatFactor2017 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblCoolingType2017 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbCoolingType2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbAirChangeType2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblAirChangeType2017 = new Infragistics.Win.Misc.UltraLabel();
			this.lblNightSetbackTypeNonResidentialLimited2017 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbNightSetbackTypeNonResidentialLimited2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblNightSetbackTypeNonResidentialFree2017 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbNightSetbackTypeNonResidentialFree2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblReheatTimeTypeResidential2017 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbReheatTimeTypeResidential2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblReheatTimeTypeNonResidentialFree2017 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbReheatTimeTypeNonResidentialFree2017 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblMassOfEquipment = new Infragistics.Win.Misc.UltraLabel();
			this.uneMassOfEquipment = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblMassOfEquipmentUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblSpecificHeatOfEquipment = new Infragistics.Win.Misc.UltraLabel();
			this.uneSpecificHeatOfEquipment = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblSpecificHeatOfEquipmentUnit = new Infragistics.Win.Misc.UltraLabel();
			this.egbDesignTemperature = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblDesignTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblWinter = new Infragistics.Win.Misc.UltraLabel();
			this.cmbSummer = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbWinter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblSummer = new Infragistics.Win.Misc.UltraLabel();
			this.lblDay = new Infragistics.Win.Misc.UltraLabel();
			this.lblNight = new Infragistics.Win.Misc.UltraLabel();
			this.doubleBufferedTableLayoutPanel2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblWinterPredefinedNightUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblWinterPredefinedDayUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneWinterPredefinedNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneWinterPredefinedDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblWinterCustomDayUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneWinterCustomDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneWinterCustomNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblWinterCustomNightUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblDependentOnRoomTypeWinter = new Infragistics.Win.Misc.UltraLabel();
			this.doubleBufferedTableLayoutPanel3 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblSummerBSDependentOnRoomType = new Infragistics.Win.Misc.UltraLabel();
			this.lblSummerCNDependentOnRoomType = new Infragistics.Win.Misc.UltraLabel();
			this.uneSummerCustomDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneSummerCNPredefinedDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneSummerCNPredefinedNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblSummerCNPredefinedNightUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneSummerCustomNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblSummerCustomDayUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblSummerCNPredefinedDayUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblSummerCustomNightUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneSummerBSPredefinedDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneSummerBSPredefinedNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblSummerBSPredefinedDayUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblSummerBSPredefinedNightUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblActivity = new Infragistics.Win.Misc.UltraLabel();
			this.cmbActivity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblActivityAdditional = new Infragistics.Win.Misc.UltraLabel();
			this.egbRoomRequirements = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblRoomRequirements = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblAveragePercentage = new Infragistics.Win.Misc.UltraLabel();
			this.lblTimescheduleInput = new Infragistics.Win.Misc.UltraLabel();
			this.chkHumidityOfAir = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkFanAirflowRateCompliesWithBuildingCode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkWinterComfort = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cmbWinterComfort = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbSummerComfortType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.chkSummerComfort = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.doubleBufferedTableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblSmallerThan = new Infragistics.Win.Misc.UltraLabel();
			this.lblFrom1 = new Infragistics.Win.Misc.UltraLabel();
			this.uneToSmallerThanDegree1 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblFrom2 = new Infragistics.Win.Misc.UltraLabel();
			this.uneToSmallerThanDegree2 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblToSmallerThanHour2Unit = new Infragistics.Win.Misc.UltraLabel();
			this.lblToSmallerThanDegree1Unit = new Infragistics.Win.Misc.UltraLabel();
			this.uneToSmallerThanHour2 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblToSmallerThanHour1UnitAndSmallerThan = new Infragistics.Win.Misc.UltraLabel();
			this.lblToSmallerThanDegree2Unit = new Infragistics.Win.Misc.UltraLabel();
			this.uneToSmallerThanHour1 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblSmallerThan1 = new Infragistics.Win.Misc.UltraLabel();
			this.lblSmallerThan2 = new Infragistics.Win.Misc.UltraLabel();
			this.lblAnd = new Infragistics.Win.Misc.UltraLabel();
			this.uneSummerComfortPMV = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblSummerComfortPMVUnit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraComboEditorAtgCalculationMethodologyType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraComboEditorAtgRequirementsClassAToC = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraComboEditorAtgRequirementsClassAToD = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraComboEditorAtgClassType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lnk2TimescheduleLibrary = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
			this.uneWinterComfortCustom = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblWinterComfortCustomUnit = new Infragistics.Win.Misc.UltraLabel();
			this.cmbHumidityOfAir = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tableLayoutPanel5 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblName = new Infragistics.Win.Misc.UltraLabel();
			this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
			this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.egbOtherDesignSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblOtherDesignSettings = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblAverageHumidity = new Infragistics.Win.Misc.UltraLabel();
			this.tblHumidity = new System.Windows.Forms.TableLayoutPanel();
			this.cmbAverageHumidity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.uneAverageHumidity = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblAverageHumidityUnit = new Infragistics.Win.Misc.UltraLabel();
			this.tblTemperatureIncrease = new System.Windows.Forms.TableLayoutPanel();
			this.lblAllowedTemperatureIncreaseUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneAllowedTemperatureIncrease = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.chkAllowedTemperatureIncrease = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblAllowedTemperatureIncreaseAdditional = new Infragistics.Win.Misc.UltraLabel();
			this.chkHasPersonalInfluence = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.unePersonalInfluenceTemperatureRise = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblPersonalInfluenceTemperatureRiseUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblPersonalInfluenceTemperatureRiseAdditional = new Infragistics.Win.Misc.UltraLabel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
			this.pnlTimeSchedule.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbReheat)).BeginInit();
			this.egbReheat.SuspendLayout();
			this.ultraExpandableGroupBoxPanel4.SuspendLayout();
			this.tblReheat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbSpecificReheat2012)).BeginInit();
			this.egbSpecificReheat2012.SuspendLayout();
			this.ultraExpandableGroupBoxPanel5.SuspendLayout();
			this.tblSpecificReheat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbReheatType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDailyReheatTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMultipleDaysReheatTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbReheatTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneReheatTypeCustom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbBuildingMass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNightSetback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDailyNightSetback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMultipleDaysNightSetback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbOperatingMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAdjustmentColdMaterials)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMassFactorType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneMassFactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbSpecificReheat2017And2023)).BeginInit();
			this.egbSpecificReheat2017And2023.SuspendLayout();
			this.ultraExpandableGroupBoxPanel6.SuspendLayout();
			this.tableLayoutPanelExtended1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbType2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNightSetbackTypeResidential2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneReheatFactor2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCoolingType2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbAirChangeType2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNightSetbackTypeNonResidentialLimited2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNightSetbackTypeNonResidentialFree2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbReheatTimeTypeResidential2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbReheatTimeTypeNonResidentialFree2017)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneMassOfEquipment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSpecificHeatOfEquipment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbDesignTemperature)).BeginInit();
			this.egbDesignTemperature.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.tblDesignTemperature.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbSummer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWinter)).BeginInit();
			this.doubleBufferedTableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterPredefinedNight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterPredefinedDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterCustomDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterCustomNight)).BeginInit();
			this.doubleBufferedTableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerCustomDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerCNPredefinedDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerCNPredefinedNight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerCustomNight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerBSPredefinedDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerBSPredefinedNight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbActivity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbRoomRequirements)).BeginInit();
			this.egbRoomRequirements.SuspendLayout();
			this.ultraExpandableGroupBoxPanel3.SuspendLayout();
			this.tblRoomRequirements.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkHumidityOfAir)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFanAirflowRateCompliesWithBuildingCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWinterComfort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWinterComfort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSummerComfortType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSummerComfort)).BeginInit();
			this.doubleBufferedTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneToSmallerThanDegree1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneToSmallerThanDegree2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneToSmallerThanHour2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneToSmallerThanHour1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerComfortPMV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAtgCalculationMethodologyType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAtgRequirementsClassAToC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAtgRequirementsClassAToD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAtgClassType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterComfortCustom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbHumidityOfAir)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
			this.egbDescription.SuspendLayout();
			this.ultraExpandableGroupBoxPanel10.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbOtherDesignSettings)).BeginInit();
			this.egbOtherDesignSettings.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			this.tblOtherDesignSettings.SuspendLayout();
			this.tblHumidity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAverageHumidity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAverageHumidity)).BeginInit();
			this.tblTemperatureIncrease.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneAllowedTemperatureIncrease)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAllowedTemperatureIncrease)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHasPersonalInfluence)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unePersonalInfluenceTemperatureRise)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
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
			// egbReheat
			// 
			this.egbReheat.Controls.Add(this.ultraExpandableGroupBoxPanel4);
			this.egbReheat.ExpandedSize = new System.Drawing.Size(841, 662);
			this.egbReheat.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbReheat, "egbReheat");
			this.egbReheat.Name = "egbReheat";
			this.egbReheat.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbReheat, ((bool)(resources.GetObject("egbReheat.ShowHelp"))));
			this.egbReheat.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel4
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tblReheat);
			this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
			// 
			// tblReheat
			// 
			resources.ApplyResources(this.tblReheat, "tblReheat");
			this.tblReheat.BackColor = System.Drawing.Color.Transparent;
			this.tblReheat.Controls.Add(this.egbSpecificReheat2012, 0, 1);
			this.tblReheat.Controls.Add(this.cmbOperatingMode, 1, 0);
			this.tblReheat.Controls.Add(this.lblOperatingMode, 0, 0);
			this.tblReheat.Controls.Add(this.lblAdjustmentColdMaterials, 0, 6);
			this.tblReheat.Controls.Add(this.uneAdjustmentColdMaterials, 1, 6);
			this.tblReheat.Controls.Add(this.lblAdjustmentColdMaterialsUnit, 2, 6);
			this.tblReheat.Controls.Add(this.lblMassFactor, 0, 3);
			this.tblReheat.Controls.Add(this.cmbMassFactorType, 1, 3);
			this.tblReheat.Controls.Add(this.uneMassFactor, 3, 3);
			this.tblReheat.Controls.Add(this.lblMassFactorUnit, 4, 3);
			this.tblReheat.Controls.Add(this.egbSpecificReheat2017And2023, 0, 2);
			this.tblReheat.Controls.Add(this.lblMassOfEquipment, 0, 4);
			this.tblReheat.Controls.Add(this.uneMassOfEquipment, 1, 4);
			this.tblReheat.Controls.Add(this.lblMassOfEquipmentUnit, 2, 4);
			this.tblReheat.Controls.Add(this.lblSpecificHeatOfEquipment, 0, 5);
			this.tblReheat.Controls.Add(this.uneSpecificHeatOfEquipment, 1, 5);
			this.tblReheat.Controls.Add(this.lblSpecificHeatOfEquipmentUnit, 2, 5);
			this.tblReheat.Name = "tblReheat";
			this.helpProvider1.SetShowHelp(this.tblReheat, ((bool)(resources.GetObject("tblReheat.ShowHelp"))));
			// 
			// egbSpecificReheat2012
			// 
			this.tblReheat.SetColumnSpan(this.egbSpecificReheat2012, 5);
			this.egbSpecificReheat2012.Controls.Add(this.ultraExpandableGroupBoxPanel5);
			this.egbSpecificReheat2012.ExpandedSize = new System.Drawing.Size(546, 233);
			this.egbSpecificReheat2012.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbSpecificReheat2012, "egbSpecificReheat2012");
			this.egbSpecificReheat2012.Name = "egbSpecificReheat2012";
			this.egbSpecificReheat2012.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbSpecificReheat2012, ((bool)(resources.GetObject("egbSpecificReheat2012.ShowHelp"))));
			this.egbSpecificReheat2012.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel5
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tblSpecificReheat);
			this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
			// 
			// tblSpecificReheat
			// 
			resources.ApplyResources(this.tblSpecificReheat, "tblSpecificReheat");
			this.tblSpecificReheat.BackColor = System.Drawing.Color.Transparent;
			this.tblSpecificReheat.Controls.Add(this.lblReheatType, 0, 1);
			this.tblSpecificReheat.Controls.Add(this.cmbReheatType, 1, 1);
			this.tblSpecificReheat.Controls.Add(this.lblReheatTime, 0, 5);
			this.tblSpecificReheat.Controls.Add(this.lblOperatingLimitation, 0, 6);
			this.tblSpecificReheat.Controls.Add(this.lblOperatingLimitationReheatTime, 0, 8);
			this.tblSpecificReheat.Controls.Add(this.lblDaily, 1, 6);
			this.tblSpecificReheat.Controls.Add(this.lblMultipleDays, 4, 6);
			this.tblSpecificReheat.Controls.Add(this.cmbDailyReheatTime, 1, 8);
			this.tblSpecificReheat.Controls.Add(this.cmbMultipleDaysReheatTime, 4, 8);
			this.tblSpecificReheat.Controls.Add(this.cmbReheatTime, 1, 5);
			this.tblSpecificReheat.Controls.Add(this.lblReheatTypeCustomUnit, 7, 1);
			this.tblSpecificReheat.Controls.Add(this.uneReheatTypeCustom, 5, 1);
			this.tblSpecificReheat.Controls.Add(this.lblBuildingMass, 0, 3);
			this.tblSpecificReheat.Controls.Add(this.cmbBuildingMass, 1, 3);
			this.tblSpecificReheat.Controls.Add(this.lblSpacerNightSetback, 0, 2);
			this.tblSpecificReheat.Controls.Add(this.cmbNightSetback, 1, 4);
			this.tblSpecificReheat.Controls.Add(this.lblNightSetback, 0, 4);
			this.tblSpecificReheat.Controls.Add(this.cmbDailyNightSetback, 1, 7);
			this.tblSpecificReheat.Controls.Add(this.cmbMultipleDaysNightSetback, 4, 7);
			this.tblSpecificReheat.Controls.Add(this.lblOperatingLimitationNightSetback, 0, 7);
			this.tblSpecificReheat.Controls.Add(this.lblReheatFactorResultValue, 6, 1);
			this.tblSpecificReheat.Name = "tblSpecificReheat";
			this.helpProvider1.SetShowHelp(this.tblSpecificReheat, ((bool)(resources.GetObject("tblSpecificReheat.ShowHelp"))));
			// 
			// lblReheatType
			// 
			resources.ApplyResources(this.lblReheatType, "lblReheatType");
			this.lblReheatType.Name = "lblReheatType";
			this.helpProvider1.SetShowHelp(this.lblReheatType, ((bool)(resources.GetObject("lblReheatType.ShowHelp"))));
			// 
			// cmbReheatType
			// 
			this.tblSpecificReheat.SetColumnSpan(this.cmbReheatType, 4);
			this.cmbReheatType.DropDownListWidth = -1;
			this.cmbReheatType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbReheatType, resources.GetString("cmbReheatType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbReheatType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbReheatType.HelpNavigator"))));
			resources.ApplyResources(this.cmbReheatType, "cmbReheatType");
			this.cmbReheatType.Name = "cmbReheatType";
			this.helpProvider1.SetShowHelp(this.cmbReheatType, ((bool)(resources.GetObject("cmbReheatType.ShowHelp"))));
			// 
			// lblReheatTime
			// 
			resources.ApplyResources(this.lblReheatTime, "lblReheatTime");
			this.lblReheatTime.Name = "lblReheatTime";
			this.helpProvider1.SetShowHelp(this.lblReheatTime, ((bool)(resources.GetObject("lblReheatTime.ShowHelp"))));
			// 
			// lblOperatingLimitation
			// 
			resources.ApplyResources(this.lblOperatingLimitation, "lblOperatingLimitation");
			this.lblOperatingLimitation.Name = "lblOperatingLimitation";
			this.helpProvider1.SetShowHelp(this.lblOperatingLimitation, ((bool)(resources.GetObject("lblOperatingLimitation.ShowHelp"))));
			// 
			// lblOperatingLimitationReheatTime
			// 
			resources.ApplyResources(this.lblOperatingLimitationReheatTime, "lblOperatingLimitationReheatTime");
			this.lblOperatingLimitationReheatTime.Name = "lblOperatingLimitationReheatTime";
			this.helpProvider1.SetShowHelp(this.lblOperatingLimitationReheatTime, ((bool)(resources.GetObject("lblOperatingLimitationReheatTime.ShowHelp"))));
			// 
			// lblDaily
			// 
			resources.ApplyResources(this.lblDaily, "lblDaily");
			this.tblSpecificReheat.SetColumnSpan(this.lblDaily, 2);
			this.lblDaily.Name = "lblDaily";
			this.helpProvider1.SetShowHelp(this.lblDaily, ((bool)(resources.GetObject("lblDaily.ShowHelp"))));
			// 
			// lblMultipleDays
			// 
			resources.ApplyResources(this.lblMultipleDays, "lblMultipleDays");
			this.tblSpecificReheat.SetColumnSpan(this.lblMultipleDays, 4);
			this.lblMultipleDays.Name = "lblMultipleDays";
			this.helpProvider1.SetShowHelp(this.lblMultipleDays, ((bool)(resources.GetObject("lblMultipleDays.ShowHelp"))));
			// 
			// cmbDailyReheatTime
			// 
			this.tblSpecificReheat.SetColumnSpan(this.cmbDailyReheatTime, 2);
			this.cmbDailyReheatTime.DropDownListWidth = -1;
			this.cmbDailyReheatTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbDailyReheatTime, resources.GetString("cmbDailyReheatTime.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbDailyReheatTime, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDailyReheatTime.HelpNavigator"))));
			resources.ApplyResources(this.cmbDailyReheatTime, "cmbDailyReheatTime");
			this.cmbDailyReheatTime.Name = "cmbDailyReheatTime";
			this.helpProvider1.SetShowHelp(this.cmbDailyReheatTime, ((bool)(resources.GetObject("cmbDailyReheatTime.ShowHelp"))));
			// 
			// cmbMultipleDaysReheatTime
			// 
			this.tblSpecificReheat.SetColumnSpan(this.cmbMultipleDaysReheatTime, 4);
			this.cmbMultipleDaysReheatTime.DropDownListWidth = -1;
			this.cmbMultipleDaysReheatTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbMultipleDaysReheatTime, resources.GetString("cmbMultipleDaysReheatTime.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbMultipleDaysReheatTime, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbMultipleDaysReheatTime.HelpNavigator"))));
			resources.ApplyResources(this.cmbMultipleDaysReheatTime, "cmbMultipleDaysReheatTime");
			this.cmbMultipleDaysReheatTime.Name = "cmbMultipleDaysReheatTime";
			this.helpProvider1.SetShowHelp(this.cmbMultipleDaysReheatTime, ((bool)(resources.GetObject("cmbMultipleDaysReheatTime.ShowHelp"))));
			// 
			// cmbReheatTime
			// 
			this.tblSpecificReheat.SetColumnSpan(this.cmbReheatTime, 4);
			this.cmbReheatTime.DropDownListWidth = -1;
			this.cmbReheatTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbReheatTime, resources.GetString("cmbReheatTime.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbReheatTime, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbReheatTime.HelpNavigator"))));
			resources.ApplyResources(this.cmbReheatTime, "cmbReheatTime");
			this.cmbReheatTime.Name = "cmbReheatTime";
			this.helpProvider1.SetShowHelp(this.cmbReheatTime, ((bool)(resources.GetObject("cmbReheatTime.ShowHelp"))));
			// 
			// lblReheatTypeCustomUnit
			// 
			resources.ApplyResources(this.lblReheatTypeCustomUnit, "lblReheatTypeCustomUnit");
			this.lblReheatTypeCustomUnit.Name = "lblReheatTypeCustomUnit";
			this.helpProvider1.SetShowHelp(this.lblReheatTypeCustomUnit, ((bool)(resources.GetObject("lblReheatTypeCustomUnit.ShowHelp"))));
			// 
			// uneReheatTypeCustom
			// 
			this.helpProvider1.SetHelpKeyword(this.uneReheatTypeCustom, resources.GetString("uneReheatTypeCustom.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneReheatTypeCustom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneReheatTypeCustom.HelpNavigator"))));
			resources.ApplyResources(this.uneReheatTypeCustom, "uneReheatTypeCustom");
			this.uneReheatTypeCustom.MaskInput = "nn.n";
			this.uneReheatTypeCustom.MaxValue = 99D;
			this.uneReheatTypeCustom.MinValue = 0;
			this.uneReheatTypeCustom.Name = "uneReheatTypeCustom";
			this.uneReheatTypeCustom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneReheatTypeCustom.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneReheatTypeCustom, ((bool)(resources.GetObject("uneReheatTypeCustom.ShowHelp"))));
			this.uneReheatTypeCustom.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblBuildingMass
			// 
			resources.ApplyResources(this.lblBuildingMass, "lblBuildingMass");
			this.lblBuildingMass.Name = "lblBuildingMass";
			this.helpProvider1.SetShowHelp(this.lblBuildingMass, ((bool)(resources.GetObject("lblBuildingMass.ShowHelp"))));
			// 
			// cmbBuildingMass
			// 
			this.tblSpecificReheat.SetColumnSpan(this.cmbBuildingMass, 4);
			this.cmbBuildingMass.DropDownListWidth = -1;
			this.cmbBuildingMass.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbBuildingMass, resources.GetString("cmbBuildingMass.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbBuildingMass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBuildingMass.HelpNavigator"))));
			resources.ApplyResources(this.cmbBuildingMass, "cmbBuildingMass");
			this.cmbBuildingMass.Name = "cmbBuildingMass";
			this.helpProvider1.SetShowHelp(this.cmbBuildingMass, ((bool)(resources.GetObject("cmbBuildingMass.ShowHelp"))));
			// 
			// lblSpacerNightSetback
			// 
			resources.ApplyResources(this.lblSpacerNightSetback, "lblSpacerNightSetback");
			this.lblSpacerNightSetback.Name = "lblSpacerNightSetback";
			this.helpProvider1.SetShowHelp(this.lblSpacerNightSetback, ((bool)(resources.GetObject("lblSpacerNightSetback.ShowHelp"))));
			// 
			// cmbNightSetback
			// 
			this.tblSpecificReheat.SetColumnSpan(this.cmbNightSetback, 4);
			this.cmbNightSetback.DropDownListWidth = -1;
			this.cmbNightSetback.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbNightSetback, resources.GetString("cmbNightSetback.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbNightSetback, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbNightSetback.HelpNavigator"))));
			resources.ApplyResources(this.cmbNightSetback, "cmbNightSetback");
			this.cmbNightSetback.Name = "cmbNightSetback";
			this.helpProvider1.SetShowHelp(this.cmbNightSetback, ((bool)(resources.GetObject("cmbNightSetback.ShowHelp"))));
			// 
			// lblNightSetback
			// 
			resources.ApplyResources(this.lblNightSetback, "lblNightSetback");
			this.lblNightSetback.Name = "lblNightSetback";
			this.helpProvider1.SetShowHelp(this.lblNightSetback, ((bool)(resources.GetObject("lblNightSetback.ShowHelp"))));
			// 
			// cmbDailyNightSetback
			// 
			this.tblSpecificReheat.SetColumnSpan(this.cmbDailyNightSetback, 2);
			this.cmbDailyNightSetback.DropDownListWidth = -1;
			this.cmbDailyNightSetback.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbDailyNightSetback, resources.GetString("cmbDailyNightSetback.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbDailyNightSetback, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDailyNightSetback.HelpNavigator"))));
			resources.ApplyResources(this.cmbDailyNightSetback, "cmbDailyNightSetback");
			this.cmbDailyNightSetback.Name = "cmbDailyNightSetback";
			this.helpProvider1.SetShowHelp(this.cmbDailyNightSetback, ((bool)(resources.GetObject("cmbDailyNightSetback.ShowHelp"))));
			// 
			// cmbMultipleDaysNightSetback
			// 
			this.tblSpecificReheat.SetColumnSpan(this.cmbMultipleDaysNightSetback, 4);
			this.cmbMultipleDaysNightSetback.DropDownListWidth = -1;
			this.cmbMultipleDaysNightSetback.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbMultipleDaysNightSetback, resources.GetString("cmbMultipleDaysNightSetback.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbMultipleDaysNightSetback, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbMultipleDaysNightSetback.HelpNavigator"))));
			resources.ApplyResources(this.cmbMultipleDaysNightSetback, "cmbMultipleDaysNightSetback");
			this.cmbMultipleDaysNightSetback.Name = "cmbMultipleDaysNightSetback";
			this.helpProvider1.SetShowHelp(this.cmbMultipleDaysNightSetback, ((bool)(resources.GetObject("cmbMultipleDaysNightSetback.ShowHelp"))));
			// 
			// lblOperatingLimitationNightSetback
			// 
			resources.ApplyResources(this.lblOperatingLimitationNightSetback, "lblOperatingLimitationNightSetback");
			this.lblOperatingLimitationNightSetback.Name = "lblOperatingLimitationNightSetback";
			this.helpProvider1.SetShowHelp(this.lblOperatingLimitationNightSetback, ((bool)(resources.GetObject("lblOperatingLimitationNightSetback.ShowHelp"))));
			// 
			// lblReheatFactorResultValue
			// 
			resources.ApplyResources(this.lblReheatFactorResultValue, "lblReheatFactorResultValue");
			this.lblReheatFactorResultValue.Name = "lblReheatFactorResultValue";
			this.helpProvider1.SetShowHelp(this.lblReheatFactorResultValue, ((bool)(resources.GetObject("lblReheatFactorResultValue.ShowHelp"))));
			// 
			// cmbOperatingMode
			// 
			this.tblReheat.SetColumnSpan(this.cmbOperatingMode, 2);
			this.cmbOperatingMode.DropDownListWidth = -1;
			this.cmbOperatingMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbOperatingMode, resources.GetString("cmbOperatingMode.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbOperatingMode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbOperatingMode.HelpNavigator"))));
			resources.ApplyResources(this.cmbOperatingMode, "cmbOperatingMode");
			this.cmbOperatingMode.Name = "cmbOperatingMode";
			this.helpProvider1.SetShowHelp(this.cmbOperatingMode, ((bool)(resources.GetObject("cmbOperatingMode.ShowHelp"))));
			// 
			// lblOperatingMode
			// 
			resources.ApplyResources(this.lblOperatingMode, "lblOperatingMode");
			this.lblOperatingMode.Name = "lblOperatingMode";
			this.helpProvider1.SetShowHelp(this.lblOperatingMode, ((bool)(resources.GetObject("lblOperatingMode.ShowHelp"))));
			// 
			// lblAdjustmentColdMaterials
			// 
			resources.ApplyResources(this.lblAdjustmentColdMaterials, "lblAdjustmentColdMaterials");
			this.lblAdjustmentColdMaterials.Name = "lblAdjustmentColdMaterials";
			this.helpProvider1.SetShowHelp(this.lblAdjustmentColdMaterials, ((bool)(resources.GetObject("lblAdjustmentColdMaterials.ShowHelp"))));
			// 
			// uneAdjustmentColdMaterials
			// 
			this.helpProvider1.SetHelpKeyword(this.uneAdjustmentColdMaterials, resources.GetString("uneAdjustmentColdMaterials.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneAdjustmentColdMaterials, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAdjustmentColdMaterials.HelpNavigator"))));
			resources.ApplyResources(this.uneAdjustmentColdMaterials, "uneAdjustmentColdMaterials");
			this.uneAdjustmentColdMaterials.MaskInput = "nnnnn";
			this.uneAdjustmentColdMaterials.MaxValue = 99999;
			this.uneAdjustmentColdMaterials.MinValue = 0;
			this.uneAdjustmentColdMaterials.Name = "uneAdjustmentColdMaterials";
			this.uneAdjustmentColdMaterials.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneAdjustmentColdMaterials.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneAdjustmentColdMaterials, ((bool)(resources.GetObject("uneAdjustmentColdMaterials.ShowHelp"))));
			this.uneAdjustmentColdMaterials.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblAdjustmentColdMaterialsUnit
			// 
			resources.ApplyResources(this.lblAdjustmentColdMaterialsUnit, "lblAdjustmentColdMaterialsUnit");
			this.tblReheat.SetColumnSpan(this.lblAdjustmentColdMaterialsUnit, 2);
			this.lblAdjustmentColdMaterialsUnit.Name = "lblAdjustmentColdMaterialsUnit";
			this.helpProvider1.SetShowHelp(this.lblAdjustmentColdMaterialsUnit, ((bool)(resources.GetObject("lblAdjustmentColdMaterialsUnit.ShowHelp"))));
			// 
			// lblMassFactor
			// 
			resources.ApplyResources(this.lblMassFactor, "lblMassFactor");
			this.lblMassFactor.Name = "lblMassFactor";
			this.helpProvider1.SetShowHelp(this.lblMassFactor, ((bool)(resources.GetObject("lblMassFactor.ShowHelp"))));
			// 
			// cmbMassFactorType
			// 
			this.tblReheat.SetColumnSpan(this.cmbMassFactorType, 2);
			this.cmbMassFactorType.DropDownListWidth = -1;
			this.cmbMassFactorType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbMassFactorType, resources.GetString("cmbMassFactorType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbMassFactorType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbMassFactorType.HelpNavigator"))));
			resources.ApplyResources(this.cmbMassFactorType, "cmbMassFactorType");
			this.cmbMassFactorType.Name = "cmbMassFactorType";
			this.helpProvider1.SetShowHelp(this.cmbMassFactorType, ((bool)(resources.GetObject("cmbMassFactorType.ShowHelp"))));
			// 
			// uneMassFactor
			// 
			this.helpProvider1.SetHelpKeyword(this.uneMassFactor, resources.GetString("uneMassFactor.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneMassFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMassFactor.HelpNavigator"))));
			resources.ApplyResources(this.uneMassFactor, "uneMassFactor");
			this.uneMassFactor.MaskInput = "nn.nn";
			this.uneMassFactor.MaxValue = 99.99D;
			this.uneMassFactor.MinValue = 0;
			this.uneMassFactor.Name = "uneMassFactor";
			this.uneMassFactor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneMassFactor.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneMassFactor, ((bool)(resources.GetObject("uneMassFactor.ShowHelp"))));
			this.uneMassFactor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblMassFactorUnit
			// 
			resources.ApplyResources(this.lblMassFactorUnit, "lblMassFactorUnit");
			this.lblMassFactorUnit.Name = "lblMassFactorUnit";
			this.helpProvider1.SetShowHelp(this.lblMassFactorUnit, ((bool)(resources.GetObject("lblMassFactorUnit.ShowHelp"))));
			// 
			// egbSpecificReheat2017And2023
			// 
			this.tblReheat.SetColumnSpan(this.egbSpecificReheat2017And2023, 5);
			this.egbSpecificReheat2017And2023.Controls.Add(this.ultraExpandableGroupBoxPanel6);
			this.egbSpecificReheat2017And2023.ExpandedSize = new System.Drawing.Size(546, 249);
			this.egbSpecificReheat2017And2023.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbSpecificReheat2017And2023, "egbSpecificReheat2017And2023");
			this.egbSpecificReheat2017And2023.Name = "egbSpecificReheat2017And2023";
			this.egbSpecificReheat2017And2023.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbSpecificReheat2017And2023, ((bool)(resources.GetObject("egbSpecificReheat2017And2023.ShowHelp"))));
			this.egbSpecificReheat2017And2023.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel6
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.tableLayoutPanelExtended1);
			this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel6, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel6.ShowHelp"))));
			// 
			// tableLayoutPanelExtended1
			// 
			resources.ApplyResources(this.tableLayoutPanelExtended1, "tableLayoutPanelExtended1");
			this.tableLayoutPanelExtended1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanelExtended1.Controls.Add(this.lblType2017, 0, 0);
			this.tableLayoutPanelExtended1.Controls.Add(this.cmbType2017, 1, 0);
			this.tableLayoutPanelExtended1.Controls.Add(this.lblNightSetbackTypeResidential2017, 0, 3);
			this.tableLayoutPanelExtended1.Controls.Add(this.cmbNightSetbackTypeResidential2017, 1, 3);
			this.tableLayoutPanelExtended1.Controls.Add(this.lblReheatFactor2017Unit, 3, 0);
			this.tableLayoutPanelExtended1.Controls.Add(this.uneReheatFactor2017, 2, 0);
			this.tableLayoutPanelExtended1.Controls.Add(this.lblCoolingType2017, 0, 1);
			this.tableLayoutPanelExtended1.Controls.Add(this.cmbCoolingType2017, 1, 1);
			this.tableLayoutPanelExtended1.Controls.Add(this.cmbAirChangeType2017, 1, 2);
			this.tableLayoutPanelExtended1.Controls.Add(this.lblAirChangeType2017, 0, 2);
			this.tableLayoutPanelExtended1.Controls.Add(this.lblNightSetbackTypeNonResidentialLimited2017, 0, 5);
			this.tableLayoutPanelExtended1.Controls.Add(this.cmbNightSetbackTypeNonResidentialLimited2017, 1, 5);
			this.tableLayoutPanelExtended1.Controls.Add(this.lblNightSetbackTypeNonResidentialFree2017, 0, 6);
			this.tableLayoutPanelExtended1.Controls.Add(this.cmbNightSetbackTypeNonResidentialFree2017, 1, 6);
			this.tableLayoutPanelExtended1.Controls.Add(this.lblReheatTimeTypeResidential2017, 0, 7);
			this.tableLayoutPanelExtended1.Controls.Add(this.cmbReheatTimeTypeResidential2017, 1, 7);
			this.tableLayoutPanelExtended1.Controls.Add(this.lblReheatTimeTypeNonResidentialFree2017, 0, 8);
			this.tableLayoutPanelExtended1.Controls.Add(this.cmbReheatTimeTypeNonResidentialFree2017, 1, 8);
			this.tableLayoutPanelExtended1.Name = "tableLayoutPanelExtended1";
			this.helpProvider1.SetShowHelp(this.tableLayoutPanelExtended1, ((bool)(resources.GetObject("tableLayoutPanelExtended1.ShowHelp"))));
			// 
			// lblType2017
			// 
			resources.ApplyResources(this.lblType2017, "lblType2017");
			this.lblType2017.Name = "lblType2017";
			this.helpProvider1.SetShowHelp(this.lblType2017, ((bool)(resources.GetObject("lblType2017.ShowHelp"))));
			// 
			// cmbType2017
			// 
			this.cmbType2017.DropDownListWidth = -1;
			this.cmbType2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbType2017, resources.GetString("cmbType2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbType2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbType2017.HelpNavigator"))));
			resources.ApplyResources(this.cmbType2017, "cmbType2017");
			this.cmbType2017.Name = "cmbType2017";
			this.helpProvider1.SetShowHelp(this.cmbType2017, ((bool)(resources.GetObject("cmbType2017.ShowHelp"))));
			// 
			// lblNightSetbackTypeResidential2017
			// 
			resources.ApplyResources(this.lblNightSetbackTypeResidential2017, "lblNightSetbackTypeResidential2017");
			this.lblNightSetbackTypeResidential2017.Name = "lblNightSetbackTypeResidential2017";
			this.helpProvider1.SetShowHelp(this.lblNightSetbackTypeResidential2017, ((bool)(resources.GetObject("lblNightSetbackTypeResidential2017.ShowHelp"))));
			// 
			// cmbNightSetbackTypeResidential2017
			// 
			this.cmbNightSetbackTypeResidential2017.DropDownListWidth = -1;
			this.cmbNightSetbackTypeResidential2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbNightSetbackTypeResidential2017, resources.GetString("cmbNightSetbackTypeResidential2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbNightSetbackTypeResidential2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbNightSetbackTypeResidential2017.HelpNavigator"))));
			resources.ApplyResources(this.cmbNightSetbackTypeResidential2017, "cmbNightSetbackTypeResidential2017");
			this.cmbNightSetbackTypeResidential2017.Name = "cmbNightSetbackTypeResidential2017";
			this.helpProvider1.SetShowHelp(this.cmbNightSetbackTypeResidential2017, ((bool)(resources.GetObject("cmbNightSetbackTypeResidential2017.ShowHelp"))));
			// 
			// lblReheatFactor2017Unit
			// 
			resources.ApplyResources(this.lblReheatFactor2017Unit, "lblReheatFactor2017Unit");
			this.lblReheatFactor2017Unit.Name = "lblReheatFactor2017Unit";
			this.helpProvider1.SetShowHelp(this.lblReheatFactor2017Unit, ((bool)(resources.GetObject("lblReheatFactor2017Unit.ShowHelp"))));
			// 
			// uneReheatFactor2017
			// 
			this.helpProvider1.SetHelpKeyword(this.uneReheatFactor2017, resources.GetString("uneReheatFactor2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneReheatFactor2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneReheatFactor2017.HelpNavigator"))));
			resources.ApplyResources(this.uneReheatFactor2017, "uneReheatFactor2017");
			this.uneReheatFactor2017.MaskInput = "nnn.n";
			this.uneReheatFactor2017.MaxValue = 999D;
			this.uneReheatFactor2017.MinValue = 0;
			this.uneReheatFactor2017.Name = "uneReheatFactor2017";
			this.uneReheatFactor2017.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneReheatFactor2017.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneReheatFactor2017, ((bool)(resources.GetObject("uneReheatFactor2017.ShowHelp"))));
			this.uneReheatFactor2017.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblCoolingType2017
			// 
			resources.ApplyResources(this.lblCoolingType2017, "lblCoolingType2017");
			this.lblCoolingType2017.Name = "lblCoolingType2017";
			this.helpProvider1.SetShowHelp(this.lblCoolingType2017, ((bool)(resources.GetObject("lblCoolingType2017.ShowHelp"))));
			// 
			// cmbCoolingType2017
			// 
			this.cmbCoolingType2017.DropDownListWidth = -1;
			this.cmbCoolingType2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbCoolingType2017, resources.GetString("cmbCoolingType2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbCoolingType2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCoolingType2017.HelpNavigator"))));
			resources.ApplyResources(this.cmbCoolingType2017, "cmbCoolingType2017");
			this.cmbCoolingType2017.Name = "cmbCoolingType2017";
			this.helpProvider1.SetShowHelp(this.cmbCoolingType2017, ((bool)(resources.GetObject("cmbCoolingType2017.ShowHelp"))));
			// 
			// cmbAirChangeType2017
			// 
			this.cmbAirChangeType2017.DropDownListWidth = -1;
			this.cmbAirChangeType2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbAirChangeType2017, resources.GetString("cmbAirChangeType2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbAirChangeType2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAirChangeType2017.HelpNavigator"))));
			resources.ApplyResources(this.cmbAirChangeType2017, "cmbAirChangeType2017");
			this.cmbAirChangeType2017.Name = "cmbAirChangeType2017";
			this.helpProvider1.SetShowHelp(this.cmbAirChangeType2017, ((bool)(resources.GetObject("cmbAirChangeType2017.ShowHelp"))));
			// 
			// lblAirChangeType2017
			// 
			resources.ApplyResources(this.lblAirChangeType2017, "lblAirChangeType2017");
			this.lblAirChangeType2017.Name = "lblAirChangeType2017";
			this.helpProvider1.SetShowHelp(this.lblAirChangeType2017, ((bool)(resources.GetObject("lblAirChangeType2017.ShowHelp"))));
			// 
			// lblNightSetbackTypeNonResidentialLimited2017
			// 
			resources.ApplyResources(this.lblNightSetbackTypeNonResidentialLimited2017, "lblNightSetbackTypeNonResidentialLimited2017");
			this.lblNightSetbackTypeNonResidentialLimited2017.Name = "lblNightSetbackTypeNonResidentialLimited2017";
			this.helpProvider1.SetShowHelp(this.lblNightSetbackTypeNonResidentialLimited2017, ((bool)(resources.GetObject("lblNightSetbackTypeNonResidentialLimited2017.ShowHelp"))));
			// 
			// cmbNightSetbackTypeNonResidentialLimited2017
			// 
			this.cmbNightSetbackTypeNonResidentialLimited2017.DropDownListWidth = -1;
			this.cmbNightSetbackTypeNonResidentialLimited2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbNightSetbackTypeNonResidentialLimited2017, resources.GetString("cmbNightSetbackTypeNonResidentialLimited2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbNightSetbackTypeNonResidentialLimited2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbNightSetbackTypeNonResidentialLimited2017.HelpNavigator"))));
			resources.ApplyResources(this.cmbNightSetbackTypeNonResidentialLimited2017, "cmbNightSetbackTypeNonResidentialLimited2017");
			this.cmbNightSetbackTypeNonResidentialLimited2017.Name = "cmbNightSetbackTypeNonResidentialLimited2017";
			this.helpProvider1.SetShowHelp(this.cmbNightSetbackTypeNonResidentialLimited2017, ((bool)(resources.GetObject("cmbNightSetbackTypeNonResidentialLimited2017.ShowHelp"))));
			// 
			// lblNightSetbackTypeNonResidentialFree2017
			// 
			resources.ApplyResources(this.lblNightSetbackTypeNonResidentialFree2017, "lblNightSetbackTypeNonResidentialFree2017");
			this.lblNightSetbackTypeNonResidentialFree2017.Name = "lblNightSetbackTypeNonResidentialFree2017";
			this.helpProvider1.SetShowHelp(this.lblNightSetbackTypeNonResidentialFree2017, ((bool)(resources.GetObject("lblNightSetbackTypeNonResidentialFree2017.ShowHelp"))));
			// 
			// cmbNightSetbackTypeNonResidentialFree2017
			// 
			this.cmbNightSetbackTypeNonResidentialFree2017.DropDownListWidth = -1;
			this.cmbNightSetbackTypeNonResidentialFree2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbNightSetbackTypeNonResidentialFree2017, resources.GetString("cmbNightSetbackTypeNonResidentialFree2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbNightSetbackTypeNonResidentialFree2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbNightSetbackTypeNonResidentialFree2017.HelpNavigator"))));
			resources.ApplyResources(this.cmbNightSetbackTypeNonResidentialFree2017, "cmbNightSetbackTypeNonResidentialFree2017");
			this.cmbNightSetbackTypeNonResidentialFree2017.Name = "cmbNightSetbackTypeNonResidentialFree2017";
			this.helpProvider1.SetShowHelp(this.cmbNightSetbackTypeNonResidentialFree2017, ((bool)(resources.GetObject("cmbNightSetbackTypeNonResidentialFree2017.ShowHelp"))));
			// 
			// lblReheatTimeTypeResidential2017
			// 
			resources.ApplyResources(this.lblReheatTimeTypeResidential2017, "lblReheatTimeTypeResidential2017");
			this.lblReheatTimeTypeResidential2017.Name = "lblReheatTimeTypeResidential2017";
			this.helpProvider1.SetShowHelp(this.lblReheatTimeTypeResidential2017, ((bool)(resources.GetObject("lblReheatTimeTypeResidential2017.ShowHelp"))));
			// 
			// cmbReheatTimeTypeResidential2017
			// 
			this.cmbReheatTimeTypeResidential2017.DropDownListWidth = -1;
			this.cmbReheatTimeTypeResidential2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbReheatTimeTypeResidential2017, resources.GetString("cmbReheatTimeTypeResidential2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbReheatTimeTypeResidential2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbReheatTimeTypeResidential2017.HelpNavigator"))));
			resources.ApplyResources(this.cmbReheatTimeTypeResidential2017, "cmbReheatTimeTypeResidential2017");
			this.cmbReheatTimeTypeResidential2017.Name = "cmbReheatTimeTypeResidential2017";
			this.helpProvider1.SetShowHelp(this.cmbReheatTimeTypeResidential2017, ((bool)(resources.GetObject("cmbReheatTimeTypeResidential2017.ShowHelp"))));
			// 
			// lblReheatTimeTypeNonResidentialFree2017
			// 
			resources.ApplyResources(this.lblReheatTimeTypeNonResidentialFree2017, "lblReheatTimeTypeNonResidentialFree2017");
			this.lblReheatTimeTypeNonResidentialFree2017.Name = "lblReheatTimeTypeNonResidentialFree2017";
			this.helpProvider1.SetShowHelp(this.lblReheatTimeTypeNonResidentialFree2017, ((bool)(resources.GetObject("lblReheatTimeTypeNonResidentialFree2017.ShowHelp"))));
			// 
			// cmbReheatTimeTypeNonResidentialFree2017
			// 
			this.cmbReheatTimeTypeNonResidentialFree2017.DropDownListWidth = -1;
			this.cmbReheatTimeTypeNonResidentialFree2017.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbReheatTimeTypeNonResidentialFree2017, resources.GetString("cmbReheatTimeTypeNonResidentialFree2017.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbReheatTimeTypeNonResidentialFree2017, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbReheatTimeTypeNonResidentialFree2017.HelpNavigator"))));
			resources.ApplyResources(this.cmbReheatTimeTypeNonResidentialFree2017, "cmbReheatTimeTypeNonResidentialFree2017");
			this.cmbReheatTimeTypeNonResidentialFree2017.Name = "cmbReheatTimeTypeNonResidentialFree2017";
			this.helpProvider1.SetShowHelp(this.cmbReheatTimeTypeNonResidentialFree2017, ((bool)(resources.GetObject("cmbReheatTimeTypeNonResidentialFree2017.ShowHelp"))));
			// 
			// lblMassOfEquipment
			// 
			resources.ApplyResources(this.lblMassOfEquipment, "lblMassOfEquipment");
			this.lblMassOfEquipment.Name = "lblMassOfEquipment";
			this.helpProvider1.SetShowHelp(this.lblMassOfEquipment, ((bool)(resources.GetObject("lblMassOfEquipment.ShowHelp"))));
			// 
			// uneMassOfEquipment
			// 
			this.helpProvider1.SetHelpKeyword(this.uneMassOfEquipment, resources.GetString("uneMassOfEquipment.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneMassOfEquipment, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMassOfEquipment.HelpNavigator"))));
			resources.ApplyResources(this.uneMassOfEquipment, "uneMassOfEquipment");
			this.uneMassOfEquipment.MaskInput = "nnnnnn";
			this.uneMassOfEquipment.MaxValue = 999999D;
			this.uneMassOfEquipment.MinValue = 0;
			this.uneMassOfEquipment.Name = "uneMassOfEquipment";
			this.uneMassOfEquipment.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneMassOfEquipment.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneMassOfEquipment, ((bool)(resources.GetObject("uneMassOfEquipment.ShowHelp"))));
			this.uneMassOfEquipment.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblMassOfEquipmentUnit
			// 
			resources.ApplyResources(this.lblMassOfEquipmentUnit, "lblMassOfEquipmentUnit");
			this.lblMassOfEquipmentUnit.Name = "lblMassOfEquipmentUnit";
			this.helpProvider1.SetShowHelp(this.lblMassOfEquipmentUnit, ((bool)(resources.GetObject("lblMassOfEquipmentUnit.ShowHelp"))));
			// 
			// lblSpecificHeatOfEquipment
			// 
			resources.ApplyResources(this.lblSpecificHeatOfEquipment, "lblSpecificHeatOfEquipment");
			this.lblSpecificHeatOfEquipment.Name = "lblSpecificHeatOfEquipment";
			this.helpProvider1.SetShowHelp(this.lblSpecificHeatOfEquipment, ((bool)(resources.GetObject("lblSpecificHeatOfEquipment.ShowHelp"))));
			// 
			// uneSpecificHeatOfEquipment
			// 
			this.helpProvider1.SetHelpKeyword(this.uneSpecificHeatOfEquipment, resources.GetString("uneSpecificHeatOfEquipment.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSpecificHeatOfEquipment, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSpecificHeatOfEquipment.HelpNavigator"))));
			resources.ApplyResources(this.uneSpecificHeatOfEquipment, "uneSpecificHeatOfEquipment");
			this.uneSpecificHeatOfEquipment.MaskInput = "nnnn";
			this.uneSpecificHeatOfEquipment.MaxValue = 999999D;
			this.uneSpecificHeatOfEquipment.MinValue = 0;
			this.uneSpecificHeatOfEquipment.Name = "uneSpecificHeatOfEquipment";
			this.uneSpecificHeatOfEquipment.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSpecificHeatOfEquipment.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSpecificHeatOfEquipment, ((bool)(resources.GetObject("uneSpecificHeatOfEquipment.ShowHelp"))));
			this.uneSpecificHeatOfEquipment.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblSpecificHeatOfEquipmentUnit
			// 
			resources.ApplyResources(this.lblSpecificHeatOfEquipmentUnit, "lblSpecificHeatOfEquipmentUnit");
			this.lblSpecificHeatOfEquipmentUnit.Name = "lblSpecificHeatOfEquipmentUnit";
			this.helpProvider1.SetShowHelp(this.lblSpecificHeatOfEquipmentUnit, ((bool)(resources.GetObject("lblSpecificHeatOfEquipmentUnit.ShowHelp"))));
			// 
			// egbDesignTemperature
			// 
			this.egbDesignTemperature.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.egbDesignTemperature.ExpandedSize = new System.Drawing.Size(820, 156);
			this.egbDesignTemperature.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbDesignTemperature, "egbDesignTemperature");
			this.egbDesignTemperature.Name = "egbDesignTemperature";
			this.helpProvider1.SetShowHelp(this.egbDesignTemperature, ((bool)(resources.GetObject("egbDesignTemperature.ShowHelp"))));
			this.egbDesignTemperature.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblDesignTemperature);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
			// 
			// tblDesignTemperature
			// 
			resources.ApplyResources(this.tblDesignTemperature, "tblDesignTemperature");
			this.tblDesignTemperature.BackColor = System.Drawing.Color.Transparent;
			this.tblDesignTemperature.Controls.Add(this.lblWinter, 0, 1);
			this.tblDesignTemperature.Controls.Add(this.cmbSummer, 1, 3);
			this.tblDesignTemperature.Controls.Add(this.cmbWinter, 1, 1);
			this.tblDesignTemperature.Controls.Add(this.lblSummer, 0, 3);
			this.tblDesignTemperature.Controls.Add(this.lblDay, 3, 0);
			this.tblDesignTemperature.Controls.Add(this.lblNight, 5, 0);
			this.tblDesignTemperature.Controls.Add(this.doubleBufferedTableLayoutPanel2, 3, 1);
			this.tblDesignTemperature.Controls.Add(this.doubleBufferedTableLayoutPanel3, 3, 3);
			this.tblDesignTemperature.Controls.Add(this.lblActivity, 0, 4);
			this.tblDesignTemperature.Controls.Add(this.cmbActivity, 1, 4);
			this.tblDesignTemperature.Controls.Add(this.lblActivityAdditional, 3, 4);
			this.tblDesignTemperature.Name = "tblDesignTemperature";
			this.helpProvider1.SetShowHelp(this.tblDesignTemperature, ((bool)(resources.GetObject("tblDesignTemperature.ShowHelp"))));
			// 
			// lblWinter
			// 
			resources.ApplyResources(this.lblWinter, "lblWinter");
			this.lblWinter.Name = "lblWinter";
			this.helpProvider1.SetShowHelp(this.lblWinter, ((bool)(resources.GetObject("lblWinter.ShowHelp"))));
			// 
			// cmbSummer
			// 
			this.tblDesignTemperature.SetColumnSpan(this.cmbSummer, 2);
			this.cmbSummer.DropDownListWidth = -1;
			this.cmbSummer.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbSummer, resources.GetString("cmbSummer.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbSummer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSummer.HelpNavigator"))));
			valueListItem5.DataValue = true;
			resources.ApplyResources(valueListItem5, "valueListItem5");
			valueListItem5.ForceApplyResources = "";
			valueListItem6.DataValue = false;
			resources.ApplyResources(valueListItem6, "valueListItem6");
			valueListItem6.ForceApplyResources = "";
			this.cmbSummer.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
			resources.ApplyResources(this.cmbSummer, "cmbSummer");
			this.cmbSummer.Name = "cmbSummer";
			this.helpProvider1.SetShowHelp(this.cmbSummer, ((bool)(resources.GetObject("cmbSummer.ShowHelp"))));
			// 
			// cmbWinter
			// 
			this.tblDesignTemperature.SetColumnSpan(this.cmbWinter, 2);
			this.cmbWinter.DropDownListWidth = -1;
			this.cmbWinter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbWinter, resources.GetString("cmbWinter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbWinter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWinter.HelpNavigator"))));
			valueListItem7.DataValue = true;
			resources.ApplyResources(valueListItem7, "valueListItem7");
			valueListItem7.ForceApplyResources = "";
			valueListItem8.DataValue = false;
			resources.ApplyResources(valueListItem8, "valueListItem8");
			valueListItem8.ForceApplyResources = "";
			this.cmbWinter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
			resources.ApplyResources(this.cmbWinter, "cmbWinter");
			this.cmbWinter.Name = "cmbWinter";
			this.helpProvider1.SetShowHelp(this.cmbWinter, ((bool)(resources.GetObject("cmbWinter.ShowHelp"))));
			// 
			// lblSummer
			// 
			resources.ApplyResources(this.lblSummer, "lblSummer");
			this.lblSummer.Name = "lblSummer";
			this.helpProvider1.SetShowHelp(this.lblSummer, ((bool)(resources.GetObject("lblSummer.ShowHelp"))));
			// 
			// lblDay
			// 
			resources.ApplyResources(this.lblDay, "lblDay");
			this.lblDay.Name = "lblDay";
			this.helpProvider1.SetShowHelp(this.lblDay, ((bool)(resources.GetObject("lblDay.ShowHelp"))));
			// 
			// lblNight
			// 
			resources.ApplyResources(this.lblNight, "lblNight");
			this.lblNight.Name = "lblNight";
			this.helpProvider1.SetShowHelp(this.lblNight, ((bool)(resources.GetObject("lblNight.ShowHelp"))));
			// 
			// doubleBufferedTableLayoutPanel2
			// 
			resources.ApplyResources(this.doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
			this.tblDesignTemperature.SetColumnSpan(this.doubleBufferedTableLayoutPanel2, 5);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblWinterPredefinedNightUnit, 7, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblWinterPredefinedDayUnit, 5, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneWinterPredefinedNight, 6, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneWinterPredefinedDay, 4, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblWinterCustomDayUnit, 1, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneWinterCustomDay, 0, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneWinterCustomNight, 2, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblWinterCustomNightUnit, 3, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblDependentOnRoomTypeWinter, 8, 0);
			this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
			this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel2, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"))));
			// 
			// lblWinterPredefinedNightUnit
			// 
			resources.ApplyResources(this.lblWinterPredefinedNightUnit, "lblWinterPredefinedNightUnit");
			this.lblWinterPredefinedNightUnit.Name = "lblWinterPredefinedNightUnit";
			this.helpProvider1.SetShowHelp(this.lblWinterPredefinedNightUnit, ((bool)(resources.GetObject("lblWinterPredefinedNightUnit.ShowHelp"))));
			// 
			// lblWinterPredefinedDayUnit
			// 
			resources.ApplyResources(this.lblWinterPredefinedDayUnit, "lblWinterPredefinedDayUnit");
			this.lblWinterPredefinedDayUnit.Name = "lblWinterPredefinedDayUnit";
			this.helpProvider1.SetShowHelp(this.lblWinterPredefinedDayUnit, ((bool)(resources.GetObject("lblWinterPredefinedDayUnit.ShowHelp"))));
			// 
			// uneWinterPredefinedNight
			// 
			resources.ApplyResources(this.uneWinterPredefinedNight, "uneWinterPredefinedNight");
			this.helpProvider1.SetHelpKeyword(this.uneWinterPredefinedNight, resources.GetString("uneWinterPredefinedNight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWinterPredefinedNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWinterPredefinedNight.HelpNavigator"))));
			this.uneWinterPredefinedNight.MaskInput = "-nn.n";
			this.uneWinterPredefinedNight.MaxValue = 99.9D;
			this.uneWinterPredefinedNight.MinValue = -99.9D;
			this.uneWinterPredefinedNight.Name = "uneWinterPredefinedNight";
			this.uneWinterPredefinedNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWinterPredefinedNight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWinterPredefinedNight, ((bool)(resources.GetObject("uneWinterPredefinedNight.ShowHelp"))));
			this.uneWinterPredefinedNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// uneWinterPredefinedDay
			// 
			resources.ApplyResources(this.uneWinterPredefinedDay, "uneWinterPredefinedDay");
			this.helpProvider1.SetHelpKeyword(this.uneWinterPredefinedDay, resources.GetString("uneWinterPredefinedDay.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWinterPredefinedDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWinterPredefinedDay.HelpNavigator"))));
			this.uneWinterPredefinedDay.MaskInput = "-nn.n";
			this.uneWinterPredefinedDay.MaxValue = 99.9D;
			this.uneWinterPredefinedDay.MinValue = -99.9D;
			this.uneWinterPredefinedDay.Name = "uneWinterPredefinedDay";
			this.uneWinterPredefinedDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWinterPredefinedDay.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWinterPredefinedDay, ((bool)(resources.GetObject("uneWinterPredefinedDay.ShowHelp"))));
			this.uneWinterPredefinedDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblWinterCustomDayUnit
			// 
			resources.ApplyResources(this.lblWinterCustomDayUnit, "lblWinterCustomDayUnit");
			this.lblWinterCustomDayUnit.Name = "lblWinterCustomDayUnit";
			this.helpProvider1.SetShowHelp(this.lblWinterCustomDayUnit, ((bool)(resources.GetObject("lblWinterCustomDayUnit.ShowHelp"))));
			// 
			// uneWinterCustomDay
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWinterCustomDay, resources.GetString("uneWinterCustomDay.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWinterCustomDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWinterCustomDay.HelpNavigator"))));
			resources.ApplyResources(this.uneWinterCustomDay, "uneWinterCustomDay");
			this.uneWinterCustomDay.MaskInput = "-nn.n";
			this.uneWinterCustomDay.MaxValue = 99.9D;
			this.uneWinterCustomDay.MinValue = -99.9D;
			this.uneWinterCustomDay.Name = "uneWinterCustomDay";
			this.uneWinterCustomDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWinterCustomDay.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWinterCustomDay, ((bool)(resources.GetObject("uneWinterCustomDay.ShowHelp"))));
			this.uneWinterCustomDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// uneWinterCustomNight
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWinterCustomNight, resources.GetString("uneWinterCustomNight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWinterCustomNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWinterCustomNight.HelpNavigator"))));
			resources.ApplyResources(this.uneWinterCustomNight, "uneWinterCustomNight");
			this.uneWinterCustomNight.MaskInput = "-nn.n";
			this.uneWinterCustomNight.MaxValue = 99.9D;
			this.uneWinterCustomNight.MinValue = -99.9D;
			this.uneWinterCustomNight.Name = "uneWinterCustomNight";
			this.uneWinterCustomNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWinterCustomNight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWinterCustomNight, ((bool)(resources.GetObject("uneWinterCustomNight.ShowHelp"))));
			this.uneWinterCustomNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblWinterCustomNightUnit
			// 
			resources.ApplyResources(this.lblWinterCustomNightUnit, "lblWinterCustomNightUnit");
			this.lblWinterCustomNightUnit.Name = "lblWinterCustomNightUnit";
			this.helpProvider1.SetShowHelp(this.lblWinterCustomNightUnit, ((bool)(resources.GetObject("lblWinterCustomNightUnit.ShowHelp"))));
			// 
			// lblDependentOnRoomTypeWinter
			// 
			resources.ApplyResources(this.lblDependentOnRoomTypeWinter, "lblDependentOnRoomTypeWinter");
			this.lblDependentOnRoomTypeWinter.Name = "lblDependentOnRoomTypeWinter";
			this.helpProvider1.SetShowHelp(this.lblDependentOnRoomTypeWinter, ((bool)(resources.GetObject("lblDependentOnRoomTypeWinter.ShowHelp"))));
			// 
			// doubleBufferedTableLayoutPanel3
			// 
			resources.ApplyResources(this.doubleBufferedTableLayoutPanel3, "doubleBufferedTableLayoutPanel3");
			this.tblDesignTemperature.SetColumnSpan(this.doubleBufferedTableLayoutPanel3, 5);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblSummerBSDependentOnRoomType, 8, 1);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblSummerCNDependentOnRoomType, 8, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneSummerCustomDay, 0, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneSummerCNPredefinedDay, 4, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneSummerCNPredefinedNight, 6, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblSummerCNPredefinedNightUnit, 7, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneSummerCustomNight, 2, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblSummerCustomDayUnit, 1, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblSummerCNPredefinedDayUnit, 5, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblSummerCustomNightUnit, 3, 0);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneSummerBSPredefinedDay, 4, 1);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneSummerBSPredefinedNight, 6, 1);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblSummerBSPredefinedDayUnit, 5, 1);
			this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblSummerBSPredefinedNightUnit, 7, 1);
			this.doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
			this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel3, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel3.ShowHelp"))));
			// 
			// lblSummerBSDependentOnRoomType
			// 
			resources.ApplyResources(this.lblSummerBSDependentOnRoomType, "lblSummerBSDependentOnRoomType");
			this.lblSummerBSDependentOnRoomType.Name = "lblSummerBSDependentOnRoomType";
			this.helpProvider1.SetShowHelp(this.lblSummerBSDependentOnRoomType, ((bool)(resources.GetObject("lblSummerBSDependentOnRoomType.ShowHelp"))));
			// 
			// lblSummerCNDependentOnRoomType
			// 
			resources.ApplyResources(this.lblSummerCNDependentOnRoomType, "lblSummerCNDependentOnRoomType");
			this.lblSummerCNDependentOnRoomType.Name = "lblSummerCNDependentOnRoomType";
			this.helpProvider1.SetShowHelp(this.lblSummerCNDependentOnRoomType, ((bool)(resources.GetObject("lblSummerCNDependentOnRoomType.ShowHelp"))));
			// 
			// uneSummerCustomDay
			// 
			this.helpProvider1.SetHelpKeyword(this.uneSummerCustomDay, resources.GetString("uneSummerCustomDay.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSummerCustomDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSummerCustomDay.HelpNavigator"))));
			resources.ApplyResources(this.uneSummerCustomDay, "uneSummerCustomDay");
			this.uneSummerCustomDay.MaskInput = "-nn.n";
			this.uneSummerCustomDay.MaxValue = 99.9D;
			this.uneSummerCustomDay.MinValue = -99.9D;
			this.uneSummerCustomDay.Name = "uneSummerCustomDay";
			this.uneSummerCustomDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSummerCustomDay.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSummerCustomDay, ((bool)(resources.GetObject("uneSummerCustomDay.ShowHelp"))));
			this.uneSummerCustomDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// uneSummerCNPredefinedDay
			// 
			resources.ApplyResources(this.uneSummerCNPredefinedDay, "uneSummerCNPredefinedDay");
			this.helpProvider1.SetHelpKeyword(this.uneSummerCNPredefinedDay, resources.GetString("uneSummerCNPredefinedDay.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSummerCNPredefinedDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSummerCNPredefinedDay.HelpNavigator"))));
			this.uneSummerCNPredefinedDay.MaskInput = "-nn.n";
			this.uneSummerCNPredefinedDay.MaxValue = 99.9D;
			this.uneSummerCNPredefinedDay.MinValue = -99.9D;
			this.uneSummerCNPredefinedDay.Name = "uneSummerCNPredefinedDay";
			this.uneSummerCNPredefinedDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSummerCNPredefinedDay.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSummerCNPredefinedDay, ((bool)(resources.GetObject("uneSummerCNPredefinedDay.ShowHelp"))));
			this.uneSummerCNPredefinedDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// uneSummerCNPredefinedNight
			// 
			resources.ApplyResources(this.uneSummerCNPredefinedNight, "uneSummerCNPredefinedNight");
			this.helpProvider1.SetHelpKeyword(this.uneSummerCNPredefinedNight, resources.GetString("uneSummerCNPredefinedNight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSummerCNPredefinedNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSummerCNPredefinedNight.HelpNavigator"))));
			this.uneSummerCNPredefinedNight.MaskInput = "-nn.n";
			this.uneSummerCNPredefinedNight.MaxValue = 99.9D;
			this.uneSummerCNPredefinedNight.MinValue = -99.9D;
			this.uneSummerCNPredefinedNight.Name = "uneSummerCNPredefinedNight";
			this.uneSummerCNPredefinedNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSummerCNPredefinedNight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSummerCNPredefinedNight, ((bool)(resources.GetObject("uneSummerCNPredefinedNight.ShowHelp"))));
			this.uneSummerCNPredefinedNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblSummerCNPredefinedNightUnit
			// 
			resources.ApplyResources(this.lblSummerCNPredefinedNightUnit, "lblSummerCNPredefinedNightUnit");
			this.lblSummerCNPredefinedNightUnit.Name = "lblSummerCNPredefinedNightUnit";
			this.helpProvider1.SetShowHelp(this.lblSummerCNPredefinedNightUnit, ((bool)(resources.GetObject("lblSummerCNPredefinedNightUnit.ShowHelp"))));
			// 
			// uneSummerCustomNight
			// 
			this.helpProvider1.SetHelpKeyword(this.uneSummerCustomNight, resources.GetString("uneSummerCustomNight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSummerCustomNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSummerCustomNight.HelpNavigator"))));
			resources.ApplyResources(this.uneSummerCustomNight, "uneSummerCustomNight");
			this.uneSummerCustomNight.MaskInput = "-nn.n";
			this.uneSummerCustomNight.MaxValue = 99.9D;
			this.uneSummerCustomNight.MinValue = -99.9D;
			this.uneSummerCustomNight.Name = "uneSummerCustomNight";
			this.uneSummerCustomNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSummerCustomNight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSummerCustomNight, ((bool)(resources.GetObject("uneSummerCustomNight.ShowHelp"))));
			this.uneSummerCustomNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblSummerCustomDayUnit
			// 
			resources.ApplyResources(this.lblSummerCustomDayUnit, "lblSummerCustomDayUnit");
			this.lblSummerCustomDayUnit.Name = "lblSummerCustomDayUnit";
			this.helpProvider1.SetShowHelp(this.lblSummerCustomDayUnit, ((bool)(resources.GetObject("lblSummerCustomDayUnit.ShowHelp"))));
			// 
			// lblSummerCNPredefinedDayUnit
			// 
			resources.ApplyResources(this.lblSummerCNPredefinedDayUnit, "lblSummerCNPredefinedDayUnit");
			this.lblSummerCNPredefinedDayUnit.Name = "lblSummerCNPredefinedDayUnit";
			this.helpProvider1.SetShowHelp(this.lblSummerCNPredefinedDayUnit, ((bool)(resources.GetObject("lblSummerCNPredefinedDayUnit.ShowHelp"))));
			// 
			// lblSummerCustomNightUnit
			// 
			resources.ApplyResources(this.lblSummerCustomNightUnit, "lblSummerCustomNightUnit");
			this.lblSummerCustomNightUnit.Name = "lblSummerCustomNightUnit";
			this.helpProvider1.SetShowHelp(this.lblSummerCustomNightUnit, ((bool)(resources.GetObject("lblSummerCustomNightUnit.ShowHelp"))));
			// 
			// uneSummerBSPredefinedDay
			// 
			resources.ApplyResources(this.uneSummerBSPredefinedDay, "uneSummerBSPredefinedDay");
			this.helpProvider1.SetHelpKeyword(this.uneSummerBSPredefinedDay, resources.GetString("uneSummerBSPredefinedDay.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSummerBSPredefinedDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSummerBSPredefinedDay.HelpNavigator"))));
			this.uneSummerBSPredefinedDay.MaskInput = "-nn.n";
			this.uneSummerBSPredefinedDay.MaxValue = 99.9D;
			this.uneSummerBSPredefinedDay.MinValue = -99.9D;
			this.uneSummerBSPredefinedDay.Name = "uneSummerBSPredefinedDay";
			this.uneSummerBSPredefinedDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSummerBSPredefinedDay.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSummerBSPredefinedDay, ((bool)(resources.GetObject("uneSummerBSPredefinedDay.ShowHelp"))));
			this.uneSummerBSPredefinedDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// uneSummerBSPredefinedNight
			// 
			resources.ApplyResources(this.uneSummerBSPredefinedNight, "uneSummerBSPredefinedNight");
			this.helpProvider1.SetHelpKeyword(this.uneSummerBSPredefinedNight, resources.GetString("uneSummerBSPredefinedNight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSummerBSPredefinedNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSummerBSPredefinedNight.HelpNavigator"))));
			this.uneSummerBSPredefinedNight.MaskInput = "-nn.n";
			this.uneSummerBSPredefinedNight.MaxValue = 99.9D;
			this.uneSummerBSPredefinedNight.MinValue = -99.9D;
			this.uneSummerBSPredefinedNight.Name = "uneSummerBSPredefinedNight";
			this.uneSummerBSPredefinedNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSummerBSPredefinedNight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSummerBSPredefinedNight, ((bool)(resources.GetObject("uneSummerBSPredefinedNight.ShowHelp"))));
			this.uneSummerBSPredefinedNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblSummerBSPredefinedDayUnit
			// 
			resources.ApplyResources(this.lblSummerBSPredefinedDayUnit, "lblSummerBSPredefinedDayUnit");
			this.lblSummerBSPredefinedDayUnit.Name = "lblSummerBSPredefinedDayUnit";
			this.helpProvider1.SetShowHelp(this.lblSummerBSPredefinedDayUnit, ((bool)(resources.GetObject("lblSummerBSPredefinedDayUnit.ShowHelp"))));
			// 
			// lblSummerBSPredefinedNightUnit
			// 
			resources.ApplyResources(this.lblSummerBSPredefinedNightUnit, "lblSummerBSPredefinedNightUnit");
			this.lblSummerBSPredefinedNightUnit.Name = "lblSummerBSPredefinedNightUnit";
			this.helpProvider1.SetShowHelp(this.lblSummerBSPredefinedNightUnit, ((bool)(resources.GetObject("lblSummerBSPredefinedNightUnit.ShowHelp"))));
			// 
			// lblActivity
			// 
			resources.ApplyResources(this.lblActivity, "lblActivity");
			this.lblActivity.Name = "lblActivity";
			this.helpProvider1.SetShowHelp(this.lblActivity, ((bool)(resources.GetObject("lblActivity.ShowHelp"))));
			// 
			// cmbActivity
			// 
			this.tblDesignTemperature.SetColumnSpan(this.cmbActivity, 2);
			this.cmbActivity.DropDownListWidth = -1;
			this.cmbActivity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbActivity, resources.GetString("cmbActivity.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbActivity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbActivity.HelpNavigator"))));
			resources.ApplyResources(this.cmbActivity, "cmbActivity");
			this.cmbActivity.Name = "cmbActivity";
			this.helpProvider1.SetShowHelp(this.cmbActivity, ((bool)(resources.GetObject("cmbActivity.ShowHelp"))));
			// 
			// lblActivityAdditional
			// 
			resources.ApplyResources(this.lblActivityAdditional, "lblActivityAdditional");
			this.tblDesignTemperature.SetColumnSpan(this.lblActivityAdditional, 3);
			this.lblActivityAdditional.Name = "lblActivityAdditional";
			this.helpProvider1.SetShowHelp(this.lblActivityAdditional, ((bool)(resources.GetObject("lblActivityAdditional.ShowHelp"))));
			// 
			// egbRoomRequirements
			// 
			this.egbRoomRequirements.Controls.Add(this.ultraExpandableGroupBoxPanel3);
			this.egbRoomRequirements.ExpandedSize = new System.Drawing.Size(841, 271);
			this.egbRoomRequirements.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbRoomRequirements, "egbRoomRequirements");
			this.egbRoomRequirements.Name = "egbRoomRequirements";
			this.helpProvider1.SetShowHelp(this.egbRoomRequirements, ((bool)(resources.GetObject("egbRoomRequirements.ShowHelp"))));
			this.egbRoomRequirements.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel3
			// 
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblRoomRequirements);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
			this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
			// 
			// tblRoomRequirements
			// 
			resources.ApplyResources(this.tblRoomRequirements, "tblRoomRequirements");
			this.tblRoomRequirements.BackColor = System.Drawing.Color.Transparent;
			this.tblRoomRequirements.Controls.Add(this.lblAveragePercentage, 0, 5);
			this.tblRoomRequirements.Controls.Add(this.pnlTimeSchedule, 0, 4);
			// After the table's resources: Mono keeps a span in the table's settings, which its LayoutSettings entry replaces.
			this.tblRoomRequirements.SetColumnSpan(this.pnlTimeSchedule, 4);
			this.tblRoomRequirements.Controls.Add(this.lblTimescheduleInput, 0, 3);
			this.tblRoomRequirements.Controls.Add(this.chkHumidityOfAir, 0, 6);
			this.tblRoomRequirements.Controls.Add(this.chkFanAirflowRateCompliesWithBuildingCode, 0, 7);
			this.tblRoomRequirements.Controls.Add(this.chkWinterComfort, 0, 2);
			this.tblRoomRequirements.Controls.Add(this.cmbWinterComfort, 1, 2);
			this.tblRoomRequirements.Controls.Add(this.cmbSummerComfortType, 1, 0);
			this.tblRoomRequirements.Controls.Add(this.chkSummerComfort, 0, 0);
			this.tblRoomRequirements.Controls.Add(this.doubleBufferedTableLayoutPanel1, 2, 0);
			this.tblRoomRequirements.Controls.Add(this.lnk2TimescheduleLibrary, 1, 3);
			this.tblRoomRequirements.Controls.Add(this.uneWinterComfortCustom, 2, 2);
			this.tblRoomRequirements.Controls.Add(this.lblWinterComfortCustomUnit, 3, 2);
			this.tblRoomRequirements.Controls.Add(this.cmbHumidityOfAir, 1, 6);
			this.tblRoomRequirements.Name = "tblRoomRequirements";
			this.helpProvider1.SetShowHelp(this.tblRoomRequirements, ((bool)(resources.GetObject("tblRoomRequirements.ShowHelp"))));
			// 
			// lblAveragePercentage
			// 
            resources.ApplyResources(this.lblAveragePercentage, "lblAveragePercentage");
            this.tblRoomRequirements.SetColumnSpan(this.lblAveragePercentage, 4);
			this.lblAveragePercentage.Name = "lblAveragePercentage";
			this.helpProvider1.SetShowHelp(this.lblAveragePercentage, ((bool)(resources.GetObject("lblAveragePercentage.ShowHelp"))));
			// 
			// lblTimescheduleInput
			// 
			resources.ApplyResources(this.lblTimescheduleInput, "lblTimescheduleInput");
			this.lblTimescheduleInput.Name = "lblTimescheduleInput";
			this.helpProvider1.SetShowHelp(this.lblTimescheduleInput, ((bool)(resources.GetObject("lblTimescheduleInput.ShowHelp"))));
			// 
			// chkHumidityOfAir
			// 
			resources.ApplyResources(this.chkHumidityOfAir, "chkHumidityOfAir");
			this.helpProvider1.SetHelpKeyword(this.chkHumidityOfAir, resources.GetString("chkHumidityOfAir.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkHumidityOfAir, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHumidityOfAir.HelpNavigator"))));
			this.chkHumidityOfAir.Name = "chkHumidityOfAir";
			this.helpProvider1.SetShowHelp(this.chkHumidityOfAir, ((bool)(resources.GetObject("chkHumidityOfAir.ShowHelp"))));
			// 
			// chkFanAirflowRateCompliesWithBuildingCode
			// 
			resources.ApplyResources(this.chkFanAirflowRateCompliesWithBuildingCode, "chkFanAirflowRateCompliesWithBuildingCode");
			this.tblRoomRequirements.SetColumnSpan(this.chkFanAirflowRateCompliesWithBuildingCode, 4);
			this.helpProvider1.SetHelpKeyword(this.chkFanAirflowRateCompliesWithBuildingCode, resources.GetString("chkFanAirflowRateCompliesWithBuildingCode.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkFanAirflowRateCompliesWithBuildingCode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkFanAirflowRateCompliesWithBuildingCode.HelpNavigator"))));
			this.chkFanAirflowRateCompliesWithBuildingCode.Name = "chkFanAirflowRateCompliesWithBuildingCode";
			this.helpProvider1.SetShowHelp(this.chkFanAirflowRateCompliesWithBuildingCode, ((bool)(resources.GetObject("chkFanAirflowRateCompliesWithBuildingCode.ShowHelp"))));
			// 
			// chkWinterComfort
			// 
			resources.ApplyResources(this.chkWinterComfort, "chkWinterComfort");
			this.helpProvider1.SetHelpKeyword(this.chkWinterComfort, resources.GetString("chkWinterComfort.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkWinterComfort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWinterComfort.HelpNavigator"))));
			this.chkWinterComfort.Name = "chkWinterComfort";
			this.helpProvider1.SetShowHelp(this.chkWinterComfort, ((bool)(resources.GetObject("chkWinterComfort.ShowHelp"))));
			// 
			// cmbWinterComfort
			// 
			this.cmbWinterComfort.DropDownListWidth = -1;
			this.cmbWinterComfort.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbWinterComfort, resources.GetString("cmbWinterComfort.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbWinterComfort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWinterComfort.HelpNavigator"))));
			resources.ApplyResources(this.cmbWinterComfort, "cmbWinterComfort");
			this.cmbWinterComfort.Name = "cmbWinterComfort";
			this.helpProvider1.SetShowHelp(this.cmbWinterComfort, ((bool)(resources.GetObject("cmbWinterComfort.ShowHelp"))));
			// 
			// cmbSummerComfortType
			// 
			this.cmbSummerComfortType.DropDownListWidth = -1;
			this.cmbSummerComfortType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbSummerComfortType, resources.GetString("cmbSummerComfortType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbSummerComfortType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSummerComfortType.HelpNavigator"))));
			resources.ApplyResources(this.cmbSummerComfortType, "cmbSummerComfortType");
			this.cmbSummerComfortType.Name = "cmbSummerComfortType";
			this.helpProvider1.SetShowHelp(this.cmbSummerComfortType, ((bool)(resources.GetObject("cmbSummerComfortType.ShowHelp"))));
			// 
			// chkSummerComfort
			// 
			resources.ApplyResources(this.chkSummerComfort, "chkSummerComfort");
			this.helpProvider1.SetHelpKeyword(this.chkSummerComfort, resources.GetString("chkSummerComfort.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkSummerComfort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSummerComfort.HelpNavigator"))));
			this.chkSummerComfort.Name = "chkSummerComfort";
			this.helpProvider1.SetShowHelp(this.chkSummerComfort, ((bool)(resources.GetObject("chkSummerComfort.ShowHelp"))));
			// 
			// doubleBufferedTableLayoutPanel1
			// 
			resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
			this.tblRoomRequirements.SetColumnSpan(this.doubleBufferedTableLayoutPanel1, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSmallerThan, 0, 3);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblFrom1, 0, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneToSmallerThanDegree1, 1, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblFrom2, 0, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneToSmallerThanDegree2, 1, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblToSmallerThanHour2Unit, 5, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblToSmallerThanDegree1Unit, 2, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneToSmallerThanHour2, 4, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblToSmallerThanHour1UnitAndSmallerThan, 5, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblToSmallerThanDegree2Unit, 2, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneToSmallerThanHour1, 4, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSmallerThan1, 3, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSmallerThan2, 3, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblAnd, 6, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneSummerComfortPMV, 1, 3);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSummerComfortPMVUnit, 2, 3);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.ultraComboEditorAtgCalculationMethodologyType, 0, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.ultraComboEditorAtgRequirementsClassAToC, 3, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.ultraComboEditorAtgRequirementsClassAToD, 2, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.ultraComboEditorAtgClassType, 1, 2);
			this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
			this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"))));
			// 
			// lblSmallerThan
			// 
			resources.ApplyResources(this.lblSmallerThan, "lblSmallerThan");
			this.lblSmallerThan.Name = "lblSmallerThan";
			this.helpProvider1.SetShowHelp(this.lblSmallerThan, ((bool)(resources.GetObject("lblSmallerThan.ShowHelp"))));
			// 
			// lblFrom1
			// 
			resources.ApplyResources(this.lblFrom1, "lblFrom1");
			this.lblFrom1.Name = "lblFrom1";
			this.helpProvider1.SetShowHelp(this.lblFrom1, ((bool)(resources.GetObject("lblFrom1.ShowHelp"))));
			// 
			// uneToSmallerThanDegree1
			// 
			this.helpProvider1.SetHelpKeyword(this.uneToSmallerThanDegree1, resources.GetString("uneToSmallerThanDegree1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneToSmallerThanDegree1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneToSmallerThanDegree1.HelpNavigator"))));
			resources.ApplyResources(this.uneToSmallerThanDegree1, "uneToSmallerThanDegree1");
			this.uneToSmallerThanDegree1.MaskInput = "-nn.n";
			this.uneToSmallerThanDegree1.MaxValue = 99.9D;
			this.uneToSmallerThanDegree1.MinValue = -99.9D;
			this.uneToSmallerThanDegree1.Name = "uneToSmallerThanDegree1";
			this.uneToSmallerThanDegree1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneToSmallerThanDegree1.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneToSmallerThanDegree1, ((bool)(resources.GetObject("uneToSmallerThanDegree1.ShowHelp"))));
			this.uneToSmallerThanDegree1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblFrom2
			// 
			resources.ApplyResources(this.lblFrom2, "lblFrom2");
			this.lblFrom2.Name = "lblFrom2";
			this.helpProvider1.SetShowHelp(this.lblFrom2, ((bool)(resources.GetObject("lblFrom2.ShowHelp"))));
			// 
			// uneToSmallerThanDegree2
			// 
			this.helpProvider1.SetHelpKeyword(this.uneToSmallerThanDegree2, resources.GetString("uneToSmallerThanDegree2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneToSmallerThanDegree2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneToSmallerThanDegree2.HelpNavigator"))));
			resources.ApplyResources(this.uneToSmallerThanDegree2, "uneToSmallerThanDegree2");
			this.uneToSmallerThanDegree2.MaskInput = "-nn.n";
			this.uneToSmallerThanDegree2.MaxValue = 99.9D;
			this.uneToSmallerThanDegree2.MinValue = -99.9D;
			this.uneToSmallerThanDegree2.Name = "uneToSmallerThanDegree2";
			this.uneToSmallerThanDegree2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneToSmallerThanDegree2.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneToSmallerThanDegree2, ((bool)(resources.GetObject("uneToSmallerThanDegree2.ShowHelp"))));
			this.uneToSmallerThanDegree2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblToSmallerThanHour2Unit
			// 
			resources.ApplyResources(this.lblToSmallerThanHour2Unit, "lblToSmallerThanHour2Unit");
			this.lblToSmallerThanHour2Unit.Name = "lblToSmallerThanHour2Unit";
			this.helpProvider1.SetShowHelp(this.lblToSmallerThanHour2Unit, ((bool)(resources.GetObject("lblToSmallerThanHour2Unit.ShowHelp"))));
			// 
			// lblToSmallerThanDegree1Unit
			// 
			resources.ApplyResources(this.lblToSmallerThanDegree1Unit, "lblToSmallerThanDegree1Unit");
			this.lblToSmallerThanDegree1Unit.Name = "lblToSmallerThanDegree1Unit";
			this.helpProvider1.SetShowHelp(this.lblToSmallerThanDegree1Unit, ((bool)(resources.GetObject("lblToSmallerThanDegree1Unit.ShowHelp"))));
			// 
			// uneToSmallerThanHour2
			// 
			this.helpProvider1.SetHelpKeyword(this.uneToSmallerThanHour2, resources.GetString("uneToSmallerThanHour2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneToSmallerThanHour2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneToSmallerThanHour2.HelpNavigator"))));
			resources.ApplyResources(this.uneToSmallerThanHour2, "uneToSmallerThanHour2");
			this.uneToSmallerThanHour2.MaskInput = "nnn";
			this.uneToSmallerThanHour2.MaxValue = 999;
			this.uneToSmallerThanHour2.MinValue = 0;
			this.uneToSmallerThanHour2.Name = "uneToSmallerThanHour2";
			this.uneToSmallerThanHour2.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneToSmallerThanHour2, ((bool)(resources.GetObject("uneToSmallerThanHour2.ShowHelp"))));
			this.uneToSmallerThanHour2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblToSmallerThanHour1UnitAndSmallerThan
			// 
			resources.ApplyResources(this.lblToSmallerThanHour1UnitAndSmallerThan, "lblToSmallerThanHour1UnitAndSmallerThan");
			this.lblToSmallerThanHour1UnitAndSmallerThan.Name = "lblToSmallerThanHour1UnitAndSmallerThan";
			this.helpProvider1.SetShowHelp(this.lblToSmallerThanHour1UnitAndSmallerThan, ((bool)(resources.GetObject("lblToSmallerThanHour1UnitAndSmallerThan.ShowHelp"))));
			// 
			// lblToSmallerThanDegree2Unit
			// 
			resources.ApplyResources(this.lblToSmallerThanDegree2Unit, "lblToSmallerThanDegree2Unit");
			this.lblToSmallerThanDegree2Unit.Name = "lblToSmallerThanDegree2Unit";
			this.helpProvider1.SetShowHelp(this.lblToSmallerThanDegree2Unit, ((bool)(resources.GetObject("lblToSmallerThanDegree2Unit.ShowHelp"))));
			// 
			// uneToSmallerThanHour1
			// 
			this.helpProvider1.SetHelpKeyword(this.uneToSmallerThanHour1, resources.GetString("uneToSmallerThanHour1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneToSmallerThanHour1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneToSmallerThanHour1.HelpNavigator"))));
			resources.ApplyResources(this.uneToSmallerThanHour1, "uneToSmallerThanHour1");
			this.uneToSmallerThanHour1.MaskInput = "nnn";
			this.uneToSmallerThanHour1.MaxValue = 999;
			this.uneToSmallerThanHour1.MinValue = 0;
			this.uneToSmallerThanHour1.Name = "uneToSmallerThanHour1";
			this.uneToSmallerThanHour1.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneToSmallerThanHour1, ((bool)(resources.GetObject("uneToSmallerThanHour1.ShowHelp"))));
			this.uneToSmallerThanHour1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblSmallerThan1
			// 
			resources.ApplyResources(this.lblSmallerThan1, "lblSmallerThan1");
			this.lblSmallerThan1.Name = "lblSmallerThan1";
			this.helpProvider1.SetShowHelp(this.lblSmallerThan1, ((bool)(resources.GetObject("lblSmallerThan1.ShowHelp"))));
			// 
			// lblSmallerThan2
			// 
			resources.ApplyResources(this.lblSmallerThan2, "lblSmallerThan2");
			this.lblSmallerThan2.Name = "lblSmallerThan2";
			this.helpProvider1.SetShowHelp(this.lblSmallerThan2, ((bool)(resources.GetObject("lblSmallerThan2.ShowHelp"))));
			// 
			// lblAnd
			// 
			resources.ApplyResources(this.lblAnd, "lblAnd");
			this.lblAnd.Name = "lblAnd";
			this.helpProvider1.SetShowHelp(this.lblAnd, ((bool)(resources.GetObject("lblAnd.ShowHelp"))));
			// 
			// uneSummerComfortPMV
			// 
			this.helpProvider1.SetHelpKeyword(this.uneSummerComfortPMV, resources.GetString("uneSummerComfortPMV.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSummerComfortPMV, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSummerComfortPMV.HelpNavigator"))));
			resources.ApplyResources(this.uneSummerComfortPMV, "uneSummerComfortPMV");
			this.uneSummerComfortPMV.MaskInput = "n.n";
			this.uneSummerComfortPMV.MaxValue = 2;
			this.uneSummerComfortPMV.MinValue = 0;
			this.uneSummerComfortPMV.Name = "uneSummerComfortPMV";
			this.uneSummerComfortPMV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSummerComfortPMV.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSummerComfortPMV, ((bool)(resources.GetObject("uneSummerComfortPMV.ShowHelp"))));
			this.uneSummerComfortPMV.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblSummerComfortPMVUnit
			// 
			resources.ApplyResources(this.lblSummerComfortPMVUnit, "lblSummerComfortPMVUnit");
			this.lblSummerComfortPMVUnit.Name = "lblSummerComfortPMVUnit";
			this.helpProvider1.SetShowHelp(this.lblSummerComfortPMVUnit, ((bool)(resources.GetObject("lblSummerComfortPMVUnit.ShowHelp"))));
			// 
			// ultraComboEditorAtgCalculationMethodologyType
			// 
			this.ultraComboEditorAtgCalculationMethodologyType.DropDownListWidth = -1;
			this.ultraComboEditorAtgCalculationMethodologyType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.ultraComboEditorAtgCalculationMethodologyType, resources.GetString("ultraComboEditorAtgCalculationMethodologyType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraComboEditorAtgCalculationMethodologyType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraComboEditorAtgCalculationMethodologyType.HelpNavigator"))));
			resources.ApplyResources(this.ultraComboEditorAtgCalculationMethodologyType, "ultraComboEditorAtgCalculationMethodologyType");
			this.ultraComboEditorAtgCalculationMethodologyType.Name = "ultraComboEditorAtgCalculationMethodologyType";
			this.helpProvider1.SetShowHelp(this.ultraComboEditorAtgCalculationMethodologyType, ((bool)(resources.GetObject("ultraComboEditorAtgCalculationMethodologyType.ShowHelp"))));
			// 
			// ultraComboEditorAtgRequirementsClassAToC
			// 
			this.ultraComboEditorAtgRequirementsClassAToC.DropDownListWidth = -1;
			this.ultraComboEditorAtgRequirementsClassAToC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.ultraComboEditorAtgRequirementsClassAToC, resources.GetString("ultraComboEditorAtgRequirementsClassAToC.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraComboEditorAtgRequirementsClassAToC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraComboEditorAtgRequirementsClassAToC.HelpNavigator"))));
			resources.ApplyResources(this.ultraComboEditorAtgRequirementsClassAToC, "ultraComboEditorAtgRequirementsClassAToC");
			this.ultraComboEditorAtgRequirementsClassAToC.Name = "ultraComboEditorAtgRequirementsClassAToC";
			this.helpProvider1.SetShowHelp(this.ultraComboEditorAtgRequirementsClassAToC, ((bool)(resources.GetObject("ultraComboEditorAtgRequirementsClassAToC.ShowHelp"))));
			// 
			// ultraComboEditorAtgRequirementsClassAToD
			// 
			this.ultraComboEditorAtgRequirementsClassAToD.DropDownListWidth = -1;
			this.ultraComboEditorAtgRequirementsClassAToD.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.ultraComboEditorAtgRequirementsClassAToD, resources.GetString("ultraComboEditorAtgRequirementsClassAToD.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraComboEditorAtgRequirementsClassAToD, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraComboEditorAtgRequirementsClassAToD.HelpNavigator"))));
			resources.ApplyResources(this.ultraComboEditorAtgRequirementsClassAToD, "ultraComboEditorAtgRequirementsClassAToD");
			this.ultraComboEditorAtgRequirementsClassAToD.Name = "ultraComboEditorAtgRequirementsClassAToD";
			this.helpProvider1.SetShowHelp(this.ultraComboEditorAtgRequirementsClassAToD, ((bool)(resources.GetObject("ultraComboEditorAtgRequirementsClassAToD.ShowHelp"))));
			// 
			// ultraComboEditorAtgClassType
			// 
			this.ultraComboEditorAtgClassType.DropDownListWidth = -1;
			this.ultraComboEditorAtgClassType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.ultraComboEditorAtgClassType, resources.GetString("ultraComboEditorAtgClassType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraComboEditorAtgClassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraComboEditorAtgClassType.HelpNavigator"))));
			resources.ApplyResources(this.ultraComboEditorAtgClassType, "ultraComboEditorAtgClassType");
			this.ultraComboEditorAtgClassType.Name = "ultraComboEditorAtgClassType";
			this.helpProvider1.SetShowHelp(this.ultraComboEditorAtgClassType, ((bool)(resources.GetObject("ultraComboEditorAtgClassType.ShowHelp"))));
			// 
			// lnk2TimescheduleLibrary
			// 
			resources.ApplyResources(this.lnk2TimescheduleLibrary, "lnk2TimescheduleLibrary");
			this.lnk2TimescheduleLibrary.BackColor = System.Drawing.Color.Transparent;
			this.tblRoomRequirements.SetColumnSpan(this.lnk2TimescheduleLibrary, 3);
			this.helpProvider1.SetHelpKeyword(this.lnk2TimescheduleLibrary, resources.GetString("lnk2TimescheduleLibrary.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lnk2TimescheduleLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2TimescheduleLibrary.HelpNavigator"))));
			this.lnk2TimescheduleLibrary.Name = "lnk2TimescheduleLibrary";
			this.helpProvider1.SetShowHelp(this.lnk2TimescheduleLibrary, ((bool)(resources.GetObject("lnk2TimescheduleLibrary.ShowHelp"))));
			// 
			// uneWinterComfortCustom
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWinterComfortCustom, resources.GetString("uneWinterComfortCustom.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWinterComfortCustom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWinterComfortCustom.HelpNavigator"))));
			resources.ApplyResources(this.uneWinterComfortCustom, "uneWinterComfortCustom");
			this.uneWinterComfortCustom.MaskInput = "-nn.n";
			this.uneWinterComfortCustom.MaxValue = 99.9D;
			this.uneWinterComfortCustom.MinValue = -99.9D;
			this.uneWinterComfortCustom.Name = "uneWinterComfortCustom";
			this.uneWinterComfortCustom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWinterComfortCustom.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWinterComfortCustom, ((bool)(resources.GetObject("uneWinterComfortCustom.ShowHelp"))));
			this.uneWinterComfortCustom.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblWinterComfortCustomUnit
			// 
			resources.ApplyResources(this.lblWinterComfortCustomUnit, "lblWinterComfortCustomUnit");
			this.lblWinterComfortCustomUnit.Name = "lblWinterComfortCustomUnit";
			this.helpProvider1.SetShowHelp(this.lblWinterComfortCustomUnit, ((bool)(resources.GetObject("lblWinterComfortCustomUnit.ShowHelp"))));
			// 
			// cmbHumidityOfAir
			// 
			this.cmbHumidityOfAir.DropDownListWidth = -1;
			this.cmbHumidityOfAir.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbHumidityOfAir, resources.GetString("cmbHumidityOfAir.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbHumidityOfAir, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHumidityOfAir.HelpNavigator"))));
			resources.ApplyResources(this.cmbHumidityOfAir, "cmbHumidityOfAir");
			this.cmbHumidityOfAir.Name = "cmbHumidityOfAir";
			this.helpProvider1.SetShowHelp(this.cmbHumidityOfAir, ((bool)(resources.GetObject("cmbHumidityOfAir.ShowHelp"))));
			// 
			// egbDescription
			// 
			this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel10);
			this.egbDescription.ExpandedSize = new System.Drawing.Size(841, 87);
			this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbDescription, "egbDescription");
			this.egbDescription.Name = "egbDescription";
			this.egbDescription.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
			this.egbDescription.TabStop = false;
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
			this.tableLayoutPanel5.Controls.Add(this.lblName, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.lblVisualisation, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.colVisualisation, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this.txtName, 1, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.helpProvider1.SetShowHelp(this.tableLayoutPanel5, ((bool)(resources.GetObject("tableLayoutPanel5.ShowHelp"))));
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
			// 
			// lblVisualisation
			// 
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
			// egbOtherDesignSettings
			// 
			this.egbOtherDesignSettings.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.egbOtherDesignSettings.ExpandedSize = new System.Drawing.Size(841, 114);
			this.egbOtherDesignSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbOtherDesignSettings, "egbOtherDesignSettings");
			this.egbOtherDesignSettings.Name = "egbOtherDesignSettings";
			this.helpProvider1.SetShowHelp(this.egbOtherDesignSettings, ((bool)(resources.GetObject("egbOtherDesignSettings.ShowHelp"))));
			this.egbOtherDesignSettings.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblOtherDesignSettings);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
			// 
			// tblOtherDesignSettings
			// 
			resources.ApplyResources(this.tblOtherDesignSettings, "tblOtherDesignSettings");
			this.tblOtherDesignSettings.BackColor = System.Drawing.Color.Transparent;
			this.tblOtherDesignSettings.Controls.Add(this.lblAverageHumidity, 0, 1);
			this.tblOtherDesignSettings.Controls.Add(this.tblHumidity, 1, 1);
			this.tblOtherDesignSettings.Controls.Add(this.tblTemperatureIncrease, 0, 0);
			this.tblOtherDesignSettings.Name = "tblOtherDesignSettings";
			this.helpProvider1.SetShowHelp(this.tblOtherDesignSettings, ((bool)(resources.GetObject("tblOtherDesignSettings.ShowHelp"))));
			// 
			// lblAverageHumidity
			// 
			resources.ApplyResources(this.lblAverageHumidity, "lblAverageHumidity");
			this.lblAverageHumidity.Name = "lblAverageHumidity";
			this.helpProvider1.SetShowHelp(this.lblAverageHumidity, ((bool)(resources.GetObject("lblAverageHumidity.ShowHelp"))));
			// 
			// tblHumidity
			// 
			resources.ApplyResources(this.tblHumidity, "tblHumidity");
			this.tblHumidity.Controls.Add(this.cmbAverageHumidity, 0, 0);
			this.tblHumidity.Controls.Add(this.uneAverageHumidity, 1, 0);
			this.tblHumidity.Controls.Add(this.lblAverageHumidityUnit, 2, 0);
			this.tblHumidity.Name = "tblHumidity";
			this.helpProvider1.SetShowHelp(this.tblHumidity, ((bool)(resources.GetObject("tblHumidity.ShowHelp"))));
			// 
			// cmbAverageHumidity
			// 
			this.cmbAverageHumidity.DropDownListWidth = -1;
			this.cmbAverageHumidity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbAverageHumidity, resources.GetString("cmbAverageHumidity.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbAverageHumidity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAverageHumidity.HelpNavigator"))));
			valueListItem1.DataValue = false;
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = true;
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			this.cmbAverageHumidity.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			resources.ApplyResources(this.cmbAverageHumidity, "cmbAverageHumidity");
			this.cmbAverageHumidity.Name = "cmbAverageHumidity";
			this.helpProvider1.SetShowHelp(this.cmbAverageHumidity, ((bool)(resources.GetObject("cmbAverageHumidity.ShowHelp"))));
			// 
			// uneAverageHumidity
			// 
			this.helpProvider1.SetHelpKeyword(this.uneAverageHumidity, resources.GetString("uneAverageHumidity.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneAverageHumidity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAverageHumidity.HelpNavigator"))));
			resources.ApplyResources(this.uneAverageHumidity, "uneAverageHumidity");
			this.uneAverageHumidity.MaskInput = "nn.n";
			this.uneAverageHumidity.MaxValue = 25;
			this.uneAverageHumidity.MinValue = 0;
			this.uneAverageHumidity.Name = "uneAverageHumidity";
			this.uneAverageHumidity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneAverageHumidity.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneAverageHumidity, ((bool)(resources.GetObject("uneAverageHumidity.ShowHelp"))));
			this.uneAverageHumidity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblAverageHumidityUnit
			// 
			resources.ApplyResources(this.lblAverageHumidityUnit, "lblAverageHumidityUnit");
			this.lblAverageHumidityUnit.Name = "lblAverageHumidityUnit";
			this.helpProvider1.SetShowHelp(this.lblAverageHumidityUnit, ((bool)(resources.GetObject("lblAverageHumidityUnit.ShowHelp"))));
			// 
			// tblTemperatureIncrease
			// 
			resources.ApplyResources(this.tblTemperatureIncrease, "tblTemperatureIncrease");
			this.tblOtherDesignSettings.SetColumnSpan(this.tblTemperatureIncrease, 2);
			this.tblTemperatureIncrease.Controls.Add(this.lblAllowedTemperatureIncreaseUnit, 2, 1);
			this.tblTemperatureIncrease.Controls.Add(this.uneAllowedTemperatureIncrease, 1, 1);
			this.tblTemperatureIncrease.Controls.Add(this.chkAllowedTemperatureIncrease, 0, 1);
			this.tblTemperatureIncrease.Controls.Add(this.lblAllowedTemperatureIncreaseAdditional, 3, 1);
			this.tblTemperatureIncrease.Controls.Add(this.chkHasPersonalInfluence, 0, 0);
			this.tblTemperatureIncrease.Controls.Add(this.unePersonalInfluenceTemperatureRise, 1, 0);
			this.tblTemperatureIncrease.Controls.Add(this.lblPersonalInfluenceTemperatureRiseUnit, 2, 0);
			this.tblTemperatureIncrease.Controls.Add(this.lblPersonalInfluenceTemperatureRiseAdditional, 3, 0);
			this.tblTemperatureIncrease.Name = "tblTemperatureIncrease";
			this.helpProvider1.SetShowHelp(this.tblTemperatureIncrease, ((bool)(resources.GetObject("tblTemperatureIncrease.ShowHelp"))));
			// 
			// lblAllowedTemperatureIncreaseUnit
			// 
			resources.ApplyResources(this.lblAllowedTemperatureIncreaseUnit, "lblAllowedTemperatureIncreaseUnit");
			this.lblAllowedTemperatureIncreaseUnit.Name = "lblAllowedTemperatureIncreaseUnit";
			this.helpProvider1.SetShowHelp(this.lblAllowedTemperatureIncreaseUnit, ((bool)(resources.GetObject("lblAllowedTemperatureIncreaseUnit.ShowHelp"))));
			// 
			// uneAllowedTemperatureIncrease
			// 
			this.helpProvider1.SetHelpKeyword(this.uneAllowedTemperatureIncrease, resources.GetString("uneAllowedTemperatureIncrease.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneAllowedTemperatureIncrease, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAllowedTemperatureIncrease.HelpNavigator"))));
			resources.ApplyResources(this.uneAllowedTemperatureIncrease, "uneAllowedTemperatureIncrease");
			this.uneAllowedTemperatureIncrease.MaskInput = "n.n";
			this.uneAllowedTemperatureIncrease.MaxValue = 4;
			this.uneAllowedTemperatureIncrease.MinValue = 0.1D;
			this.uneAllowedTemperatureIncrease.Name = "uneAllowedTemperatureIncrease";
			this.uneAllowedTemperatureIncrease.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneAllowedTemperatureIncrease.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneAllowedTemperatureIncrease, ((bool)(resources.GetObject("uneAllowedTemperatureIncrease.ShowHelp"))));
			this.uneAllowedTemperatureIncrease.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// chkAllowedTemperatureIncrease
			// 
			resources.ApplyResources(this.chkAllowedTemperatureIncrease, "chkAllowedTemperatureIncrease");
			this.chkAllowedTemperatureIncrease.Checked = true;
			this.chkAllowedTemperatureIncrease.CheckState = System.Windows.Forms.CheckState.Checked;
			this.helpProvider1.SetHelpKeyword(this.chkAllowedTemperatureIncrease, resources.GetString("chkAllowedTemperatureIncrease.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkAllowedTemperatureIncrease, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkAllowedTemperatureIncrease.HelpNavigator"))));
			this.chkAllowedTemperatureIncrease.Name = "chkAllowedTemperatureIncrease";
			this.helpProvider1.SetShowHelp(this.chkAllowedTemperatureIncrease, ((bool)(resources.GetObject("chkAllowedTemperatureIncrease.ShowHelp"))));
			// 
			// lblAllowedTemperatureIncreaseAdditional
			// 
			resources.ApplyResources(this.lblAllowedTemperatureIncreaseAdditional, "lblAllowedTemperatureIncreaseAdditional");
			this.lblAllowedTemperatureIncreaseAdditional.Name = "lblAllowedTemperatureIncreaseAdditional";
			this.helpProvider1.SetShowHelp(this.lblAllowedTemperatureIncreaseAdditional, ((bool)(resources.GetObject("lblAllowedTemperatureIncreaseAdditional.ShowHelp"))));
			// 
			// chkHasPersonalInfluence
			// 
			resources.ApplyResources(this.chkHasPersonalInfluence, "chkHasPersonalInfluence");
			this.chkHasPersonalInfluence.Checked = true;
			this.chkHasPersonalInfluence.CheckState = System.Windows.Forms.CheckState.Checked;
			this.helpProvider1.SetHelpKeyword(this.chkHasPersonalInfluence, resources.GetString("chkHasPersonalInfluence.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkHasPersonalInfluence, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasPersonalInfluence.HelpNavigator"))));
			this.chkHasPersonalInfluence.Name = "chkHasPersonalInfluence";
			this.helpProvider1.SetShowHelp(this.chkHasPersonalInfluence, ((bool)(resources.GetObject("chkHasPersonalInfluence.ShowHelp"))));
			// 
			// unePersonalInfluenceTemperatureRise
			// 
			this.helpProvider1.SetHelpKeyword(this.unePersonalInfluenceTemperatureRise, resources.GetString("unePersonalInfluenceTemperatureRise.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.unePersonalInfluenceTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePersonalInfluenceTemperatureRise.HelpNavigator"))));
			resources.ApplyResources(this.unePersonalInfluenceTemperatureRise, "unePersonalInfluenceTemperatureRise");
			this.unePersonalInfluenceTemperatureRise.MaskInput = "n.n";
			this.unePersonalInfluenceTemperatureRise.MaxValue = 3D;
			this.unePersonalInfluenceTemperatureRise.MinValue = 0D;
			this.unePersonalInfluenceTemperatureRise.Name = "unePersonalInfluenceTemperatureRise";
			this.unePersonalInfluenceTemperatureRise.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unePersonalInfluenceTemperatureRise.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.unePersonalInfluenceTemperatureRise, ((bool)(resources.GetObject("unePersonalInfluenceTemperatureRise.ShowHelp"))));
			this.unePersonalInfluenceTemperatureRise.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblPersonalInfluenceTemperatureRiseUnit
			// 
			resources.ApplyResources(this.lblPersonalInfluenceTemperatureRiseUnit, "lblPersonalInfluenceTemperatureRiseUnit");
			this.lblPersonalInfluenceTemperatureRiseUnit.Name = "lblPersonalInfluenceTemperatureRiseUnit";
			this.helpProvider1.SetShowHelp(this.lblPersonalInfluenceTemperatureRiseUnit, ((bool)(resources.GetObject("lblPersonalInfluenceTemperatureRiseUnit.ShowHelp"))));
			// 
			// lblPersonalInfluenceTemperatureRiseAdditional
			// 
			resources.ApplyResources(this.lblPersonalInfluenceTemperatureRiseAdditional, "lblPersonalInfluenceTemperatureRiseAdditional");
			this.lblPersonalInfluenceTemperatureRiseAdditional.Name = "lblPersonalInfluenceTemperatureRiseAdditional";
			this.helpProvider1.SetShowHelp(this.lblPersonalInfluenceTemperatureRiseAdditional, ((bool)(resources.GetObject("lblPersonalInfluenceTemperatureRiseAdditional.ShowHelp"))));
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.egbDescription, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.egbReheat, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.egbOtherDesignSettings, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.egbDesignTemperature, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.egbRoomRequirements, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
			// 
			// RoomRequirementsUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "RoomRequirementsUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Title = global::Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView.RoomRequirementsViewResources.RoomRequirementsUserControl_RoomRequirements;
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.pnlTimeSchedule.ResumeLayout(false);
			this.pnlTimeSchedule.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbReheat)).EndInit();
			this.egbReheat.ResumeLayout(false);
			this.egbReheat.PerformLayout();
			this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel4.PerformLayout();
			this.tblReheat.ResumeLayout(false);
			this.tblReheat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbSpecificReheat2012)).EndInit();
			this.egbSpecificReheat2012.ResumeLayout(false);
			this.egbSpecificReheat2012.PerformLayout();
			this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel5.PerformLayout();
			this.tblSpecificReheat.ResumeLayout(false);
			this.tblSpecificReheat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbReheatType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDailyReheatTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMultipleDaysReheatTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbReheatTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneReheatTypeCustom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbBuildingMass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNightSetback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDailyNightSetback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMultipleDaysNightSetback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbOperatingMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAdjustmentColdMaterials)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMassFactorType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneMassFactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbSpecificReheat2017And2023)).EndInit();
			this.egbSpecificReheat2017And2023.ResumeLayout(false);
			this.egbSpecificReheat2017And2023.PerformLayout();
			this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel6.PerformLayout();
			this.tableLayoutPanelExtended1.ResumeLayout(false);
			this.tableLayoutPanelExtended1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbType2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNightSetbackTypeResidential2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneReheatFactor2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCoolingType2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbAirChangeType2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNightSetbackTypeNonResidentialLimited2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNightSetbackTypeNonResidentialFree2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbReheatTimeTypeResidential2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbReheatTimeTypeNonResidentialFree2017)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneMassOfEquipment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSpecificHeatOfEquipment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbDesignTemperature)).EndInit();
			this.egbDesignTemperature.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.PerformLayout();
			this.tblDesignTemperature.ResumeLayout(false);
			this.tblDesignTemperature.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbSummer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWinter)).EndInit();
			this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterPredefinedNight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterPredefinedDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterCustomDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterCustomNight)).EndInit();
			this.doubleBufferedTableLayoutPanel3.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerCustomDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerCNPredefinedDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerCNPredefinedNight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerCustomNight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerBSPredefinedDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerBSPredefinedNight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbActivity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbRoomRequirements)).EndInit();
			this.egbRoomRequirements.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.PerformLayout();
			this.tblRoomRequirements.ResumeLayout(false);
			this.tblRoomRequirements.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkHumidityOfAir)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFanAirflowRateCompliesWithBuildingCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWinterComfort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWinterComfort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSummerComfortType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSummerComfort)).EndInit();
			this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneToSmallerThanDegree1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneToSmallerThanDegree2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneToSmallerThanHour2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneToSmallerThanHour1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSummerComfortPMV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAtgCalculationMethodologyType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAtgRequirementsClassAToC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAtgRequirementsClassAToD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAtgClassType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWinterComfortCustom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbHumidityOfAir)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
			this.egbDescription.ResumeLayout(false);
			this.egbDescription.PerformLayout();
			this.ultraExpandableGroupBoxPanel10.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel10.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbOtherDesignSettings)).EndInit();
			this.egbOtherDesignSettings.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.PerformLayout();
			this.tblOtherDesignSettings.ResumeLayout(false);
			this.tblOtherDesignSettings.PerformLayout();
			this.tblHumidity.ResumeLayout(false);
			this.tblHumidity.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbAverageHumidity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAverageHumidity)).EndInit();
			this.tblTemperatureIncrease.ResumeLayout(false);
			this.tblTemperatureIncrease.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneAllowedTemperatureIncrease)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAllowedTemperatureIncrease)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHasPersonalInfluence)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unePersonalInfluenceTemperatureRise)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
