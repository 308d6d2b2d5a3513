/*
 * Builds the air handling unit editor: a WinForms user control holding grouped Infragistics
 * editors for fans, coils, heat recovery, humidification, night control, air distribution and
 * costs, plus a temperature grid and two links. Outside a designer, the constructor creates an
 * AirHandlingUnitViewPresenter and hands it this control, which implements IAirHandlingUnitView.
 * The constructor also subscribes to the temperature grid's selection event. InitializeControls
 * fills fourteen combo editors from enum types and passes the two distribution-net binding sources
 * and the view's input mode to the link controls. DeInit tears down the base view and then the
 * temperature grid.
 */
#region

using System.ComponentModel;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Gardavik.NuoGui.DomainModel.ProjectModel.CostModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.MeteoModel;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingUnitView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Validation;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.Resources;
using Gardavik.NuoGui.Views.Library.TemperatureGrid;

#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingUnitView
{
	public partial class AirHandlingUnitUserControl : ViewComponentBase, IAirHandlingUnitView
	{
		#region Fields

		private IContainer components;
		private SelectOnTabNumericEditor uneDehumidificationSetpoint;
		/// <summary>
		/// Most sections below follow one pattern: an UltraExpandableGroupBox (egb prefix), its
		/// UltraExpandableGroupBoxPanel, and a DoubleBufferedTableLayoutPanel (tbl prefix) that
		/// lays out that section's labels and editors.
		/// </summary>
		private DoubleBufferedTableLayoutPanel tblMain;
		/// <summary>
		/// egbAirDistribution is followed directly by its panel, with no tbl field between them,
		/// unlike the other sections.
		/// </summary>
		private UltraExpandableGroupBox egbAirDistribution;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private UltraExpandableGroupBox egbSupplyFans;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
		private DoubleBufferedTableLayoutPanel tblSupplyFans;
		private UltraLabel lblSupplyControl;
		private UltraLabel lblSupplyPower;
		/// <summary>
		/// Field prefixes follow the declared types: chk fields are UltraCheckEditor, cmb fields
		/// are UltraComboEditor, une fields are SelectOnTabNumericEditor, and lbl fields are
		/// UltraLabel.
		/// </summary>
		private UltraCheckEditor chkSupplyFans;
		private SelectOnTabNumericEditor uneSupplyPower;
		private UltraLabel lblSupplyNumberOfFans;
		private SelectOnTabNumericEditor uneSupplyNumberOfFans;
		private UltraLabel lblSupplyHasDefaultAirTemperatureRise;
		private UltraComboEditor cmbSupplyHasDefaultAirTemperatureRise;
		private SelectOnTabNumericEditor uneSupplyAirTemperatureRise;
		private UltraLabel lblSupplyAirTemperatureRiseUnit;
		private UltraLabel lblSupplyPowerUnit;
		private UltraExpandableGroupBox egbAdiabaticCooling;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
		private DoubleBufferedTableLayoutPanel tblAdiabaticCooling;
		private UltraCheckEditor chkAdiabaticCooling;
		private UltraComboEditor cmbAdiabaticCooling;
		private UltraExpandableGroupBox egbCoolingCoil;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private DoubleBufferedTableLayoutPanel tblCoolingCoil;
		private UltraCheckEditor chkCoolingCoil;
		/// <summary>
		/// The cooling coil section repeats the heating coil layout. It has thermic power, water
		/// supply and discharge, specifications, and air inlet and outlet. It also adds
		/// relative-humidity editors, uneCcAirInletRH and uneCcAirOutletRH, declared further down.
		/// </summary>
		private UltraLabel lblCcThermicPower;
		private UltraLabel lblCcWaterSupply;
		private UltraLabel lblCcWaterDischarge;
		private UltraLabel lblCcSpecifications;
		private SelectOnTabNumericEditor uneCcWaterDischarge;
		private UltraLabel lblCcAirInlet;
		private SelectOnTabNumericEditor uneCcWaterSupply;
		private UltraLabel lblCcWaterSupplyUnit;
		private UltraLabel lblCcWaterDischargeUnit;
		private SelectOnTabNumericEditor uneCcAirInlet;
		private UltraLabel lblCcAirInletUnitAndRH;
		private UltraLabel lblCcAirOutlet;
		private SelectOnTabNumericEditor uneCcAirOutlet;
		private UltraLabel lblCcAirOutletUnitAndRH;
		private UltraExpandableGroupBox egbHeatingCoil;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
		private DoubleBufferedTableLayoutPanel tblHeatingCoil;
		private UltraCheckEditor chkHeatingCoil;
		private UltraLabel lblHcThermicPower;
		private UltraLabel lblHcWaterSupply;
		private UltraLabel lblHcWaterDischarge;
		private UltraLabel lblHcSpecifications;
		private SelectOnTabNumericEditor uneHcWaterDischarge;
		private UltraLabel lblHcAirInlet;
		private SelectOnTabNumericEditor uneHcWaterSupply;
		private UltraLabel lblHcWaterSupplyUnit;
		private UltraLabel lblHcWaterDischargeUnit;
		private SelectOnTabNumericEditor uneHcAirInlet;
		private UltraLabel lblHcAirInletUnit;
		private UltraLabel lblHcAirOutlet;
		private SelectOnTabNumericEditor uneHcAirOutlet;
		private UltraLabel lblHcAirOutletUnit;
		private UltraExpandableGroupBox egbHeatRecovery;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private DoubleBufferedTableLayoutPanel tblHeatRecovery;
		private UltraCheckEditor chkHasHeatRecovery;
		private UltraLabel lblHeatRecoveryType;
		private UltraComboEditor cmbHeatRecoveryType;
		private SelectOnTabNumericEditor uneHeatRecoveryEfficiency;
		private UltraLabel lblHeatRecoveryEfficiencyUnit;
		private UltraExpandableGroupBox egbDehumidification;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel13;
		private DoubleBufferedTableLayoutPanel tblDehumidification;
		private UltraCheckEditor chkDehumidification;
		private UltraLabel lblDehumidificationSetpoint;
		private UltraLabel lblDehumidificationSetpointUnit;
		private UltraExpandableGroupBox egbFinancial;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel12;
		private DoubleBufferedTableLayoutPanel tblFinancial;
		private SelectOnTabNumericEditor uneMaintenance;
		private SelectOnTabNumericEditor uneInvestment;
		private SelectOnTabNumericEditor uneLifeExpectancy;
		private UltraComboEditor cmbInvestment;
		private UltraLabel lblLifeExpectancy;
		private UltraLabel lblMaintenance;
		private UltraLabel lblInvestment;
		private UltraLabel lblLifeExpectancyUnit;
		private UltraComboEditor cmbMaintenance;
		private UltraExpandableGroupBox egbHumidification;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel11;
		private DoubleBufferedTableLayoutPanel tblHumidification;
		private UltraCheckEditor chkHumidification;
		private SelectOnTabNumericEditor uneHumidificationSetpoint;
		private UltraLabel lblHumidificationSetpoint;
		private UltraComboEditor cmbHumidificationType;
		private UltraLabel lblHumidificationSetpointUnit;
		private UltraExpandableGroupBox egbAirMixingUnit;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
		private DoubleBufferedTableLayoutPanel tblAirMixingUnit;
		private UltraLabel lblAmuIfOutsideAirSmaller;
		private UltraCheckEditor chkAirMixingUnit;
		private UltraLabel lblAmuMinimumOutsideAir;
		private UltraLabel lblAmuIfOutsideAirSmallerUnit;
		private UltraLabel lblAmuMinimumOutsideAirUnit;
		private UltraExpandableGroupBox egbExhaustFans;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;
		private DoubleBufferedTableLayoutPanel tblExhaustFans;
		private UltraLabel lblExhaustHasDefaultAirTemperatureRise;
		private UltraLabel lblExhaustAirTemperatureRiseUnit;
		private SelectOnTabNumericEditor uneExhaustPower;
		private UltraLabel lblExhaustPower;
		private UltraLabel lblExhaustPowerUnit;
		private UltraCheckEditor chkExhaustFans;
		private SelectOnTabNumericEditor uneExhaustNumberOfFans;
		private UltraLabel lblExhaustNumberOfFans;
		private UltraComboEditor cmbSupplyControl;
		private UltraComboEditor cmbExhaustHasDefaultAirTemperatureRise;
		/// <summary>
		/// These thermic power combos sit beside uneHcThermicPower and uneCcThermicPower, declared
		/// a few lines below. This combo-plus-numeric pairing also appears for investment and
		/// maintenance in the financial section.
		/// </summary>
		private UltraComboEditor cmbHcThermicPower;
		private UltraComboEditor cmbCcThermicPower;
		private UltraLabel lblCcAirInletRHUnit;
		private UltraLabel lblCcAirOutletRHUnit;
		private SelectOnTabNumericEditor uneCcAirInletRH;
		private SelectOnTabNumericEditor uneCcAirOutletRH;
		private UltraLabel lblHcThermicPowerUnit;
		private SelectOnTabNumericEditor uneHcThermicPower;
		private UltraLabel lblCcThermicPowerUnit;
		private SelectOnTabNumericEditor uneCcThermicPower;
		private UltraExpandableGroupBox egbDescription;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
		private DoubleBufferedTableLayoutPanel tblDescription;
		private UltraLabel lblName;
		private UltraLabel lblVisualisation;
		private UltraColorPicker colVisualisation;
		private UltraTextEditor txtName;
		/// <summary>
		/// The constructor subscribes to this grid's TemperatureSelectionChanged event, and DeInit
		/// calls the grid's own DeInit. Replacing this control therefore means updating both
		/// places.
		/// </summary>
		private AhuTemperatureGridUserControl UctrlTemperature;
		private UltraExpandableGroupBox egbControl;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel14;
		/// <summary>
		/// Despite its name, this table belongs to the egbControl section. It holds both the night
		/// heating fields (on/off indoor temperatures) and the night cooling fields (on/off
		/// temperatures, minimum outside temperature, outside–indoor difference).
		/// </summary>
		private DoubleBufferedTableLayoutPanel tblNightVentilation;
		private UltraCheckEditor chkHasNightHeatingControl;
		private UltraLabel lblIndoorTemperatureForNightHeatingOn;
		private UltraLabel lblIndoorTemperatureForNightHeatingOff;
		private SelectOnTabNumericEditor uneIndoorTemperatureForNightHeatingOff;
		private UltraLabel lblIndoorTemperatureForNightHeatingOffUnit;
		private UltraLabel lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit;
		private SelectOnTabNumericEditor uneIndoorTemperatureForNightCoolingOn;
		private SelectOnTabNumericEditor uneIndoorTemperatureForNightCoolingOff;
		private SelectOnTabNumericEditor uneIndoorTemperatureForNightHeatingOn;
		private UltraLabel lblIndoorTemperatureForNightHeatingOnUnit;
		private UltraCheckEditor chkNightCooling;
		private UltraLabel lblIndoorTemperatureForNightCoolingOn;
		private UltraLabel lblIndoorTemperatureForNightCoolingOnUnit;
		private UltraLabel lblIndoorTemperatureForNightCoolingOffUnit;
		private UltraLabel lblIndoorTemperatureForNightCoolingOff;
		private UltraLabel lblMinimumOutsideTemperatureForNightCooling;
		private SelectOnTabNumericEditor uneMinimumOutsideTemperatureForNightCooling;
		private UltraLabel lblMinimumOutsideTemperatureForNightCoolingUnit;
		private UltraLabel lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling;
		private SelectOnTabNumericEditor uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling;
		private UltraLabel lblSupplyNumberOfFansUnit;
		private UltraLabel lblExhaustNumberOfFansUnit;
		/// <summary>
		/// Unlike the fourteen combos filled in InitializeControls, these specification combos and
		/// the default-settings combos below get no enum binding in that method.
		/// </summary>
		private UltraComboEditor cmbCcSpecifications;
		private UltraComboEditor cmbHcSpecifications;
		private SelectOnTabNumericEditor uneTempAfterRecovery;
		private UltraLabel lblTempAfterRecoveryUnit;
		private UltraLabel lblTempAfterRecovery;
		private UltraLabel lblDescriptionExhaustFans;
		private UltraComboEditor cmbHasDefaultControlSettings;
		private UltraComboEditor cmbHasNightCoolingDefaultControlSettings;
		private UltraLabel lblDistributionNetHeating;
		private UltraLabel lblDistributionNetCooling;
		private UltraLabel lblHasDefaultControlSettings;
		private UltraLabel lblNightCoolingType;
		private UltraLabel lblHasNightCoolingDefaultControlSettings;
		private UltraComboEditor cmbNightCoolingType;
		/// <summary>
		/// A standard WinForms HelpProvider component.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider1;
		private SelectOnTabNumericEditor uneSupplyAirFlowReductionPercentage;
		private UltraLabel lblSupplyAirFlowReductionPercentageUnit;
		private UltraCheckEditor chkEfficiencyContainsFanDissipation;
		private UltraLabel lblBypassType;
		private UltraComboEditor cmbBypassType;
		private UltraLabel lblSupplyNumSettingModes;
		private SelectOnTabNumericEditor uneSupplyNumSettingModes;
		private UltraLabel lblSupplyNumSettingModesUnit;
		private UltraLabel lblHumidificationType;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private UltraCheckEditor chkIsInsideBuilding;
		private UltraCheckEditor chkIsInsulated;
		private UltraLabel lblAirTightnessClass;
		private UltraComboEditor cmbAirTightnessClass;
		private UltraLabel lblStructure;
		private UltraComboEditor cmbStructure;
		private UltraLabel lblBypassFactorCooling;
		private SelectOnTabNumericEditor uneBypassFactorCooling;
		private UltraLabel lblBypassFactorCoolingUnit;
		private UltraCheckEditor chkHasHumidityRecovery;
		private UltraLabel lblDescription;
		private UltraTextEditor txtDescription;
		private UltraLabel lblVentilationSystem;
		private UltraLabel lblVentilationSystemType;
		private UltraLabel lblVentilationControlTypeForNaturalSupplySystemA;
		private UltraLabel lblVentilationControlTypeForNaturalSupplySystemC;
		private UltraComboEditor cmbVentilationControlTypeForNaturalSupplySystemA;
		private UltraComboEditor cmbVentilationControlTypeForNaturalSupplySystemC;
		private UltraComboEditor cmbVentilationControlTypeForMechanicalAllSystems;
		private UltraLabel lblVentilationControlTypeForMechanicalAllSystems;
		private UltraCheckEditor chkHasUserDefinedEfficiencyCorrection;
		private SelectOnTabNumericEditor uneEfficiencyCorrection;
		private UltraLabel lblEfficiencyCorrectionUnit;
		private SelectOnTabNumericEditor uneExhaustAirTemperatureRise;
		private UltraLabel lblNaturalSupply;
		private UltraLabel lblSupplyFans;
		private UltraLabel lblExhaustFans;
		private UltraCheckEditor chkHasLocalExhaust;
		private UltraCheckEditor chkHasVentilationNightSetback;
		private SelectOnTabNumericEditor uneAmuMinimumOutsideAir;
		private SelectOnTabNumericEditor uneAmuIfOutsideAirSmaller;
		private UltraLabel lblVentilationControlType;
		private UltraLabel lblVentilationControl;
		private UltraExpandableGroupBox egbFansData;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel8;
		private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
		private UltraCheckEditor chkFlowControl;
		private UltraComboEditor cmbMotorType;
		private UltraLabel lblMotorType;
		private UltraCheckEditor chkHasAirDucts;
		/// <summary>
		/// InitializeControls gives this link BindingSourceDistributionNetHeating and the view's
		/// input mode; its cooling counterpart below receives the cooling binding source.
		/// </summary>
		private Link2View lnk2DistributionNetHeating;
		private Link2View lnk2DistributionNetCooling;
		private UltraCheckEditor chkInCombinationWithNaturalSupply;
		private UltraCheckEditor chkIsDecentralized;
		private UltraLabel lblSupplyAirFlowReductionPercentage;

		#endregion

	    /// <summary>
	    /// Read only once, in InitializeControls, where it is handed to lnk2DistributionNetHeating.
	    /// It must hold its intended value before that method runs, because assigning a new source
	    /// afterwards does not reach the link unless InitializeControls runs again.
	    /// </summary>
	    public System.Windows.Forms.BindingSource BindingSourceDistributionNetHeating { get; set; }
        /// <summary>
        /// Same rule as the heating source: it is handed to lnk2DistributionNetCooling only when
        /// InitializeControls runs, so later reassignment is not seen by the link.
        /// </summary>
        public System.Windows.Forms.BindingSource BindingSourceDistributionNetCooling { get; set; }

        #region Public

		/// <summary>
		/// Initializes a new instance of the <see cref="AirHandlingUnitUserControl" /> class.
		/// </summary>
		/// <param name="inputMode">The input mode.</param>
		public AirHandlingUnitUserControl(ComponentInputModeType inputMode) : base(inputMode) 
		{
			// Must run before the event subscription at the end of the constructor, because that
			// line dereferences UctrlTemperature.
			InitializeComponent();
			// The title text comes from the AirHandlingUnitUserControlResources class, not from a
			// literal, so it follows that resource set.
			Title = AirHandlingUnitUserControlResources.Title;

			// In design mode no presenter is created, so ViewPresenter keeps whatever value the
			// base class leaves it. In that case, code that relies on ViewPresenter cannot assume
			// a presenter is present.
			if (!Gardavik.Elements.Common.OperationInfoBase.IsInDesignMode)
			{
				// The presenter receives this control itself, so it can reach the view through the
				// IAirHandlingUnitView interface the class implements.
				ViewPresenter = new AirHandlingUnitViewPresenter(this);
			}

			// This subscription runs in both design and run mode, unlike presenter creation, which
			// is skipped in design mode.
			UctrlTemperature.TemperatureSelectionChanged += UctrlTemperature_TemperatureSelectionChanged;
		}

		/// <summary>
		/// Teardown runs in a fixed order: base view first, then the embedded temperature grid,
		/// which has its own DeInit.
		/// </summary>
		public override void DeInit()
		{
			// Runs before the grid teardown below, so the base finishes its own teardown while the
			// grid is still initialized.
			base.DeInit();
			UctrlTemperature.DeInit();
		}

		#endregion

		#region Protected

		/// <summary>
		/// Initializes the controls.
		/// </summary>
		protected override void InitializeControls()
		{
			// The base setup runs before any of this view's combo bindings or link configuration.
			base.InitializeControls();

			// Each BindLocalizedEnum call pairs one combo editor with one enum type, for fourteen
			// pairs in total. Adding a combo that should offer enum values means adding a call
			// here with the matching enum type.
			ControlsHelper.BindLocalizedEnum(cmbVentilationControlTypeForNaturalSupplySystemA, typeof(VentilationControlTypeForNaturalSupplySystemA));
            ControlsHelper.BindLocalizedEnum(cmbVentilationControlTypeForNaturalSupplySystemC, typeof(VentilationControlTypeForNaturalSupplySystemC));
			// cmbSupplyControl is bound to FanControlType, and cmbMotorType on the next line to
			// FanMotorType. Both are fan settings, though the motor combo sits in the egbFansData
			// section.
			ControlsHelper.BindLocalizedEnum(cmbSupplyControl, typeof(FanControlType));
            ControlsHelper.BindLocalizedEnum(cmbMotorType, typeof(FanMotorType));
			// Heat recovery uses two separately bound enums: HeatRecoveryType for the recovery
			// kind and HeatRecoveryBypassType for cmbBypassType.
			ControlsHelper.BindLocalizedEnum(cmbHeatRecoveryType, typeof(HeatRecoveryType));
            ControlsHelper.BindLocalizedEnum(cmbBypassType, typeof(HeatRecoveryBypassType));
			ControlsHelper.BindLocalizedEnum(cmbHumidificationType, typeof(HumidificationType));
			ControlsHelper.BindLocalizedEnum(cmbVentilationControlTypeForMechanicalAllSystems, typeof(VentilationControlTypeForMechanicalAllSystems));
			ControlsHelper.BindLocalizedEnum(cmbAdiabaticCooling, typeof(AdiabaticCoolingType));
			ControlsHelper.BindLocalizedEnum(cmbNightCoolingType, typeof(NightCoolingType));
			// Both of the air distribution combos are bound here: duct air tightness class and
			// distribution structure.
			ControlsHelper.BindLocalizedEnum(cmbAirTightnessClass, typeof(DuctAirTightnessClass));
			ControlsHelper.BindLocalizedEnum(cmbStructure, typeof(AirDistributionStructure));
			// Each cost unit combo is bound to its own enum type: AhuInvestmentCostUnit for
			// investment and AhuMaintenanceCostUnit for maintenance.
			ControlsHelper.BindLocalizedEnum(cmbInvestment, typeof(AhuInvestmentCostUnit));
			ControlsHelper.BindLocalizedEnum(cmbMaintenance, typeof(AhuMaintenanceCostUnit));

		    // The heating link gets whatever BindingSourceDistributionNetHeating holds at this
		    // moment. If the property was never set, the link receives null.
		    lnk2DistributionNetHeating.ViewBindingSource = BindingSourceDistributionNetHeating;
		    // The link takes its input mode from this view, so it follows the mode passed to the
		    // constructor through the base class.
		    lnk2DistributionNetHeating.ViewInputMode = this.ViewInputMode;

            // The cooling link gets the same setup as the heating link, using the cooling binding
            // source and the same view input mode.
            lnk2DistributionNetCooling.ViewBindingSource = BindingSourceDistributionNetCooling;
            lnk2DistributionNetCooling.ViewInputMode = this.ViewInputMode;
		}

		#endregion
	}
}
