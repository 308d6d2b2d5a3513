/*
 * Builds the two control lookups that this part of the air handling control hands to its base
 * class. One is a flat list of 15 group boxes, kept in on-screen order from description through
 * air distribution. The other maps each of eight binding sources to sets that pair a text key with
 * the label, numeric editor and unit label belonging to one value. Both methods read
 * designer-created fields, so they give usable results only after those controls exist. Nothing
 * here shows or enables anything itself; the base class decides when the collections are read.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using System.Windows.Forms;
using Infragistics.Win;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{   
	public partial class AirHandlingUserControl : BindingUserControl, IAirHandlingView
	{
        /// <summary>
        /// Assigns a new list on every call, replacing any earlier one rather than appending to it.
        /// If this runs before the designer has created the group boxes, the list holds null
        /// entries instead of failing.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // A group box left out of this list is simply absent from the collection. A box listed
            // twice appears twice. The initializer does not check for duplicates or nulls.
            VisibilityGroupBoxControlContainer = new List<Control>() {
                 egbDescription
                ,egbOperationHours
				,egbSupplyFans
				,egbExhaustFans
				,egbFansData
                ,egbMethodologyResidential
				,egbHeatingCoil
                ,egbCoolingCoil
				,egbHeatRecovery
                ,egbAdiabaticCooling
				,egbAirMixingUnit
				,egbHumidification
				,egbDehumidification
                ,egbControl
                ,egbAirDistribution
            };
        }

        /// <summary>
        /// Each key is a binding source field, so all eight must already be created here. A null
        /// key makes the dictionary initializer throw ArgumentNullException, and repeating a source
        /// throws ArgumentException.
        /// </summary>
        protected override void ComposeEnabledComponentControlContainer()
        {
            // The same key text may appear under different sources. "AirTemperatureRise" appears
            // for both supply and exhaust fans, and the coil keys repeat for heating and cooling,
            // so a key is only meaningful together with its binding source. In the cooling coil
            // sets, the air inlet and outlet temperature sets have no unit label of their own. The
            // combined "UnitAndRH" labels sit in the relative humidity sets instead, so they
            // change together with the humidity editors and not the temperature ones. Heating coil
            // sets each carry their own unit label. The fan and heat recovery sets hold only an
            // editor and its unit label, with no caption label.
            EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>> {
                { 
                    _bsSupplyFans, new List<ComponentControlSet> {
                        new ComponentControlSet("AirTemperatureRise", new List<Control> {uneSupplyAirTemperatureRise, lblSupplyAirTemperatureRiseUnit}), 
                    }
                },
                { 
                    _bsExhaustFans, new List<ComponentControlSet> {
                        new ComponentControlSet("AirTemperatureRise", new List<Control> {uneExhaustAirTemperatureRise, lblExhaustAirTemperatureRiseUnit}), 
                    }
                },
                { 
                    _bsHeatingCoilPower, new List<ComponentControlSet> {
                        new ComponentControlSet("WaterSupplyTemperature", new List<Control> {lblHcWaterSupply, uneHcWaterSupply, lblHcWaterSupplyUnit}), 
                        new ComponentControlSet("WaterReturnTemperature", new List<Control> {lblHcWaterDischarge, uneHcWaterDischarge, lblHcWaterDischargeUnit}), 
                        new ComponentControlSet("AirInletTemperature", new List<Control> {lblHcAirInlet, uneHcAirInlet, lblHcAirInletUnit}), 
                        new ComponentControlSet("AirOutletTemperature", new List<Control> {lblHcAirOutlet, uneHcAirOutlet, lblHcAirOutletUnit}), 
                    }
                },
                { 
                    _bsCoolingCoilPower, new List<ComponentControlSet> {
                        new ComponentControlSet("WaterSupplyTemperature", new List<Control> {lblCcWaterSupply, uneCcWaterSupply, lblCcWaterSupplyUnit}), 
                        new ComponentControlSet("WaterReturnTemperature", new List<Control> {lblCcWaterDischarge, uneCcWaterDischarge, lblCcWaterDischargeUnit}), 
                        new ComponentControlSet("AirInletTemperature", new List<Control> {lblCcAirInlet, uneCcAirInlet}), 
                        new ComponentControlSet("AirInletRelativeHumidity", new List<Control> {lblCcAirInletUnitAndRH, uneCcAirInletRH, lblCcAirInletRHUnit}), 
                        new ComponentControlSet("AirOutletTemperature", new List<Control> {lblCcAirOutlet, uneCcAirOutlet}), 
                        new ComponentControlSet("AirOutletRelativeHumidity", new List<Control> {lblCcAirOutletUnitAndRH, uneCcAirOutletRH, lblCcAirOutletRHUnit}), 
                    }
                },
                {
                    _bsHeatRecovery, new List<ComponentControlSet> {
                        new ComponentControlSet("Efficiency", new List<Control> {uneHeatRecoveryEfficiency, lblHeatRecoveryEfficiencyUnit}), 
                        new ComponentControlSet("MoistureEfficiency", new List<Control> {uneMoistureEfficiency, lblMoistureEfficiencyUnit}), 
                    }
                },
                {
                    _bsNightHeatingControl, new List<ComponentControlSet> {
                        new ComponentControlSet("IndoorTemperatureForNightHeatingOn", new List<Control> {lblIndoorTemperatureForNightHeatingOn, uneIndoorTemperatureForNightHeatingOn, lblIndoorTemperatureForNightHeatingOnUnit}), 
                        new ComponentControlSet("IndoorTemperatureForNightHeatingOff", new List<Control> {lblIndoorTemperatureForNightHeatingOff, uneIndoorTemperatureForNightHeatingOff, lblIndoorTemperatureForNightHeatingOffUnit}), 
                    }
                },
                {
                    _bsNightCoolingControl, new List<ComponentControlSet> {
                        new ComponentControlSet("IndoorTemperatureForNightCoolingOn", new List<Control> {lblIndoorTemperatureForNightCoolingOn, uneIndoorTemperatureForNightCoolingOn, lblIndoorTemperatureForNightCoolingOnUnit}), 
                        new ComponentControlSet("MinimumOutsideTemperatureForNightCooling", new List<Control> {lblMinimumOutsideTemperatureForNightCooling, uneMinimumOutsideTemperatureForNightCooling, lblMinimumOutsideTemperatureForNightCoolingUnit}), 
                        new ComponentControlSet("DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling", new List<Control> {lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit}), 
                        new ComponentControlSet("IndoorTemperatureForNightCoolingOff", new List<Control> {lblIndoorTemperatureForNightCoolingOff, uneIndoorTemperatureForNightCoolingOff, lblIndoorTemperatureForNightCoolingOffUnit})
                    }
                },
                {
                    _bsDistributionTemperature, new List<ComponentControlSet> {
                        new ComponentControlSet("ConstantAirTemperatureDay", new List<Control> {lblDayOperation, uneDayOperation, lblDayOperationUnit}),
                        new ComponentControlSet("ConstantAirTemperatureNight", new List<Control> {lblNightOperation, uneNightOperation, lblNightOperationUnit})
                    }
                },
            };
        }
	}
}
