/*
 * Holds the state of a Windows Forms user control that presents air-handling settings with
 * Infragistics editors, labels, charts and expandable group boxes; it derives from
 * BindingUserControl and implements IAirHandlingView. The fields fall into three groups: two
 * readonly references fixed during construction, a set of further BindingSources named after the
 * sections of the form, and the child controls. Because the class is partial, every field here is
 * shared with the other parts of the same class. Fields without readonly stay null until some
 * member assigns them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.TimeSchedule;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    public partial class AirHandlingUserControl : BindingUserControl, IAirHandlingView
    {
        /// <summary>
        /// Readonly, so it can be assigned only in a field initializer or a constructor of this
        /// class. After that it always refers to the same BindingSource object. The object's
        /// DataSource and position can still change.
        /// </summary>
        private readonly BindingSource _bsAirHandling;
        /// <summary>
        /// Readonly and typed by the domain-model interface, so this control depends only on the
        /// IProjectManager contract and not on a concrete class. It is set once during
        /// construction.
        /// </summary>
        private readonly IProjectManager _projectManager;
        /// <summary>
        /// Not readonly, so it is null until a member of the class assigns it. Any access to its
        /// members before that throws a NullReferenceException.
        /// </summary>
        private TimeScheduleUserControl _timeScheduleUserControl;

        /// <summary>
        /// Four grid controls of one type, named for day, night, return day and return night. Their
        /// names match the four points binding sources, the four pnl panels and the four UltraChart
        /// fields declared further down. Keep all four sets in step when one is added or renamed.
        /// </summary>
        private TemperatureGridListUserControl _grdTemperaturePointsDay;
        private TemperatureGridListUserControl _grdTemperaturePointsNight;
        private TemperatureGridListUserControl _grdReturnTemperaturePointsDay;
        private TemperatureGridListUserControl _grdReturnTemperaturePointsNight;

        /// <summary>
        /// Nested binding sources with one name per section of the form. None is readonly, so each
        /// can be replaced. A control already bound through an earlier instance keeps following
        /// that earlier object, not the replacement, because a WinForms Binding holds the
        /// data-source object it was created with.
        /// </summary>
        private BindingSource _bsAirHandlingData;
        private BindingSource _bsFansSystem;
        private BindingSource _bsSupplyFans;
        private BindingSource _bsExhaustFans;
        private BindingSource _bsResidentialMethodology;
        private BindingSource _bsHeatingCoil;
        private BindingSource _bsHeatingCoilPower;
        private BindingSource _bsCoolingCoil;
        private BindingSource _bsCoolingCoilPower;
        private BindingSource _bsAdiabaticCooling;
        private BindingSource _bsHeatRecovery;
        private BindingSource _bsRecirculation;
        private BindingSource _bsHumidification;
        private BindingSource _bsDehumidification;
        /// <summary>
        /// Night heating and night cooling each have their own source. The editors for their on and
        /// off indoor temperatures also come in separate heating and cooling pairs further down.
        /// </summary>
        private BindingSource _bsNightHeatingControl;
        private BindingSource _bsNightCoolingControl;
        private BindingSource _bsAirDistribution;
        private BindingSource _bsDistributionTemperature;
        /// <summary>
        /// Curve and points sources come in matching day, night, return day and return night sets.
        /// Each is a separate BindingSource, so moving the position of one does not move another.
        /// The exception is when one is chained to the other as its DataSource.
        /// </summary>
        private BindingSource _bsTemperatureCurveDay;
        private BindingSource _bsTemperatureCurveNight;
        private BindingSource _bsReturnTemperatureCurveDay;
        private BindingSource _bsReturnTemperatureCurveNight;
        private BindingSource _bsTemperaturePointsDay;
        private BindingSource _bsTemperaturePointsNight;
        private BindingSource _bsReturnTemperaturePointsDay;
        private BindingSource _bsReturnTemperaturePointsNight;

        /// <summary>
        /// A System.ComponentModel container that groups IComponent instances so they can be
        /// disposed together. It is null unless assigned, so disposing through it needs a null
        /// check.
        /// </summary>
        private IContainer components;
        private SelectOnTabNumericEditor uneDehumidificationSetpoint;
        private TableLayoutPanelExtended tblMain;
        /// <summary>
        /// Each UltraExpandableGroupBox is declared next to an UltraExpandableGroupBoxPanel, which
        /// is the Infragistics client area of that box. Controls inside that panel are hidden when
        /// the box is collapsed. The numbers in the panel names do not follow the order of the
        /// boxes, so pair a box with its panel by adjacency or by the control tree, not by the
        /// number.
        /// </summary>
        private UltraExpandableGroupBox egbAirDistribution;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private UltraExpandableGroupBox egbSupplyFans;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private TableLayoutPanelExtended tblSupplyFans;
        private UltraLabel lblSupplyControl;
        /// <summary>
        /// Inputs are grouped by a shared name stem, usually with a label, an editor and a unit
        /// label, as with lblSupplyPower, uneSupplyPower and lblSupplyPowerUnit. Keep the stem when
        /// adding an input so the whole group can be found by search.
        /// </summary>
        private UltraLabel lblSupplyPower;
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
        private TableLayoutPanelExtended tblAdiabaticCooling;
        private UltraCheckEditor chkAdiabaticCooling;
        private UltraComboEditor cmbAdiabaticCooling;
        private UltraExpandableGroupBox egbCoolingCoil;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanelExtended tblCoolingCoil;
        private UltraCheckEditor chkCoolingCoil;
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
        private TableLayoutPanelExtended tblHeatingCoil;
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
        private TableLayoutPanelExtended tblHeatRecovery;
        private UltraCheckEditor chkHasHeatRecovery;
        private UltraLabel lblHeatRecoveryType;
        private UltraComboEditor cmbHeatRecoveryType;
        private SelectOnTabNumericEditor uneHeatRecoveryEfficiency;
        private UltraLabel lblHeatRecoveryEfficiencyUnit;
        private UltraExpandableGroupBox egbDehumidification;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel13;
        private TableLayoutPanelExtended tblDehumidification;
        private UltraCheckEditor chkDehumidification;
        private UltraLabel lblDehumidificationSetpoint;
        private UltraLabel lblDehumidificationSetpointUnit;
        private UltraExpandableGroupBox egbHumidification;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel11;
        private TableLayoutPanelExtended tblHumidification;
        private UltraCheckEditor chkHumidification;
        private SelectOnTabNumericEditor uneHumidificationSetpoint;
        private UltraLabel lblHumidificationSetpoint;
        private UltraComboEditor cmbHumidificationType;
        private UltraLabel lblHumidificationSetpointUnit;
        private UltraExpandableGroupBox egbAirMixingUnit;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private TableLayoutPanelExtended tblAirMixingUnit;
        private UltraLabel lblAmuIfOutsideAirSmaller;
        private UltraCheckEditor chkAirMixingUnit;
        private UltraLabel lblAmuMinimumOutsideAir;
        private UltraLabel lblAmuIfOutsideAirSmallerUnit;
        private UltraLabel lblAmuMinimumOutsideAirUnit;
        private UltraExpandableGroupBox egbExhaustFans;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;
        private TableLayoutPanelExtended tblExhaustFans;
        private UltraLabel lblExhaustHasDefaultAirTemperatureRise;
        private UltraLabel lblExhaustAirTemperatureRiseUnit;
        private SelectOnTabNumericEditor uneExhaustPower;
        private UltraLabel lblExhaustPower;
        private UltraLabel lblExhaustPowerUnit;
        private UltraCheckEditor chkExhaustFans;
        private SelectOnTabNumericEditor uneExhaustNumberOfFans;
        private UltraLabel lblExhaustNumberOfFans;
        /// <summary>
        /// These combo editors are declared apart from the supply, exhaust and thermic-power fields
        /// that share their stems. Search by stem rather than scanning one section's block.
        /// </summary>
        private UltraComboEditor cmbSupplyControl;
        private UltraComboEditor cmbExhaustHasDefaultAirTemperatureRise;
        private UltraComboEditor cmbHcThermicPower;
        private UltraComboEditor cmbCcThermicPower;
        /// <summary>
        /// The RH unit labels and editors add a second numeric input to each Cc inlet and outlet
        /// point, next to the temperature editors uneCcAirInlet and uneCcAirOutlet.
        /// </summary>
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
        private TableLayoutPanelExtended tblDescription;
        private UltraLabel lblName;
        private UltraLabel lblVisualisation;
        private UltraColorPicker colVisualisation;
        private UltraTextEditor txtName;
        private UltraExpandableGroupBox egbControl;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel14;
        private TableLayoutPanelExtended tblNightVentilation;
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
        private UltraComboEditor cmbCcSpecifications;
        private UltraComboEditor cmbHcSpecifications;
        private SelectOnTabNumericEditor uneTempAfterRecovery;
        private UltraLabel lblTempAfterRecoveryUnit;
        private UltraLabel lblTempAfterRecovery;
        private UltraLabel lblDescriptionExhaustFans;
        /// <summary>
        /// Two combo editors with HasDefault in their names sit beside the night-cooling type
        /// combo. Their matching labels are lblHasDefaultControlSettings and
        /// lblHasNightCoolingDefaultControlSettings.
        /// </summary>
        private UltraComboEditor cmbHasDefaultControlSettings;
        private UltraComboEditor cmbHasNightCoolingDefaultControlSettings;
        private UltraLabel lblDistributionNetHeating;
        private UltraLabel lblDistributionNetCooling;
        private UltraLabel lblHasDefaultControlSettings;
        private UltraLabel lblNightCoolingType;
        private UltraLabel lblHasNightCoolingDefaultControlSettings;
        private UltraComboEditor cmbNightCoolingType;
        /// <summary>
        /// The Windows Forms HelpProvider attaches help strings, keywords or a help file to
        /// individual controls. It shows that help when the user presses F1 on a control it has
        /// been configured for.
        /// </summary>
        private HelpProvider helpProvider1;
        private SelectOnTabNumericEditor uneMinimumRoomFlowReductionPercentage;
        private UltraLabel lblMinimumRoomFlowReductionPercentageUnit;
        private UltraCheckEditor chkEfficiencyContainsFanDissipation;
        private UltraLabel lblBypassTypeEpg;
        private UltraComboEditor cmbBypassTypeEpg;
        /// <summary>
        /// Same group pattern as the other supply inputs: label, numeric editor and unit label
        /// under the stem SupplyNumSettingModes.
        /// </summary>
        private UltraLabel lblSupplyNumSettingModes;
        private SelectOnTabNumericEditor uneSupplyNumSettingModes;
        private UltraLabel lblSupplyNumSettingModesUnit;
        private UltraLabel lblHumidificationType;
        private TableLayoutPanelExtended tblAirDistribution;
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
        /// <summary>
        /// The check editor and the numeric editor share the EfficiencyCorrection stem with their
        /// unit label, so the three are found together by name.
        /// </summary>
        private UltraCheckEditor chkHasUserDefinedEfficiencyCorrection;
        private SelectOnTabNumericEditor uneEfficiencyCorrection;
        private UltraLabel lblEfficiencyCorrectionUnit;
        private SelectOnTabNumericEditor uneExhaustAirTemperatureRise;
        private UltraLabel lblNaturalSupplyA;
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
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
        private UltraCheckEditor chkHasFlowReductionControl;
        private UltraComboEditor cmbMotorType;
        private UltraLabel lblMotorType;
        private UltraCheckEditor chkHasAirDucts;
        /// <summary>
        /// Two Link2ViewUserControl fields named for the heating and cooling distribution nets.
        /// They pair with lblDistributionNetHeating and lblDistributionNetCooling, which are
        /// declared earlier.
        /// </summary>
        private Link2ViewUserControl lnk2DistributionNetHeating;
        private Link2ViewUserControl lnk2DistributionNetCooling;
        private UltraCheckEditor chkInCombinationWithNaturalSupply;
        private UltraCheckEditor chkIsDecentralized;
        private UltraLabel lblBypassTypeGs;
        private UltraComboEditor cmbBypassTypeGs;
        private UltraLabel lblAnd;
        private UltraLabel lblCompletelyBypass;
        /// <summary>
        /// The lower and upper outdoor-temperature bypass editors each have their own unit label.
        /// lblAnd and lblCompletelyBypass, declared just before them, share that part of the form
        /// by name.
        /// </summary>
        private SelectOnTabNumericEditor uneLowerOutdoorTemperatureBypass;
        private UltraLabel lblLowerOutdoorTemperatureBypassUnit;
        private SelectOnTabNumericEditor uneUpperOutdoorTemperatureBypass;
        private UltraLabel lblUpperOutdoorTemperatureBypassUnit;
        private UltraExpandableGroupBox egbMethodologyResidential;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel12;
        private TableLayoutPanelExtended tblMethodologyResidential;
        private UltraLabel lblEquivalenceVentilationDescription;
        /// <summary>
        /// Typed as an UltraTextEditor, so it holds text. The other fields with the same prefix are
        /// SelectOnTabNumericEditor instances.
        /// </summary>
        private UltraTextEditor uneEquivalenceVentilationDescription;
        private SelectOnTabNumericEditor uneControlSystemCorrectionFactor;
        private SelectOnTabNumericEditor uneAirFlowFactor;
        private UltraCheckEditor chkHasEquivalenceVentilation;
        private UltraLabel lblAirFlowFactor;
        private UltraLabel lblAirFlowFactorUnit;
        private UltraLabel lblControlSystemCorrectionFactor;
        private UltraLabel lblControlSystemCorrectionFactorUnit;
        private UltraLabel lblAdiabaticCooling;
        private UltraLabel lblEfficiency;
        /// <summary>
        /// Its type is SelectOnTabNumericEditor, the same as the une fields, so it is a numeric
        /// editor whatever its prefix suggests.
        /// </summary>
        private SelectOnTabNumericEditor txtEfficiency;
        private UltraLabel lblEfficiencyUnit;
        private UltraCheckEditor chkIsSupplyIsolated;
        private UltraCheckEditor chkHasConstantVolumeControl;
        private SelectOnTabNumericEditor uneSupplyLength;
        private UltraLabel lblSupplyLength;
        private UltraLabel lblSupplyLengthUnit;
        private UltraLabel lblAirFlowReductionPercentage;
        private SelectOnTabNumericEditor uneAirFlowReductionPercentage;
        private UltraLabel lblAirFlowReductionPercentageUnit;
        private UltraLabel lblFrostProtectionType;
        private UltraComboEditor cmbFrostProtectionType;
        private SelectOnTabNumericEditor uneFlowRateReductionFactor;
        private UltraLabel lblFlowRateReductionFactor;
        private UltraLabel lblFlowRateReductionFactorUnit;
        private UltraLabel lblNaturalSupplyC;
        private UltraCheckEditor chkHasThermalEfficiency;
        private UltraCheckEditor chkHasMoistureEfficiency;
        private SelectOnTabNumericEditor uneMoistureEfficiency;
        private UltraLabel lblMoistureEfficiencyUnit;
        private UltraPanel pnlTemperaturePointsDay;
        /// <summary>
        /// This block, through lblNightOperationUnit, and the four grid labels below are protected
        /// rather than private. Classes derived from this control can read and change them
        /// directly, so renaming or retyping them can break those subclasses.
        /// </summary>
        protected UltraLabel lblTemperatures;
        protected UltraComboEditor cmbTemperatures;
        protected UltraLabel lblDayOperation;
        protected SelectOnTabNumericEditor uneDayOperation;
        protected UltraLabel lblDayOperationUnit;
        protected UltraLabel lblNightOperation;
        protected SelectOnTabNumericEditor uneNightOperation;
        protected UltraLabel lblNightOperationUnit;
        /// <summary>
        /// The four pnl panels and the four UltraChart fields follow the same day, night, return
        /// day and return night naming as the grid controls and the points binding sources.
        /// Together they form four parallel sets.
        /// </summary>
        private TableLayoutPanelExtended tblTemperatures;
        private UltraPanel pnlTemperaturePointsNight;
        private UltraPanel pnlReturnTemperaturePointsNight;
        private UltraPanel pnlReturnTemperaturePointsDay;
        /// <summary>
        /// The charts are declared in the order day, return night, return day, night, while the
        /// panels run day, night, return night, return day. Pair them by name, never by position.
        /// </summary>
        private UltraChart chaDay;
        private UltraChart chaReturnNight;
        private UltraChart chaReturnDay;
        private UltraChart chaNight;
        /// <summary>
        /// Four protected labels, one per grid set, named with OperationGrid and
        /// OperationReturnGrid. They follow the same day and night split as the panels and charts.
        /// </summary>
        protected UltraLabel lblNightOperationGrid;
        protected UltraLabel lblDayOperationGrid;
        protected UltraLabel lblNightOperationReturnGrid;
        protected UltraLabel lblDayOperationReturnGrid;
        private UltraLabel lblTemperatureAfterPreheating;
        private UltraLabel lblTemperatureAfterPreheatingUnit;
        private SelectOnTabNumericEditor uneTemperatureAfterPreheating;
        /// <summary>
        /// This is the last group box declared. Its layout panel has the generic name
        /// tableLayoutPanelExtended1, and the fans-data section uses
        /// doubleBufferedTableLayoutPanel1. These two sections do not follow the tbl naming of the
        /// others.
        /// </summary>
        private UltraExpandableGroupBox egbOperationHours;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel15;
        private TableLayoutPanelExtended tableLayoutPanelExtended1;
        private UltraLabel lblAveragePercentage;
        private UltraLabel lblOperatingTimesInput;
        /// <summary>
        /// A second Link2ViewUserControl, declared beside the OperatingTimesInput and
        /// AveragePercentage labels of the operation-hours section.
        /// </summary>
        private Link2ViewUserControl lnk2OperatingTimesLibrary;
        /// <summary>
        /// Panel whose name matches the _timeScheduleUserControl field. Both are plain mutable
        /// fields, so either can be null until a member of the class assigns it.
        /// </summary>
        private UltraPanel pnlTimeSchedule;
    }
}
