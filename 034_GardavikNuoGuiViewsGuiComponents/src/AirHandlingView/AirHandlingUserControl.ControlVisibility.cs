/*
 * Builds the lookup that ties each binding source on this air-handling control to the controls for
 * its data, grouped per entry as a string key (written like a member of the bound data) and the
 * label, editor and unit-label controls laid out for it. The override fills the inherited
 * VisibilityComponentControlContainer property in one pass and keeps no other state. Every control
 * and binding-source field is read at the moment the method runs, so it must be called after those
 * fields are created; a field still null then would be stored as a null key or a null list entry.
 * Key strings only need to be unique within one source's list, so "Power", "Type" and
 * "Description" recur under different sources without conflict.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
	public partial class AirHandlingUserControl : BindingUserControl, IAirHandlingView
	{
		#region ComposeVisibility

		/// <summary>
		/// Composes the visibility component control container.
		/// </summary>
		protected override void ComposeVisibilityComponentControlContainer()
		{
			// Each call replaces the whole dictionary with a new instance rather than merging into
			// an earlier one. The collection initializer calls Add for each binding source, so
			// listing the same source twice throws ArgumentException and a null source throws
			// ArgumentNullException. A caption shared by several inputs is listed with only one
			// entry. For the heating coil, lblHcThermicPower sits under "PowerIsUnlimited", while
			// "Power" holds just uneHcThermicPower and its unit label. Likewise
			// lblCcAirInletUnitAndRH belongs to "AirInletRelativeHumidity", not
			// "AirInletTemperature". Moving a control between entries changes which key it is
			// grouped under.
			VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
				{
					{
						_bsAirHandling, new List<ComponentControlSet>
							{
								new ComponentControlSet( "Name", new List<Control>( ) { lblName, txtName } ),
								new ComponentControlSet( "Description", new List<Control>( ) { lblDescription, txtDescription } ),
								new ComponentControlSet( "Colour", new List<Control>( ) { lblVisualisation, colVisualisation } )
							}
					},
					{
						_bsAirHandlingData, new List<ComponentControlSet>
							{
								new ComponentControlSet( "OperationSchedule", new List<Control>( ) { lblOperatingTimesInput, lnk2OperatingTimesLibrary, pnlTimeSchedule, lblAveragePercentage } ),
								new ComponentControlSet( "VentilationSystemTypeAsString", new List<Control>( ) { lblVentilationSystem, lblVentilationSystemType } ),
								new ComponentControlSet( "VentilationControlTypeAsString", new List<Control>( ) { lblVentilationControl, lblVentilationControlType } ),
								new ComponentControlSet( "HasMechanicalAirSupply", new List<Control>( ) { chkSupplyFans } ),
								new ComponentControlSet( "HasMechanicalAirExhaust", new List<Control>( ) { chkExhaustFans } ),
								new ComponentControlSet( "HasLocalExhaust", new List<Control>( ) { chkHasLocalExhaust } ),
								new ComponentControlSet( "VentilationControlTypeSystemB", new List<Control>( ) { lblDescriptionExhaustFans } ),
								new ComponentControlSet( "VentilationControlTypeForNaturalSupplySystemA", new List<Control>( ) { lblNaturalSupplyA, lblVentilationControlTypeForNaturalSupplySystemA, cmbVentilationControlTypeForNaturalSupplySystemA } ),
								new ComponentControlSet( "VentilationControlTypeForNaturalSupplySystemC", new List<Control>( ) { lblNaturalSupplyC, lblVentilationControlTypeForNaturalSupplySystemC, cmbVentilationControlTypeForNaturalSupplySystemC } ),
								new ComponentControlSet( "HasHeatingCoil", new List<Control>( ) { chkHeatingCoil } ),
								new ComponentControlSet( "HasCoolingCoil", new List<Control>( ) { chkCoolingCoil } ),
								new ComponentControlSet( "HasAdiabaticCooling", new List<Control>( ) { chkAdiabaticCooling } ),
								new ComponentControlSet( "HasHeatRecovery", new List<Control>( ) { chkHasHeatRecovery } ),
								new ComponentControlSet( "HasRecirculation", new List<Control>( ) { chkAirMixingUnit } ),
								new ComponentControlSet( "HasHumidification", new List<Control>( ) { chkHumidification } ),
								new ComponentControlSet( "HasDehumidification", new List<Control>( ) { chkDehumidification } ),
								new ComponentControlSet( "VentilationControlTypeForMechanicalAllSystems", new List<Control>( ) { lblVentilationControlTypeForMechanicalAllSystems, cmbVentilationControlTypeForMechanicalAllSystems } ),
								new ComponentControlSet( "HasVentilationNightSetback", new List<Control>( ) { chkHasVentilationNightSetback } ),
								new ComponentControlSet( "HasNightHeatingControl", new List<Control>( ) { chkHasNightHeatingControl } ),
								new ComponentControlSet( "HasNightCoolingControl", new List<Control>( ) { chkNightCooling } )
							}
					},
					{
						_bsSupplyFans, new List<ComponentControlSet>
							{
								new ComponentControlSet( "NumberOfFans", new List<Control>( ) { lblSupplyFans, lblSupplyNumberOfFans, uneSupplyNumberOfFans, lblSupplyNumberOfFansUnit } ),
								new ComponentControlSet( "Power", new List<Control>( ) { lblSupplyPower, uneSupplyPower, lblSupplyPowerUnit } ),
								new ComponentControlSet( "HasDefaultAirTemperatureRise", new List<Control>( ) { lblSupplyHasDefaultAirTemperatureRise, cmbSupplyHasDefaultAirTemperatureRise } ),
								new ComponentControlSet( "AirTemperatureRise", new List<Control>( ) { uneSupplyAirTemperatureRise, lblSupplyAirTemperatureRiseUnit } )
							}
					},
					{
						_bsExhaustFans, new List<ComponentControlSet>
							{
								new ComponentControlSet( "NumberOfFans", new List<Control>( ) { lblExhaustFans, lblExhaustNumberOfFans, uneExhaustNumberOfFans, lblExhaustNumberOfFansUnit } ),
								new ComponentControlSet( "Power", new List<Control>( ) { lblExhaustPower, uneExhaustPower, lblExhaustPowerUnit } ),
								new ComponentControlSet( "HasDefaultAirTemperatureRise", new List<Control>( ) { lblExhaustHasDefaultAirTemperatureRise, cmbExhaustHasDefaultAirTemperatureRise } ),
								new ComponentControlSet( "AirTemperatureRise", new List<Control>( ) { uneExhaustAirTemperatureRise, lblExhaustAirTemperatureRiseUnit } )
							}
					},
					{
						_bsFansSystem, new List<ComponentControlSet>
							{
								new ComponentControlSet( "MotorType", new List<Control>( ) { lblMotorType, cmbMotorType } ),
								new ComponentControlSet( "ControlType", new List<Control>( ) { lblSupplyControl, cmbSupplyControl } ),
								new ComponentControlSet( "HasFlowReductionControl", new List<Control>( ) { chkHasFlowReductionControl } ),
								new ComponentControlSet( "MinimumRoomFlowReductionPercentage", new List<Control>( ) { uneMinimumRoomFlowReductionPercentage, lblMinimumRoomFlowReductionPercentageUnit } ),
								new ComponentControlSet( "AirFlowReductionPercentage", new List<Control>( ) { lblAirFlowReductionPercentage, uneAirFlowReductionPercentage, lblAirFlowReductionPercentageUnit } ),
								new ComponentControlSet( "NumSettingModes", new List<Control>( ) { lblSupplyNumSettingModes, uneSupplyNumSettingModes, lblSupplyNumSettingModesUnit } )
							}
					},
					{
						_bsResidentialMethodology, new List<ComponentControlSet>
							{
								new ComponentControlSet( "HasEquivalenceVentilation", new List<Control>( ) { chkHasEquivalenceVentilation } ),
								new ComponentControlSet( "Description", new List<Control>( ) { lblEquivalenceVentilationDescription, uneEquivalenceVentilationDescription } ),
								new ComponentControlSet( "AirFlowFactor", new List<Control>( ) { lblAirFlowFactor, uneAirFlowFactor, lblAirFlowFactorUnit } ),
								new ComponentControlSet( "ControlSystemCorrectionFactor", new List<Control>( ) { lblControlSystemCorrectionFactor, uneControlSystemCorrectionFactor, lblControlSystemCorrectionFactorUnit } ),
								new ComponentControlSet( "FlowRateReductionFactor", new List<Control>( ) { lblFlowRateReductionFactor, uneFlowRateReductionFactor, lblFlowRateReductionFactorUnit } )
							}
					},
					{
						_bsHeatingCoil, new List<ComponentControlSet>
							{
								new ComponentControlSet( "DistributionNet", new List<Control>{ lblDistributionNetHeating, lnk2DistributionNetHeating } )
							}
					},
					{
						_bsHeatingCoilPower, new List<ComponentControlSet>
							{
								new ComponentControlSet( "PowerIsUnlimited", new List<Control>( ) { lblHcThermicPower, cmbHcThermicPower } ),
								new ComponentControlSet( "Power", new List<Control>( ) { uneHcThermicPower, lblHcThermicPowerUnit } ),
								new ComponentControlSet( "HasDefaultSpecification", new List<Control>( ) { lblHcSpecifications, cmbHcSpecifications } ),
								new ComponentControlSet( "WaterSupplyTemperature", new List<Control>( ) { lblHcWaterSupply, uneHcWaterSupply, lblHcWaterSupplyUnit } ),
								new ComponentControlSet( "WaterReturnTemperature", new List<Control>( ) { lblHcWaterDischarge, uneHcWaterDischarge, lblHcWaterDischargeUnit } ),
								new ComponentControlSet( "AirInletTemperature", new List<Control>( ) { lblHcAirInlet, uneHcAirInlet, lblHcAirInletUnit } ),
								new ComponentControlSet( "AirOutletTemperature", new List<Control>( ) { lblHcAirOutlet, uneHcAirOutlet, lblHcAirOutletUnit } )
							}
					},
					{
						_bsCoolingCoil, new List<ComponentControlSet>
							{
								new ComponentControlSet( "DistributionNet", new List<Control>{ lblDistributionNetCooling, lnk2DistributionNetCooling } )
							}
					},
					{
						_bsCoolingCoilPower, new List<ComponentControlSet>
							{
								new ComponentControlSet( "PowerIsUnlimited", new List<Control>( ) { lblCcThermicPower, cmbCcThermicPower } ),
								new ComponentControlSet( "Power", new List<Control>( ) { uneCcThermicPower, lblCcThermicPowerUnit } ),
								new ComponentControlSet( "HasDefaultSpecification", new List<Control>( ) { lblCcSpecifications, cmbCcSpecifications } ),
								new ComponentControlSet( "WaterSupplyTemperature", new List<Control>( ) { lblCcWaterSupply, uneCcWaterSupply, lblCcWaterSupplyUnit } ),
								new ComponentControlSet( "WaterReturnTemperature", new List<Control>( ) { lblCcWaterDischarge, uneCcWaterDischarge, lblCcWaterDischargeUnit } ),
								new ComponentControlSet( "AirInletTemperature", new List<Control>( ) { lblCcAirInlet, uneCcAirInlet } ),
								new ComponentControlSet( "AirInletRelativeHumidity", new List<Control>( ) { lblCcAirInletUnitAndRH, uneCcAirInletRH, lblCcAirInletRHUnit } ),
								new ComponentControlSet( "AirOutletTemperature", new List<Control>( ) { lblCcAirOutlet, uneCcAirOutlet } ),
								new ComponentControlSet( "AirOutletRelativeHumidity", new List<Control>( ) { lblCcAirOutletUnitAndRH, uneCcAirOutletRH, lblCcAirOutletRHUnit } )
							}
					},
					{
						_bsAdiabaticCooling, new List<ComponentControlSet>
							{
								new ComponentControlSet( "Type", new List<Control>( ) { lblAdiabaticCooling, cmbAdiabaticCooling } ),
								new ComponentControlSet( "Efficiency", new List<Control>( ) { lblEfficiency, txtEfficiency, lblEfficiencyUnit } )
							}
					},
					{
						_bsHeatRecovery, new List<ComponentControlSet>
							{
								new ComponentControlSet( "IsDecentralized", new List<Control>( ) { chkIsDecentralized } ),
								new ComponentControlSet( "InCombinationWithNaturalSupply", new List<Control>( ) { chkInCombinationWithNaturalSupply } ),
								new ComponentControlSet( "Type", new List<Control>( ) { lblHeatRecoveryType, cmbHeatRecoveryType } ),
								new ComponentControlSet( "HasThermalEfficiency", new List<Control>( ) { chkHasThermalEfficiency } ),
								new ComponentControlSet( "Efficiency", new List<Control>( ) { uneHeatRecoveryEfficiency, lblHeatRecoveryEfficiencyUnit } ),
								new ComponentControlSet( "HasHumidityRecovery", new List<Control>( ) { chkHasHumidityRecovery } ),
								new ComponentControlSet( "HasMoistureEfficiency", new List<Control>( ) { chkHasMoistureEfficiency } ),
								new ComponentControlSet( "MoistureEfficiency", new List<Control>( ) { uneMoistureEfficiency, lblMoistureEfficiencyUnit } ),
								new ComponentControlSet( "TemperatureAfterRecovery", new List<Control>( ) { lblTempAfterRecovery, uneTempAfterRecovery, lblTempAfterRecoveryUnit } ),
								new ComponentControlSet( "TemperatureAfterPreheating", new List<Control>( ) { lblTemperatureAfterPreheating, uneTemperatureAfterPreheating, lblTemperatureAfterPreheatingUnit } ),
								new ComponentControlSet( "HasUserDefinedEfficiencyCorrection", new List<Control>( ) { chkHasUserDefinedEfficiencyCorrection } ),
								new ComponentControlSet( "EfficiencyCorrection", new List<Control>( ) { uneEfficiencyCorrection, lblEfficiencyCorrectionUnit } ),
								new ComponentControlSet( "SupplyLength", new List<Control>( ) { lblSupplyLength, uneSupplyLength, lblSupplyLengthUnit } ),
								new ComponentControlSet( "IsSupplyIsolated", new List<Control>( ) { chkIsSupplyIsolated } ),
								new ComponentControlSet( "HasConstantVolumeControl", new List<Control>( ) { chkHasConstantVolumeControl } ),
								new ComponentControlSet( "EfficiencyContainsFanDissipation", new List<Control>( ) { chkEfficiencyContainsFanDissipation } ),
								new ComponentControlSet( "BypassType", new List<Control>( ) { lblBypassTypeEpg, cmbBypassTypeEpg } ),
								new ComponentControlSet( "BypassBuildingSimulationType", new List<Control>( ) { lblBypassTypeGs, cmbBypassTypeGs } ),
								new ComponentControlSet( "LowerOutdoorTemperatureBypass", new List<Control>( ) { lblCompletelyBypass, uneLowerOutdoorTemperatureBypass, lblLowerOutdoorTemperatureBypassUnit } ),
								new ComponentControlSet( "UpperOutdoorTemperatureBypass", new List<Control>( ) { lblAnd, uneUpperOutdoorTemperatureBypass, lblUpperOutdoorTemperatureBypassUnit } ),
								new ComponentControlSet( "BypassFactorCooling", new List<Control>( ) { lblBypassFactorCooling, uneBypassFactorCooling, lblBypassFactorCoolingUnit } ),
								new ComponentControlSet( "FrostProtectionType", new List<Control>( ) { lblFrostProtectionType, cmbFrostProtectionType } )
							}
					},
					{
						_bsRecirculation, new List<ComponentControlSet>
							{
								new ComponentControlSet( "MinimumOutsideAirPercentage", new List<Control>( ) { lblAmuMinimumOutsideAir, uneAmuMinimumOutsideAir, lblAmuMinimumOutsideAirUnit } ),
								new ComponentControlSet( "MaximumOutsideAirTemperatureForMinimumOutsideAir", new List<Control>( ) { lblAmuIfOutsideAirSmaller, uneAmuIfOutsideAirSmaller, lblAmuIfOutsideAirSmallerUnit } )
							}
					},
					{
						_bsHumidification, new List<ComponentControlSet>
							{
								new ComponentControlSet( "RelativeHumiditySetpoint", new List<Control>( ) { lblHumidificationSetpoint, uneHumidificationSetpoint, lblHumidificationSetpointUnit } ),
								new ComponentControlSet( "Type", new List<Control>( ) { lblHumidificationType, cmbHumidificationType } )
							}
					},
					{
						_bsDehumidification, new List<ComponentControlSet>
							{
								new ComponentControlSet( "RelativeHumiditySetpoint", new List<Control>( ) { lblDehumidificationSetpoint, uneDehumidificationSetpoint, lblDehumidificationSetpointUnit } )
							}
					},
					{
						_bsNightHeatingControl, new List<ComponentControlSet>
							{
								new ComponentControlSet( "HasDefaultControlSettings", new List<Control>( ) { lblHasDefaultControlSettings, cmbHasDefaultControlSettings } ),
								new ComponentControlSet( "IndoorTemperatureForNightHeatingOn", new List<Control>( ) { lblIndoorTemperatureForNightHeatingOn , uneIndoorTemperatureForNightHeatingOn, lblIndoorTemperatureForNightHeatingOnUnit } ),
								new ComponentControlSet( "IndoorTemperatureForNightHeatingOff", new List<Control>( ) { lblIndoorTemperatureForNightHeatingOff, uneIndoorTemperatureForNightHeatingOff, lblIndoorTemperatureForNightHeatingOffUnit } )
							}
					},
					{
						_bsNightCoolingControl, new List<ComponentControlSet>
							{
								new ComponentControlSet( "Type", new List<Control>( ) { lblNightCoolingType , cmbNightCoolingType} ),
								new ComponentControlSet( "HasDefaultControlSettings", new List<Control>( ) { lblHasNightCoolingDefaultControlSettings , cmbHasNightCoolingDefaultControlSettings} ),
								new ComponentControlSet( "IndoorTemperatureForNightCoolingOn", new List<Control>( ) { lblIndoorTemperatureForNightCoolingOn, uneIndoorTemperatureForNightCoolingOn, lblIndoorTemperatureForNightCoolingOnUnit } ),
								new ComponentControlSet( "MinimumOutsideTemperatureForNightCooling", new List<Control>( ) { lblMinimumOutsideTemperatureForNightCooling, uneMinimumOutsideTemperatureForNightCooling , lblMinimumOutsideTemperatureForNightCoolingUnit} ),
								new ComponentControlSet( "DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling", new List<Control>( ) { lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling , uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit} ),
								new ComponentControlSet( "IndoorTemperatureForNightCoolingOff", new List<Control>( ) { lblIndoorTemperatureForNightCoolingOff , uneIndoorTemperatureForNightCoolingOff, lblIndoorTemperatureForNightCoolingOffUnit }  )
							}
					},
					{
						_bsAirDistribution, new List<ComponentControlSet>
							{
								new ComponentControlSet( "HasAirDucts", new List<Control>( ) { chkHasAirDucts } ),
								new ComponentControlSet( "IsInsideBuilding", new List<Control>( ) { chkIsInsideBuilding } ),
								new ComponentControlSet( "IsInsulated", new List<Control>( ) { chkIsInsulated } ),
								new ComponentControlSet( "AirTightnessClass", new List<Control>( ) { lblAirTightnessClass, cmbAirTightnessClass, } ),
								new ComponentControlSet( "Structure", new List<Control>( ) { lblStructure, cmbStructure, } )
							}
					},
					{
						_bsDistributionTemperature, new List<ComponentControlSet>
							{
								new ComponentControlSet( "OutletAirTemperatureType", new List<Control>( ) { lblTemperatures, cmbTemperatures } ),
								new ComponentControlSet( "ConstantAirTemperatureDay", new List<Control>( ) { lblDayOperation, uneDayOperation, lblDayOperationUnit } ),
								new ComponentControlSet( "ConstantAirTemperatureNight", new List<Control>( ) { lblNightOperation, uneNightOperation, lblNightOperationUnit } ),
								new ComponentControlSet( "TemperatureCurveDay", new List<Control>( ) { pnlTemperaturePointsDay, chaDay, lblDayOperationGrid  } ),
								new ComponentControlSet( "TemperatureCurveNight", new List<Control>( ) { pnlTemperaturePointsNight, chaNight, lblNightOperationGrid   } ),
								new ComponentControlSet( "ReturnTemperatureCurveDay", new List<Control>( ) { pnlReturnTemperaturePointsDay, chaReturnDay, lblDayOperationReturnGrid   } ),
								new ComponentControlSet( "ReturnTemperatureCurveNight", new List<Control>( ) { pnlReturnTemperaturePointsNight, chaReturnNight, lblNightOperationReturnGrid } )
							}
					}
				};
		}

		#endregion
	}
}
