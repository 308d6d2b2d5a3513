/*
 * Builds the map that ties each editor on the ventilation view to a data member of a binding
 * source. ComposeBindingControlContainer replaces BindingControlContainer with a new dictionary
 * keyed by BindingSource. Each key holds the list of BindingControlSet entries for that source,
 * and each entry gives a control, the control property to bind and the data member name as a
 * string. Check boxes use PropertyNameChecked; every other control uses PropertyNameValue.
 * Infiltration and ventilation settings are split by calculation purpose, with type choices and
 * factors on one source and flow rates with their units on a companion source. Eighteen sources
 * are always registered, and a nineteenth is added only when the input mode is not ModeB.
 */
#region Using statements

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;

#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    public partial class VentilationUserControl : BindingUserControl, IVentilationView
    {
        /// <summary>
        /// Produces no return value; its whole result is the new BindingControlContainer. It reads
        /// ComponentInputModeType while it runs, so the mode has to be set before this method is
        /// called. If the mode changes afterwards, the map keeps the groups chosen at the time of
        /// the call until the method runs again. Every data member is named by a plain string, so
        /// renaming a property on the bound data is not caught at compile time; the string here has
        /// to be changed to match.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            // A fresh dictionary is assigned on every call, so running the method again starts
            // from an empty map instead of adding to the old one. This matters because
            // Dictionary.Add throws ArgumentException when a key is already present. With a reused
            // dictionary, a second call would fail at the first Add. For the same reason each
            // BindingSource field may appear as a key only once in this method. Enumeration order
            // of a Dictionary is not part of its contract, so nothing should depend on the order
            // in which the groups are added.
            this.BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>();

            // For the room's own aspect (ModeB) the name, description and colour controls get no
            // entry at all. This means _bsVentilation has no key in the map in that mode, and any
            // code that reads the container by that key has to allow for the key being absent.
            if (ComponentInputModeType != ComponentInputModeType.ModeB)
            {
                // Outside ModeB the three general fields are registered against _bsVentilation.
                // Name and Description go through text boxes and Colour through the visualisation
                // control, and all three use PropertyNameValue. These are the only entries whose
                // presence depends on the mode; every Add below runs in every mode.
                this.BindingControlContainer.Add(this._bsVentilation, new List<BindingControlSet>
                                                                      {
                                                                          new BindingControlSet(this.txtName,
                                                                                                PropertyNameValue,
                                                                                                "Name"),
                                                                          new BindingControlSet(this.txtDescription,
                                                                                                PropertyNameValue,
                                                                                                "Description"),
                                                                          new BindingControlSet(this.colVisualisation,
                                                                                                PropertyNameValue,
                                                                                                "Colour")
                                                                      });
            }

            // The heat-loss infiltration group holds the infiltration type, the Qv10 value and the
            // facade distribution choice on one source. The member name "Qv10" is bound again
            // under _bsInfiltrationEpg further down, with a different editor. Each name is
            // resolved against the item of its own key's source, so the two entries do not
            // collide. The heat-loss flow rate and its unit are not here; they sit under the
            // companion source registered next.
            this.BindingControlContainer.Add(this._bsInfiltrationHeatLoss, new List<BindingControlSet>
                                                                           {
                                                                               new BindingControlSet(
                                                                                                     this
                                                                                                         .cmbInfiltrationTypeHeatLoss,
                                                                                                     PropertyNameValue,
                                                                                                     "TypeForHeatLoss"),
                                                                               new BindingControlSet(this.uneQv10,
                                                                                                     PropertyNameValue,
                                                                                                     "Qv10"),
                                                                               new BindingControlSet(
                                                                                                     this
                                                                                                         .cmbFacadeDistributionType,
                                                                                                     PropertyNameValue,
                                                                                                     "FacadeDistributionType")
                                                                           });

            // The flow rate value and its unit are kept in one list under the same source, so both
            // controls follow that source's current item together. If one of them were moved to
            // another key, the number and its unit would come from different items. The same pair
            // of member names, "FlowRate" and "Unit", recurs under several other flow-rate
            // sources. This is allowed because names only have to be unique per item, not across
            // the map.
            BindingControlContainer.Add(this._bsInfiltrationHeatLossFlowRate, new List<BindingControlSet>
                                                                              {
                                                                                  new BindingControlSet(
                                                                                                        this
                                                                                                            .uneInfiltrationFlowRateHeatLoss,
                                                                                                        PropertyNameValue,
                                                                                                        "FlowRate"),
                                                                                  new BindingControlSet(
                                                                                                        this
                                                                                                            .cmbInfiltrationFlowRateUnitHeatLoss,
                                                                                                        PropertyNameValue,
                                                                                                        "Unit")
                                                                              });

            // The cooling-need infiltration group has a single entry, the type choice bound to
            // "TypeForCoolingNeed". Unlike the heat-loss group there is no Qv10 or facade entry
            // for this purpose. The cooling-need flow rate lives on its own companion source
            // below.
            BindingControlContainer.Add(this._bsInfiltrationCoolingNeed, new List<BindingControlSet>
                                                                         {
                                                                             new BindingControlSet(
                                                                                                   this
                                                                                                       .cmbInfiltrationTypeCoolingNeed,
                                                                                                   PropertyNameValue,
                                                                                                   "TypeForCoolingNeed")
                                                                         });

            // The cooling-need flow rate and unit reuse the member names of the heat-loss
            // flow-rate group, but with different editors and under a different key. Which values
            // appear therefore depends only on the item _bsInfiltrationCoolingNeedFlowRate
            // carries. Swapping this key for the heat-loss flow-rate source would make both sets
            // of editors show the same data.
            BindingControlContainer.Add(this._bsInfiltrationCoolingNeedFlowRate, new List<BindingControlSet>
                                                                                 {
                                                                                     new BindingControlSet(
                                                                                                           this
                                                                                                               .uneInfiltrationFlowRateCoolingNeed,
                                                                                                           PropertyNameValue,
                                                                                                           "FlowRate"),
                                                                                     new BindingControlSet(
                                                                                                           this
                                                                                                               .cmbInfiltrationFlowRateUnitCoolingNeed,
                                                                                                           PropertyNameValue,
                                                                                                           "Unit")
                                                                                 });

            // The building-simulation infiltration group, like the cooling-need one, binds only a
            // type choice. Here the member name is "TypeForBuildingSimulation". Its rates are kept
            // on the wind-speed source registered next.
            BindingControlContainer.Add(this._bsInfiltrationBuildingSimulation, new List<BindingControlSet>
                                                                                {
                                                                                    new BindingControlSet(
                                                                                                          this
                                                                                                              .cmbInfiltrationTypeBuildingSimulation,
                                                                                                          PropertyNameValue,
                                                                                                          "TypeForBuildingSimulation")
                                                                                });

            // Three editors bind the infiltration flow rate at three wind speeds, and a fourth
            // control binds the unit. Each editor pairs with the member carrying the same number;
            // for example, uneWindSpeed3msInfiltration is bound to "FlowRateAtWindSpeed3". A
            // single "Unit" member sits on the same source as all three rates, rather than one
            // unit per rate. Adding a fourth wind speed means adding an entry to this list with
            // its own member name.
            BindingControlContainer.Add(this._bsInfiltrationBuildingSimulationFlowRate, new List<BindingControlSet>
                                                                                        {
                                                                                            new BindingControlSet(
                                                                                                                  this
                                                                                                                      .uneWindSpeed0msInfiltration,
                                                                                                                  PropertyNameValue,
                                                                                                                  "FlowRateAtWindSpeed0"),
                                                                                            new BindingControlSet(
                                                                                                                  this
                                                                                                                      .uneWindSpeed3msInfiltration,
                                                                                                                  PropertyNameValue,
                                                                                                                  "FlowRateAtWindSpeed3"),
                                                                                            new BindingControlSet(
                                                                                                                  this
                                                                                                                      .uneWindSpeed6msInfiltration,
                                                                                                                  PropertyNameValue,
                                                                                                                  "FlowRateAtWindSpeed6"),
                                                                                            new BindingControlSet(
                                                                                                                  this
                                                                                                                      .cmbWindSpeedUnitInfiltration,
                                                                                                                  PropertyNameValue,
                                                                                                                  "Unit")
                                                                                        });

            // The EPG infiltration group puts the type choice and the rate together on one source,
            // with no companion flow-rate source. The editor named uneInfiltrationFlowRateEpg is
            // bound to "Qv10", not to a "FlowRate" member. No unit control is registered for this
            // group.
            BindingControlContainer.Add(this._bsInfiltrationEpg, new List<BindingControlSet>
                                                                 {
                                                                     new BindingControlSet(
                                                                                           this.cmbInfiltrationTypeEpg,
                                                                                           PropertyNameValue,
                                                                                           "TypeForEpg"),
                                                                     new BindingControlSet(
                                                                                           this
                                                                                               .uneInfiltrationFlowRateEpg,
                                                                                           PropertyNameValue,
                                                                                           "Qv10")
                                                                 });

            // General ventilation properties form the largest group, with ten entries. Three of
            // them are check boxes and use PropertyNameChecked, so their members must supply
            // values the Checked property accepts. The circulation settings come in two pairs,
            // each a choice plus a custom factor: "CirculationRate" with
            // "AirCirculationReductionFactor", and "CirculationRateMethod2017" with
            // "AirCirculationReductionFactorMethod2017". Both pairs are registered in every mode,
            // so this method does not select between them.
            this.BindingControlContainer.Add(this._bsVentilationProperties, new List<BindingControlSet>
                                                                            {
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .cmbSpecifiesSupplyFlow,
                                                                                                      PropertyNameValue,
                                                                                                      "SpecifiesSupplyFlow"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .cmbSupplySource,
                                                                                                      PropertyNameValue,
                                                                                                      "SupplySource"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .cmbPurgeVentilationProvision,
                                                                                                      PropertyNameValue,
                                                                                                      "PurgeVentilationProvision"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .chkUsesMaximumSystemCapacityForCoolingNeed,
                                                                                                      PropertyNameChecked,
                                                                                                      "UsesMaximumSystemCapacityForCoolingNeed"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .chkUsesMaximumPurgeCapacityForCoolingNeed,
                                                                                                      PropertyNameChecked,
                                                                                                      "UsesMaximumPurgeCapacityForCoolingNeed"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .cmbCirculationRate,
                                                                                                      PropertyNameValue,
                                                                                                      "CirculationRate"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .uneCirculationRateCustom,
                                                                                                      PropertyNameValue,
                                                                                                      "AirCirculationReductionFactor"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .cmbCirculationRateMethod2017,
                                                                                                      PropertyNameValue,
                                                                                                      "CirculationRateMethod2017"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .uneCirculationRateMethod2017Custom,
                                                                                                      PropertyNameValue,
                                                                                                      "AirCirculationReductionFactorMethod2017"),
                                                                                new BindingControlSet(
                                                                                                      this
                                                                                                          .chkZoneHasOpenCombustionUnit,
                                                                                                      PropertyNameChecked,
                                                                                                      "ZoneHasOpenCombustionUnit")
                                                                            });

            // The heat-loss ventilation group binds a type choice and an ambition factor.
            // "TypeForHeatLoss" is also the member name used by the infiltration heat-loss group.
            // The two stay apart only because they are keyed under different sources with
            // different combo boxes.
            BindingControlContainer.Add(this._bsVentilationHeatLoss, new List<BindingControlSet>
                                                                     {
                                                                         new BindingControlSet(
                                                                                               this
                                                                                                   .cmbVentilationTypeHeatLoss,
                                                                                               PropertyNameValue,
                                                                                               "TypeForHeatLoss"),
                                                                         new BindingControlSet(
                                                                                               this
                                                                                                   .uneVentilationFactorHeatLoss,
                                                                                               PropertyNameValue,
                                                                                               "AmbitionFactor")
                                                                     });

            // The heat-loss ventilation flow rate and unit follow the same value-plus-unit pattern
            // as the infiltration flow-rate groups. They are registered under their own companion
            // source, separate from the type and factor above.
            BindingControlContainer.Add(this._bsVentilationHeatLossFlowRate, new List<BindingControlSet>
                                                                             {
                                                                                 new BindingControlSet(
                                                                                                       this
                                                                                                           .uneVentilationHeatLoss,
                                                                                                       PropertyNameValue,
                                                                                                       "FlowRate"),
                                                                                 new BindingControlSet(
                                                                                                       this
                                                                                                           .cmbVentilationUnitHeatLoss,
                                                                                                       PropertyNameValue,
                                                                                                       "Unit")
                                                                             });

            // The building-simulation ventilation group mirrors the heat-loss one: a type choice
            // plus "AmbitionFactor". The member name repeats, but it is bound here to a separate
            // editor under another source.
            BindingControlContainer.Add(this._bsVentilationBuildingSimulation, new List<BindingControlSet>
                                                                               {
                                                                                   new BindingControlSet(
                                                                                                         this
                                                                                                             .cmbVentilationTypeBuildingSimulation,
                                                                                                         PropertyNameValue,
                                                                                                         "TypeForBuildingSimulation"),
                                                                                   new BindingControlSet(
                                                                                                         this
                                                                                                             .uneVentilationFactorBuildingSimulation,
                                                                                                         PropertyNameValue,
                                                                                                         "AmbitionFactor")
                                                                               });

            // Building simulation uses several rates in one list instead of a single flow rate:
            // day, night and night ventilation, all sharing one "Unit" member. The name FlowRates
            // on this key, in the plural, matches the three rate entries registered under it.
            BindingControlContainer.Add(this._bsVentilationBuildingSimulationFlowRates, new List<BindingControlSet>
                                                                                        {
                                                                                            new BindingControlSet(
                                                                                                                  this
                                                                                                                      .uneVentilationDayBuildingSimulation,
                                                                                                                  PropertyNameValue,
                                                                                                                  "FlowRateDay"),
                                                                                            new BindingControlSet(
                                                                                                                  this
                                                                                                                      .uneVentilationNightBuildingSimulation,
                                                                                                                  PropertyNameValue,
                                                                                                                  "FlowRateNight"),
                                                                                            new BindingControlSet(
                                                                                                                  this
                                                                                                                      .uneVentilationNightVentilationBuildingSimulation,
                                                                                                                  PropertyNameValue,
                                                                                                                  "FlowRateNightVentilation"),
                                                                                            new BindingControlSet(
                                                                                                                  this
                                                                                                                      .cmbVentilationUnitBuildingSimulation,
                                                                                                                  PropertyNameValue,
                                                                                                                  "Unit")
                                                                                        });

            // The open-window rates reuse the wind-speed member names of the infiltration group,
            // from "FlowRateAtWindSpeed0" to "FlowRateAtWindSpeed6" plus "Unit". They are bound to
            // the OpenWindows editors under a separate key. Registering these controls under the
            // infiltration wind-speed source instead would make them show infiltration data.
            BindingControlContainer.Add(this._bsVentilationBuildingSimulationFlowRateOpenWindows, new List<BindingControlSet>
                                                                                                  {
                                                                                                      new BindingControlSet(
                                                                                                                            this
                                                                                                                                .uneWindSpeed0msOpenWindows,
                                                                                                                            PropertyNameValue,
                                                                                                                            "FlowRateAtWindSpeed0"),
                                                                                                      new BindingControlSet(
                                                                                                                            this
                                                                                                                                .uneWindSpeed3msOpenWindows,
                                                                                                                            PropertyNameValue,
                                                                                                                            "FlowRateAtWindSpeed3"),
                                                                                                      new BindingControlSet(
                                                                                                                            this
                                                                                                                                .uneWindSpeed6msOpenWindows,
                                                                                                                            PropertyNameValue,
                                                                                                                            "FlowRateAtWindSpeed6"),
                                                                                                      new BindingControlSet(
                                                                                                                            this
                                                                                                                                .cmbWindSpeedUnitOpenWindows,
                                                                                                                            PropertyNameValue,
                                                                                                                            "Unit")
                                                                                                  });

            // The EPG ventilation group holds only the check box bound through PropertyNameChecked
            // to "UsesFlowRate". The rate it refers to is bound on a separate source, registered
            // next.
            BindingControlContainer.Add(this._bsVentilationEpg, new List<BindingControlSet>
                                                                {
                                                                    new BindingControlSet(
                                                                                          this.chkUsesFlowRate,
                                                                                          PropertyNameChecked,
                                                                                          "UsesFlowRate")
                                                                });

            // The EPG flow rate and its unit are bound under their own source, apart from the
            // "UsesFlowRate" check box. This method binds them whatever the check box state is.
            BindingControlContainer.Add(this._bsVentilationEpgFlowRate, new List<BindingControlSet>
                                                                        {
                                                                            new BindingControlSet(this.uneFlowRate,
                                                                                                  PropertyNameValue,
                                                                                                  "FlowRate"),
                                                                            new BindingControlSet(
                                                                                                  this
                                                                                                      .cmbFlowRateUnit,
                                                                                                  PropertyNameValue,
                                                                                                  "Unit")
                                                                        });

            // The local heat recovery group binds a value and a unit as "ValueBasedOnUnit" and
            // "Unit". The same pair of member names is used again for person density just below,
            // with other controls and another key.
            BindingControlContainer.Add(this._bsVentilationLocalHeatRecoverySystemX, new List<BindingControlSet>
                                                                                     {
                                                                                         new BindingControlSet(
                                                                                                               this
                                                                                                                   .uneLocalHeatRecoverySystemXValue,
                                                                                                               PropertyNameValue,
                                                                                                               "ValueBasedOnUnit"),
                                                                                         new BindingControlSet(
                                                                                                               this
                                                                                                                   .cmbLocalHeatRecoverySystemXUnit,
                                                                                                               PropertyNameValue,
                                                                                                               "Unit")
                                                                                     });

            // Person density binds the same "ValueBasedOnUnit" and "Unit" members as the heat
            // recovery group, through uneValueBasedOnUnit and cmbUnit. Those generic control names
            // are the only ones in this method that do not name their group, so the key is what
            // ties them to person density.
            BindingControlContainer.Add(this._bsPersonDensity, new List<BindingControlSet>
                                                               {
                                                                   new BindingControlSet(this.uneValueBasedOnUnit,
                                                                                         PropertyNameValue,
                                                                                         "ValueBasedOnUnit"),
                                                                   new BindingControlSet(this.cmbUnit,
                                                                                         PropertyNameValue,
                                                                                         "Unit")
                                                               });

            // The open combustion unit group binds its type and power. The check box
            // chkZoneHasOpenCombustionUnit is bound on the properties source above, but this
            // method registers the type and power entries whether or not that flag is set.
            BindingControlContainer.Add(this._bsVentilationOpenCombustionUnit, new List<BindingControlSet>
                                                                               {
                                                                                   new BindingControlSet(
                                                                                                         this.cmbType,
                                                                                                         PropertyNameValue,
                                                                                                         "Type"),
                                                                                   new BindingControlSet(
                                                                                                         this.unePower,
                                                                                                         PropertyNameValue,
                                                                                                         "Power")
                                                                               });
        }
    }
}
