/*
 * Builds three containers for the ventilation control: the controls to show or hide for each bound
 * property, the order of the group boxes used when repositioning, and the controls to enable or
 * disable for each bound property. Both control containers key lists of ComponentControlSet by the
 * BindingSource that supplies the named property, so a property name only has meaning together
 * with its source. Each method assigns a new container rather than adding to the old one, so
 * calling it again rebuilds that container from scratch. The visibility container also depends on
 * ComponentInputModeType as it stands when the method runs.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Windows.Forms;
    using Presenters.Library;

    using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;
    using Gardavik.NuoGui.Views.GuiComponents.Forms;
    
    using Gardavik.Elements.Presenters;
    
    #endregion
    
    /// <summary>
    /// Partial class of VentilationUserControl. Contains all the methods dealing with Control Initialization.
    /// </summary>
    public partial class VentilationUserControl
    {
        #region Protected methods

        /// <summary>
        /// Composes the "Visibility" container.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            // The new dictionary replaces any earlier one. Entries go in through Dictionary.Add,
            // so each binding source may appear only once. A second Add for the same source, or a
            // source field that is still null, throws instead of merging.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>();

            // For the room's own aspect (ModeB) the Ventilation binding source is never registered, so the
            // name, description and colour controls are left out of visibility handling entirely
            // rather than hidden through it.
            if (ComponentInputModeType != ComponentInputModeType.ModeB)
            {
                // Ventilation.
                VisibilityComponentControlContainer.Add(_bsVentilation, new List<ComponentControlSet>
                {
                    new ComponentControlSet("Name", new List<Control> { lblName, txtName }),
                    new ComponentControlSet("Description", new List<Control> { lblDescription, txtDescription }),
                    new ComponentControlSet("Colour", new List<Control> { lblVisualisation, colVisualisation })
                });
            }
            
            // Infiltration.
            VisibilityComponentControlContainer.Add(_bsInfiltrationHeatLoss, new List<ComponentControlSet>
            {
                new ComponentControlSet("TypeForHeatLoss", new List<Control> { lblInfiltrationTypeHeatLoss, cmbInfiltrationTypeHeatLoss }), 
                new ComponentControlSet("Qv10", new List<Control> { uneQv10, lblQv10Unit }),
                new ComponentControlSet("FacadeDistributionType", new List<Control> { lblFacadeDistributionType, cmbFacadeDistributionType })
            });
            // The heat-loss flow rate has its own binding source, separate from
            // _bsInfiltrationHeatLoss, so "FlowRate" and "Unit" here refer to properties of that
            // source's object. The same two names recur under several later sources without
            // clashing, because the dictionary key keeps them apart.
            VisibilityComponentControlContainer.Add(_bsInfiltrationHeatLossFlowRate, new List<ComponentControlSet>
            {
                new ComponentControlSet("FlowRate", new List<Control>{ uneInfiltrationFlowRateHeatLoss }),
                new ComponentControlSet("Unit", new List<Control> { cmbInfiltrationFlowRateUnitHeatLoss })
            });
            // For cooling need only the type selector is registered here. The matching flow-rate
            // fields follow under their own source.
            VisibilityComponentControlContainer.Add(_bsInfiltrationCoolingNeed, new List<ComponentControlSet>
            {
                new ComponentControlSet("TypeForCoolingNeed", new List<Control> { lblInfiltrationTypeCoolingNeed, cmbInfiltrationTypeCoolingNeed }) 
            });
            // This mirrors the heat-loss flow-rate entry, with the cooling-need controls bound to
            // _bsInfiltrationCoolingNeedFlowRate.
            VisibilityComponentControlContainer.Add(_bsInfiltrationCoolingNeedFlowRate, new List<ComponentControlSet>
            {
                new ComponentControlSet("FlowRate", new List<Control>{ uneInfiltrationFlowRateCoolingNeed }),
                new ComponentControlSet("Unit", new List<Control> { cmbInfiltrationFlowRateUnitCoolingNeed })
            });
            // For building simulation only the type selector is registered here. Its
            // per-wind-speed flow rates follow under a separate source.
            VisibilityComponentControlContainer.Add(_bsInfiltrationBuildingSimulation, new List<ComponentControlSet>
            {
                new ComponentControlSet("TypeForBuildingSimulation", new List<Control> { lblInfiltrationTypeBuildingSimulation, cmbInfiltrationTypeBuildingSimulation })
            });
            // The wind-speed-0 set also carries lblWindSpeedInfiltration and
            // lblWindSpeedFlowRatesInfiltration, which head the whole wind-speed block. Those
            // headers are therefore shown or hidden together with the first field, not with the
            // other two speeds or the unit selector.
            VisibilityComponentControlContainer.Add(_bsInfiltrationBuildingSimulationFlowRate, new List<ComponentControlSet>
            {
                new ComponentControlSet("FlowRateAtWindSpeed0", new List<Control> { lblWindSpeedInfiltration, lblWindSpeedFlowRatesInfiltration, lblWindSpeed0msInfiltration, uneWindSpeed0msInfiltration }),
                new ComponentControlSet("FlowRateAtWindSpeed3", new List<Control> { lblWindSpeed3msInfiltration, uneWindSpeed3msInfiltration }),
                new ComponentControlSet("FlowRateAtWindSpeed6", new List<Control> { lblWindSpeed6msInfiltration, uneWindSpeed6msInfiltration }),
                new ComponentControlSet("Unit", new List<Control> { cmbWindSpeedUnitInfiltration })
            });
            // "Qv10" is also used under _bsInfiltrationHeatLoss. Here it drives
            // uneInfiltrationFlowRateEpg and its unit label, not uneQv10, because the binding
            // source differs.
            VisibilityComponentControlContainer.Add(_bsInfiltrationEpg, new List<ComponentControlSet>
            {
                new ComponentControlSet("TypeForEpg", new List<Control> { lblInfiltrationTypeEpg, cmbInfiltrationTypeEpg }),
                new ComponentControlSet("Qv10",  new List<Control> { uneInfiltrationFlowRateEpg, lblInfiltrationFlowRateEpgUnit })
            });
            
            // Ventilation Properties.
            VisibilityComponentControlContainer.Add(_bsVentilationProperties, new List<ComponentControlSet>
            {
                new ComponentControlSet("SpecifiesSupplyFlow", new List<Control> { lblSpecifiesSupplyFlow, cmbSpecifiesSupplyFlow }),
                new ComponentControlSet("SupplySource", new List<Control> { lblSupplySource, cmbSupplySource }),
                new ComponentControlSet("PurgeVentilationProvision", new List<Control> { lblPurgeVentilationProvision, cmbPurgeVentilationProvision }), 
                new ComponentControlSet("UsesMaximumSystemCapacityForCoolingNeed", new List<Control> { chkUsesMaximumSystemCapacityForCoolingNeed }),
                new ComponentControlSet("UsesMaximumPurgeCapacityForCoolingNeed", new List<Control> { chkUsesMaximumPurgeCapacityForCoolingNeed }), 
                new ComponentControlSet("CirculationRate", new List<Control> { lblCirculationRate, cmbCirculationRate }),
                new ComponentControlSet("AirCirculationReductionFactor", new List<Control> { uneCirculationRateCustom, lblCirculationRateUnit }),
                new ComponentControlSet("CirculationRateMethod2017", new List<Control> { lblCirculationRateMethod2017, cmbCirculationRateMethod2017 }),
                new ComponentControlSet("AirCirculationReductionFactorMethod2017", new List<Control> { uneCirculationRateMethod2017Custom, lblCirculationRateMethod2017Unit }),
                new ComponentControlSet("ZoneHasOpenCombustionUnit", new List<Control> { chkZoneHasOpenCombustionUnit })
            });
            // The type selector and the ambition factor sit under the same source, so both are
            // judged against the same business object.
            VisibilityComponentControlContainer.Add(_bsVentilationHeatLoss, new List<ComponentControlSet>
            {
                new ComponentControlSet("TypeForHeatLoss", new List<Control> { lblVentilationHeatLoss, cmbVentilationTypeHeatLoss }),
                new ComponentControlSet("AmbitionFactor", new List<Control> { lblVentilationFactorHeatLoss, uneVentilationFactorHeatLoss })
            });
            // The heat-loss flow-rate value and unit are split off under their own source, in the
            // same pattern as the infiltration entries.
            VisibilityComponentControlContainer.Add(_bsVentilationHeatLossFlowRate, new List<ComponentControlSet>
            {
                new ComponentControlSet("FlowRate", new List<Control>{ uneVentilationHeatLoss }),
                new ComponentControlSet("Unit", new List<Control> { cmbVentilationUnitHeatLoss })
            });
            // This repeats the heat-loss pairing of type and ambition factor for building
            // simulation.
            VisibilityComponentControlContainer.Add(_bsVentilationBuildingSimulation, new List<ComponentControlSet>
            {
                new ComponentControlSet("TypeForBuildingSimulation", new List<Control> { lblVentilationBuildingSimulation, cmbVentilationTypeBuildingSimulation }),
                new ComponentControlSet("AmbitionFactor", new List<Control> { lblVentilationFactorBuildingSimulation, uneVentilationFactorBuildingSimulation })
            });
            // The "FlowRateDay" set also carries lblVentilationFlowRatesBuildingSimulation, the
            // label over all three flow rates. That label follows the day flow rate only, so
            // hiding "FlowRateDay" hides it even if the night rates stay visible.
            VisibilityComponentControlContainer.Add(_bsVentilationBuildingSimulationFlowRates, new List<ComponentControlSet>
            {
                new ComponentControlSet("FlowRateDay", new List<Control>{ lblVentilationFlowRatesBuildingSimulation, lblVentilationDayBuildingSimulation, uneVentilationDayBuildingSimulation }),
                new ComponentControlSet("FlowRateNight", new List<Control> { lblVentilationNightBuildingSimulation, uneVentilationNightBuildingSimulation }),
                new ComponentControlSet("FlowRateNightVentilation", new List<Control>{ lblVentilationNightVentilationBuildingSimulation, uneVentilationNightVentilationBuildingSimulation }),
                new ComponentControlSet("Unit", new List<Control> { cmbVentilationUnitBuildingSimulation })
            });
            // This uses the same wind-speed layout as the infiltration entry. The headers
            // lblWindSpeedOpenWindows and lblWindSpeedFlowRatesOpenWindows travel with the
            // wind-speed-0 set.
            VisibilityComponentControlContainer.Add(_bsVentilationBuildingSimulationFlowRateOpenWindows, new List<ComponentControlSet>
            {
                new ComponentControlSet("FlowRateAtWindSpeed0", new List<Control> { lblWindSpeedOpenWindows, lblWindSpeedFlowRatesOpenWindows, lblWindSpeed0msOpenWindows, uneWindSpeed0msOpenWindows }),
                new ComponentControlSet("FlowRateAtWindSpeed3", new List<Control> { lblWindSpeed3msOpenWindows, uneWindSpeed3msOpenWindows }),
                new ComponentControlSet("FlowRateAtWindSpeed6", new List<Control> { lblWindSpeed6msOpenWindows, uneWindSpeed6msOpenWindows }),
                new ComponentControlSet("Unit", new List<Control> { cmbWindSpeedUnitOpenWindows })
            });
            // For EPG ventilation only the "UsesFlowRate" check box and its label are registered.
            // The flow-rate inputs sit under _bsVentilationEpgFlowRate below.
            VisibilityComponentControlContainer.Add(_bsVentilationEpg, new List<ComponentControlSet>
            {
                new ComponentControlSet("UsesFlowRate", new List<Control> { lblEpgVentilation, chkUsesFlowRate })
            });
            // "FlowRate" here pairs lblFlowRate with uneFlowRate. Unlike the heat-loss and
            // building-simulation flow-rate entries, the input has a label in the same set.
            VisibilityComponentControlContainer.Add(_bsVentilationEpgFlowRate, new List<ComponentControlSet>
            {
                new ComponentControlSet("FlowRate", new List<Control> { lblFlowRate, uneFlowRate }),
                new ComponentControlSet("Unit", new List<Control> { cmbFlowRateUnit })
            });
            // "ValueBasedOnUnit" and "Unit" appear again under _bsPersonDensity. Keying by binding
            // source keeps the local heat recovery controls independent of the person-density
            // ones.
            VisibilityComponentControlContainer.Add(_bsVentilationLocalHeatRecoverySystemX, new List<ComponentControlSet>
            {
                new ComponentControlSet("ValueBasedOnUnit", new List<Control> { lblLocalHeatRecoverySystemXValue, uneLocalHeatRecoverySystemXValue }),
                new ComponentControlSet("Unit", new List<Control> { cmbLocalHeatRecoverySystemXUnit })
            });
            // The person-density controls carry generic names (lblValueBasedOnUnit,
            // uneValueBasedOnUnit, cmbUnit). They are tied to person density only by being listed
            // under _bsPersonDensity.
            VisibilityComponentControlContainer.Add(_bsPersonDensity, new List<ComponentControlSet>
            {
                new ComponentControlSet("ValueBasedOnUnit", new List<Control> { lblValueBasedOnUnit, uneValueBasedOnUnit }),
                new ComponentControlSet("Unit", new List<Control> { cmbUnit })
            });
            // The power set includes lblPowerUnit, so the unit label hides together with the value
            // and never remains beside an empty space.
            VisibilityComponentControlContainer.Add(_bsVentilationOpenCombustionUnit, new List<ComponentControlSet>
            {
                new ComponentControlSet("Type", new List<Control> { lblType, cmbType }),
                new ComponentControlSet("Power", new List<Control> { lblPower, unePower, lblPowerUnit })
            });
        }

        /// <summary>
        /// Composes the visibility container of the groupboxes.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // The order of these groupboxes defines the order in which they are repositioned when some of them are hidden.
            // So whenever a change is made to the order of the groupboxes (for the design, not for the naming of the fields),
            // make sure this change is also made in the VisibilityGroupBoxControlContainer.
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                egbCirculationFactor, 
                egbOpenCombustionUnit,
                egbPersonsForVentilation,
                egbVentilation,
                egbInfiltration,
                egbDescription
            };
        }
        
        /// <summary>
        /// Composes the enabled dictionary holding a combination of binding sources, a control name and a list of controls that will de disabled / enabled accordingly
        /// to the "value" the controlname has in a businessobject of the container holding the controlname as binding property.
        /// </summary>
        protected override void ComposeEnabledComponentControlContainer()
        {
            // Only the two custom circulation inputs are registered, not their unit labels, so the
            // labels keep their enabled state whatever the property holds. Both controls also
            // appear in the visibility container under the same source and property names. One
            // property therefore governs both whether the field is shown and whether it can be
            // edited.
            EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                { _bsVentilationProperties, new List<ComponentControlSet>
                {
                    new ComponentControlSet("AirCirculationReductionFactor", new List<Control> { uneCirculationRateCustom }),
                    new ComponentControlSet("AirCirculationReductionFactorMethod2017", new List<Control> { uneCirculationRateMethod2017Custom })
                } }
            };
        }
        #endregion
    }
}
