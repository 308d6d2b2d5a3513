/*
 * This part of the view pairs each bound data object with the controls that show its fields, keyed
 * by property-name strings. The base class calls the override of
 * ComposeHighlightComponentControlContainer, which builds the whole table in one expression and
 * stores it in HighlightComponentControlContainer. What reads that property, and when, is decided
 * outside this part. The table uses the binding-source fields and the labels, checkboxes and
 * editors declared elsewhere in the partial class, so those fields must already exist when the
 * method runs.
 */
using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    public partial class AirHandlingUserControl : BindingUserControl, IAirHandlingView, IView
    {
        /// <summary>
        /// Builds a two-level table: each binding source maps to a list of ComponentControlSet
        /// entries, and each entry pairs one property name with the controls tied to it. A lookup
        /// has to go through the source first, because the same name appears under several sources.
        /// For example, "Description" maps to lblDescription under _bsAirHandling but to
        /// lblEquivalenceVentilationDescription under _bsResidentialMethodology. "Power" appears
        /// under the supply fans, exhaust fans, heating-coil power and cooling-coil power sources,
        /// each with its own controls. The names are plain string literals, so the compiler does
        /// not check them against the bound types. A renamed property must be renamed here by hand.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            // This replaces any earlier table rather than merging into it, so running the method
            // again discards previous entries. The collection initializer calls Dictionary.Add for
            // each source. A binding-source field that is still null throws ArgumentNullException,
            // and listing the same source twice throws ArgumentException, so a new source needs
            // its own key. An entry may list one control or several. A typical group is a caption
            // label plus its unit label, as with lblSupplyPower and lblSupplyPowerUnit. Some
            // groups also hold an editor between the two labels, as with
            // lblTemperatureAfterPreheating, uneTemperatureAfterPreheating and
            // lblTemperatureAfterPreheatingUnit.
            HighlightComponentControlContainer = new Dictionary<System.Windows.Forms.BindingSource, IList<ComponentControlSet>>
            {
                { _bsAirHandling, new List<ComponentControlSet>
                {
                    new ComponentControlSet("Name", new List<System.Windows.Forms.Control> { lblName }),
                    new ComponentControlSet("Description", new List<System.Windows.Forms.Control> { lblDescription }),
                    new ComponentControlSet("Colour", new List<System.Windows.Forms.Control> { lblVisualisation })
                }
                },
                { _bsAirHandlingData, new List<ComponentControlSet>
                {
                    new ComponentControlSet("OperationSchedule", new List<System.Windows.Forms.Control> { lblOperatingTimesInput }),
                    new ComponentControlSet("VentilationSystemTypeAsString", new List<System.Windows.Forms.Control> { lblVentilationSystem }),
                    new ComponentControlSet("VentilationControlTypeAsString", new List<System.Windows.Forms.Control> { lblVentilationControl }),
                    new ComponentControlSet("HasMechanicalAirSupply", new List<System.Windows.Forms.Control> { chkSupplyFans }),
                    new ComponentControlSet("HasMechanicalAirExhaust", new List<System.Windows.Forms.Control> { chkExhaustFans }),
                    new ComponentControlSet("HasLocalExhaust", new List<System.Windows.Forms.Control> { chkHasLocalExhaust }),
                    new ComponentControlSet("VentilationControlTypeForNaturalSupplySystemA", new List<System.Windows.Forms.Control> { lblVentilationControlTypeForNaturalSupplySystemA }),
                    new ComponentControlSet("VentilationControlTypeForNaturalSupplySystemC", new List<System.Windows.Forms.Control> { lblVentilationControlTypeForNaturalSupplySystemC }),
                    new ComponentControlSet("HasHeatingCoil", new List<System.Windows.Forms.Control> { chkHeatingCoil}),
                    new ComponentControlSet("HasCoolingCoil", new List<System.Windows.Forms.Control> { chkCoolingCoil }),
                    new ComponentControlSet("HasAdiabaticCooling", new List<System.Windows.Forms.Control> { chkAdiabaticCooling }),
                    new ComponentControlSet("HasHeatRecovery", new List<System.Windows.Forms.Control> { chkHasHeatRecovery }),
                    new ComponentControlSet("HasRecirculation", new List<System.Windows.Forms.Control> { chkAirMixingUnit }),
                    new ComponentControlSet("HasHumidification", new List<System.Windows.Forms.Control> { chkHumidification }),
                    new ComponentControlSet("HasDehumidification", new List<System.Windows.Forms.Control> { chkDehumidification }),
                    new ComponentControlSet("VentilationControlTypeForMechanicalAllSystems", new List<System.Windows.Forms.Control> { lblVentilationControlTypeForMechanicalAllSystems }),
                    new ComponentControlSet("HasVentilationNightSetback", new List<System.Windows.Forms.Control> { chkHasVentilationNightSetback }),
                    new ComponentControlSet("HasNightHeatingControl", new List<System.Windows.Forms.Control> { chkHasNightHeatingControl }),
                    new ComponentControlSet("HasNightCoolingControl", new List<System.Windows.Forms.Control> { chkNightCooling })
                }
                },
                { _bsSupplyFans, new List<ComponentControlSet>
                {
                    new ComponentControlSet("NumberOfFans", new List<System.Windows.Forms.Control> { lblSupplyNumberOfFans, lblSupplyNumberOfFansUnit }),
                    new ComponentControlSet("Power", new List<System.Windows.Forms.Control> { lblSupplyPower, lblSupplyPowerUnit }),
                    new ComponentControlSet("HasDefaultAirTemperatureRise", new List<System.Windows.Forms.Control> { lblSupplyHasDefaultAirTemperatureRise }),
                    new ComponentControlSet("AirTemperatureRise", new List<System.Windows.Forms.Control> { lblSupplyAirTemperatureRiseUnit })
                }
                },
                { _bsExhaustFans, new List<ComponentControlSet>
                {
                    new ComponentControlSet("NumberOfFans", new List<System.Windows.Forms.Control> { lblExhaustFans, lblExhaustNumberOfFans, lblExhaustNumberOfFansUnit }),
                    new ComponentControlSet("Power", new List<System.Windows.Forms.Control> { lblExhaustPower, lblExhaustPowerUnit }),
                    new ComponentControlSet("HasDefaultAirTemperatureRise", new List<System.Windows.Forms.Control> { lblExhaustHasDefaultAirTemperatureRise }),
                    new ComponentControlSet("AirTemperatureRise", new List<System.Windows.Forms.Control> { lblExhaustAirTemperatureRiseUnit })
                }
                },
                { _bsFansSystem, new List<ComponentControlSet>
                {
                    new ComponentControlSet("MotorType", new List<System.Windows.Forms.Control> { lblMotorType }),
                    new ComponentControlSet("ControlType", new List<System.Windows.Forms.Control> { lblSupplyControl }),
                    new ComponentControlSet("HasFlowReductionControl", new List<System.Windows.Forms.Control> { chkHasFlowReductionControl }),
                    new ComponentControlSet("MinimumRoomFlowReductionPercentage", new List<System.Windows.Forms.Control> { lblMinimumRoomFlowReductionPercentageUnit }),
                    new ComponentControlSet("AirFlowReductionPercentage", new List<System.Windows.Forms.Control> { lblAirFlowReductionPercentage, lblAirFlowReductionPercentageUnit }),
                    new ComponentControlSet("NumSettingModes", new List<System.Windows.Forms.Control> { lblSupplyNumSettingModes, lblSupplyNumSettingModesUnit })
                }
                },
                { _bsResidentialMethodology, new List<ComponentControlSet>
                {
                    new ComponentControlSet("HasEquivalenceVentilation", new List<System.Windows.Forms.Control> { chkHasEquivalenceVentilation }),
                    new ComponentControlSet("Description", new List<System.Windows.Forms.Control> { lblEquivalenceVentilationDescription }),
                    new ComponentControlSet("AirFlowFactor", new List<System.Windows.Forms.Control> { lblAirFlowFactor, lblAirFlowFactorUnit }),
                    new ComponentControlSet("ControlSystemCorrectionFactor", new List<System.Windows.Forms.Control> { lblControlSystemCorrectionFactor, lblControlSystemCorrectionFactorUnit }),
                    new ComponentControlSet("FlowRateReductionFactor", new List<System.Windows.Forms.Control> { lblFlowRateReductionFactor, lblFlowRateReductionFactorUnit })
                }
                },
                { _bsHeatingCoil, new List<ComponentControlSet>
                {
                    new ComponentControlSet("DistributionNet", new List<System.Windows.Forms.Control> { lblDistributionNetHeating })
                }
                },
                { _bsHeatingCoilPower, new List<ComponentControlSet>
                {
                    new ComponentControlSet("PowerIsUnlimited", new List<System.Windows.Forms.Control> { lblHcThermicPower }),
                    new ComponentControlSet("Power", new List<System.Windows.Forms.Control> { lblHcThermicPowerUnit }),
                    new ComponentControlSet("HasDefaultSpecification", new List<System.Windows.Forms.Control> { lblHcSpecifications }),
                    new ComponentControlSet("WaterSupplyTemperature", new List<System.Windows.Forms.Control> { lblHcWaterSupply, lblHcWaterSupplyUnit }),
                    new ComponentControlSet("WaterReturnTemperature", new List<System.Windows.Forms.Control> { lblHcWaterDischarge, lblHcWaterDischargeUnit }),
                    new ComponentControlSet("AirInletTemperature", new List<System.Windows.Forms.Control> { lblHcAirInlet, lblHcAirInletUnit }),
                    new ComponentControlSet("AirOutletTemperature", new List<System.Windows.Forms.Control> { lblHcAirOutlet, lblHcAirOutletUnit })
                }
                },
                { _bsCoolingCoil, new List<ComponentControlSet>
                {
                    new ComponentControlSet("DistributionNet", new List<System.Windows.Forms.Control> { lblDistributionNetCooling })
                }
                },
                { _bsCoolingCoilPower, new List<ComponentControlSet>
                {
                    new ComponentControlSet("PowerIsUnlimited", new List<System.Windows.Forms.Control> { lblCcThermicPower }),
                    new ComponentControlSet("Power", new List<System.Windows.Forms.Control> { lblCcThermicPowerUnit }),
                    new ComponentControlSet("HasDefaultSpecification", new List<System.Windows.Forms.Control> { lblCcSpecifications }),
                    new ComponentControlSet("WaterSupplyTemperature", new List<System.Windows.Forms.Control> { lblCcWaterSupply, lblCcWaterSupplyUnit }),
                    new ComponentControlSet("WaterReturnTemperature", new List<System.Windows.Forms.Control> { lblCcWaterDischarge, lblCcWaterDischargeUnit }),
                    new ComponentControlSet("AirInletTemperature", new List<System.Windows.Forms.Control> { lblCcAirInlet }),
                    new ComponentControlSet("AirInletRelativeHumidity", new List<System.Windows.Forms.Control> { lblCcAirInletUnitAndRH, lblCcAirInletRHUnit }),
                    new ComponentControlSet("AirOutletTemperature", new List<System.Windows.Forms.Control> { lblCcAirOutlet }),
                    new ComponentControlSet("AirOutletRelativeHumidity", new List<System.Windows.Forms.Control> { lblCcAirOutletUnitAndRH, lblCcAirOutletRHUnit })
                }
                },
                { _bsAdiabaticCooling, new List<ComponentControlSet>
                {
                    new ComponentControlSet("Type", new List<System.Windows.Forms.Control> { lblAdiabaticCooling }),
                    new ComponentControlSet("Efficiency", new List<System.Windows.Forms.Control> { lblEfficiency, lblEfficiencyUnit })
                }
                },
                { _bsHeatRecovery, new List<ComponentControlSet>
                {
                    new ComponentControlSet("IsDecentralized", new List<System.Windows.Forms.Control> { chkIsDecentralized }),
                    new ComponentControlSet("InCombinationWithNaturalSupply", new List<System.Windows.Forms.Control> { chkInCombinationWithNaturalSupply }),
                    new ComponentControlSet("Type", new List<System.Windows.Forms.Control> { lblHeatRecoveryType }),
                    new ComponentControlSet("HasThermalEfficiency", new List<System.Windows.Forms.Control> { chkHasThermalEfficiency }),
                    new ComponentControlSet("Efficiency", new List<System.Windows.Forms.Control> { lblHeatRecoveryEfficiencyUnit }),
                    new ComponentControlSet("HasHumidityRecovery", new List<System.Windows.Forms.Control> { chkHasHumidityRecovery }),
                    new ComponentControlSet("HasMoistureEfficiency", new List<System.Windows.Forms.Control> { chkHasMoistureEfficiency }),
                    new ComponentControlSet("MoistureEfficiency", new List<System.Windows.Forms.Control> { lblMoistureEfficiencyUnit }),
                    new ComponentControlSet("TemperatureAfterRecovery", new List<System.Windows.Forms.Control> { lblTempAfterRecovery, lblTempAfterRecoveryUnit }),
                    new ComponentControlSet("TemperatureAfterPreheating", new List<System.Windows.Forms.Control> { lblTemperatureAfterPreheating, uneTemperatureAfterPreheating, lblTemperatureAfterPreheatingUnit }),
                    new ComponentControlSet("HasUserDefinedEfficiencyCorrection", new List<System.Windows.Forms.Control> { chkHasUserDefinedEfficiencyCorrection }),
                    new ComponentControlSet("EfficiencyCorrection", new List<System.Windows.Forms.Control> { lblEfficiencyCorrectionUnit }),
                    new ComponentControlSet("SupplyLength", new List<System.Windows.Forms.Control> { lblSupplyLength, lblSupplyLengthUnit }),
                    new ComponentControlSet("IsSupplyIsolated", new List<System.Windows.Forms.Control> { chkIsSupplyIsolated }),
                    new ComponentControlSet("HasConstantVolumeControl", new List<System.Windows.Forms.Control> { chkHasConstantVolumeControl }),
                    new ComponentControlSet("EfficiencyContainsFanDissipation", new List<System.Windows.Forms.Control> { chkEfficiencyContainsFanDissipation }),
                    new ComponentControlSet("BypassType", new List<System.Windows.Forms.Control> { lblBypassTypeEpg }),
                    new ComponentControlSet("BypassBuildingSimulationType", new List<System.Windows.Forms.Control> { lblBypassTypeGs }),
                    new ComponentControlSet("LowerOutdoorTemperatureBypass", new List<System.Windows.Forms.Control> { lblCompletelyBypass, lblLowerOutdoorTemperatureBypassUnit }),
                    new ComponentControlSet("UpperOutdoorTemperatureBypass", new List<System.Windows.Forms.Control> { lblAnd, lblUpperOutdoorTemperatureBypassUnit }),
                    new ComponentControlSet("BypassFactorCooling", new List<System.Windows.Forms.Control> { lblBypassFactorCooling, lblBypassFactorCoolingUnit }),
                    new ComponentControlSet("FrostProtectionType", new List<System.Windows.Forms.Control> { lblFrostProtectionType })
                }
                },
                { _bsRecirculation, new List<ComponentControlSet>
                {
                    new ComponentControlSet("MinimumOutsideAirPercentage", new List<System.Windows.Forms.Control> { lblAmuMinimumOutsideAir, uneAmuMinimumOutsideAir, lblAmuMinimumOutsideAirUnit }),
                    new ComponentControlSet("MaximumOutsideAirTemperatureForMinimumOutsideAir", new List<System.Windows.Forms.Control> { lblAmuIfOutsideAirSmaller, uneAmuIfOutsideAirSmaller, lblAmuIfOutsideAirSmallerUnit })
                }
                },
                { _bsHumidification, new List<ComponentControlSet>
                {
                    new ComponentControlSet("RelativeHumiditySetpoint", new List<System.Windows.Forms.Control> { lblHumidificationSetpoint, lblHumidificationSetpointUnit }),
                    new ComponentControlSet("Type", new List<System.Windows.Forms.Control> { lblHumidificationType })
                }
                },
                { _bsDehumidification, new List<ComponentControlSet>
                {
                    new ComponentControlSet("RelativeHumiditySetpoint", new List<System.Windows.Forms.Control> { lblDehumidificationSetpoint, uneDehumidificationSetpoint, lblDehumidificationSetpointUnit })
                }
                },
                { _bsNightHeatingControl, new List<ComponentControlSet>
                {
                    new ComponentControlSet("HasDefaultControlSettings", new List<System.Windows.Forms.Control> { lblHasDefaultControlSettings }),
                    new ComponentControlSet("IndoorTemperatureForNightHeatingOn", new List<System.Windows.Forms.Control> { lblIndoorTemperatureForNightHeatingOn, lblIndoorTemperatureForNightHeatingOnUnit }),
                    new ComponentControlSet("IndoorTemperatureForNightHeatingOff", new List<System.Windows.Forms.Control> { lblIndoorTemperatureForNightHeatingOff, lblIndoorTemperatureForNightHeatingOffUnit })
                }
                },
                { _bsNightCoolingControl, new List<ComponentControlSet>
                {
                    new ComponentControlSet("Type", new List<System.Windows.Forms.Control> { lblNightCoolingType }),
                    new ComponentControlSet("HasDefaultControlSettings", new List<System.Windows.Forms.Control> { lblHasNightCoolingDefaultControlSettings }),
                    new ComponentControlSet("IndoorTemperatureForNightCoolingOn", new List<System.Windows.Forms.Control> { lblIndoorTemperatureForNightCoolingOn, lblIndoorTemperatureForNightCoolingOnUnit }),
                    new ComponentControlSet("MinimumOutsideTemperatureForNightCooling", new List<System.Windows.Forms.Control> { lblMinimumOutsideTemperatureForNightCooling, lblMinimumOutsideTemperatureForNightCoolingUnit }),
                    new ComponentControlSet("DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling", new List<System.Windows.Forms.Control> { lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit }),
                    new ComponentControlSet("IndoorTemperatureForNightCoolingOff", new List<System.Windows.Forms.Control> { lblIndoorTemperatureForNightCoolingOff, lblIndoorTemperatureForNightCoolingOffUnit })
                }
                },
                { _bsAirDistribution, new List<ComponentControlSet>
                {
                    new ComponentControlSet("HasAirDucts", new List<System.Windows.Forms.Control> { chkHasAirDucts }),
                    new ComponentControlSet("IsInsideBuilding", new List<System.Windows.Forms.Control> { chkIsInsideBuilding }),
                    new ComponentControlSet("IsInsulated", new List<System.Windows.Forms.Control> { chkIsInsulated }),
                    new ComponentControlSet("AirTightnessClass", new List<System.Windows.Forms.Control> { lblAirTightnessClass }),
                    new ComponentControlSet("Structure", new List<System.Windows.Forms.Control> { lblStructure })
                }
                },
                { _bsDistributionTemperature, new List<ComponentControlSet>
                {
                    new ComponentControlSet("OutletAirTemperatureType", new List<System.Windows.Forms.Control> { lblTemperatures }),
                    new ComponentControlSet("ConstantAirTemperatureDay", new List<System.Windows.Forms.Control> { lblDayOperation, lblDayOperationUnit }),
                    new ComponentControlSet("ConstantAirTemperatureNight", new List<System.Windows.Forms.Control> { lblNightOperation, lblNightOperationUnit }),
                    new ComponentControlSet("TemperatureCurveDay", new List<System.Windows.Forms.Control> { lblDayOperationGrid }),
                    new ComponentControlSet("TemperatureCurveNight", new List<System.Windows.Forms.Control> { lblNightOperationGrid }),
                    new ComponentControlSet("ReturnTemperatureCurveDay", new List<System.Windows.Forms.Control> { lblDayOperationReturnGrid }),
                    new ComponentControlSet("ReturnTemperatureCurveNight", new List<System.Windows.Forms.Control> { lblNightOperationReturnGrid })
                }
                }
            };
        }
    }
}
