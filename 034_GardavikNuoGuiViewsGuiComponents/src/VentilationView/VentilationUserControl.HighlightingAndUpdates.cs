/*
 * Maps bound data properties to the labels and check boxes that highlight them, and refreshes the
 * visibility, enabled state and decimal places of the ventilation and infiltration inputs.
 * UpdateAll suspends layout, runs the container visibility and enabled passes, then runs the
 * per-area updates, which only switch controls off or adjust decimals, before a final group box
 * pass and resuming layout. UpdateAirExchangeAndVentilationBalance is shared by UpdateAll, SetRoom
 * and the calculation module handler. It publishes geometry recalculation and ventilation balance
 * events through _eventAggregator for the room held in _room. _room is set by SetRoom, and
 * CurrentVariant is looked up from the service locator on each access.
 */
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.Elements.Views;
using System.Runtime.InteropServices;

namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    public partial class VentilationUserControl : BindingUserControl, IVentilationView
    {
        #region PRIVATE

        /// <summary>
        /// Builds a new dictionary keyed by binding source; each ComponentControlSet pairs a bound
        /// property name with the controls to highlight for it. Dictionary.Add throws on a
        /// duplicate key, so each binding source may be added only once. The same property name,
        /// such as "Qv10" or "TypeForHeatLoss", can still appear under several sources.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            // A new instance on every call, so entries from an earlier composition do not carry
            // over.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>();

            // For the room's own aspect (ModeB), name, description and colour are not highlighted, which
            // matches the description box being hidden in UpdateAll.
            if (ComponentInputModeType != ComponentInputModeType.ModeB)
            {
                HighlightComponentControlContainer.Add(_bsVentilation, new List<ComponentControlSet> {
                new ComponentControlSet("Name", new List<Control>(){ lblName }),
                new ComponentControlSet("Description", new List<Control>(){ lblDescription }),
                new ComponentControlSet("Colour", new List<Control>(){ lblVisualisation })
                });
            }

            // These names are string literals rather than nameof, so the compiler will not catch a
            // renamed property; the highlight for it would simply no longer match.
            HighlightComponentControlContainer.Add(_bsInfiltrationHeatLoss, new List<ComponentControlSet> {
                new ComponentControlSet("TypeForHeatLoss", new List<Control>(){ lblInfiltrationTypeHeatLoss }),
                new ComponentControlSet("Qv10", new List<Control>(){ lblQv10Unit }),
                new ComponentControlSet("FacadeDistributionType", new List<Control>(){ lblFacadeDistributionType })
            });
            HighlightComponentControlContainer.Add(_bsInfiltrationCoolingNeed, new List<ComponentControlSet> {
                new ComponentControlSet("TypeForCoolingNeed", new List<Control>(){ lblInfiltrationTypeCoolingNeed })
            });
            HighlightComponentControlContainer.Add(_bsInfiltrationBuildingSimulation, new List<ComponentControlSet> {
                new ComponentControlSet("TypeForBuildingSimulation", new List<Control>(){ lblInfiltrationTypeBuildingSimulation })
            });
            // The first entry carries three labels, so highlighting the 0 m/s value also marks the
            // two labels not tied to a single wind speed; the 3 and 6 m/s entries mark only their
            // own label.
            HighlightComponentControlContainer.Add(_bsInfiltrationBuildingSimulationFlowRate, new List<ComponentControlSet> {
                new ComponentControlSet("FlowRateAtWindSpeed0", new List<Control>(){ lblWindSpeedInfiltration, lblWindSpeedFlowRatesInfiltration, lblWindSpeed0msInfiltration }),
                new ComponentControlSet("FlowRateAtWindSpeed3", new List<Control>(){ lblWindSpeed3msInfiltration }),
                new ComponentControlSet("FlowRateAtWindSpeed6", new List<Control>(){ lblWindSpeed6msInfiltration })
            });
            HighlightComponentControlContainer.Add(_bsInfiltrationEpg, new List<ComponentControlSet> {
                new ComponentControlSet("TypeForEpg", new List<Control>(){ lblInfiltrationTypeEpg }),
                new ComponentControlSet("Qv10", new List<Control>(){ lblInfiltrationFlowRateEpgUnit })
            });

            // Keyed with nameof on Ventilation members, so these names are checked at compile
            // time. Some entries highlight check boxes rather than labels.
            HighlightComponentControlContainer.Add(_bsVentilationProperties, new List<ComponentControlSet> {
                new ComponentControlSet(nameof(Ventilation.SpecifiesSupplyFlow), new List<Control>(){ lblSpecifiesSupplyFlow }),
                new ComponentControlSet(nameof(Ventilation.SupplySource), new List<Control>(){ lblSupplySource }),
                new ComponentControlSet(nameof(Ventilation.PurgeVentilationProvision), new List<Control>(){ lblPurgeVentilationProvision }),
                new ComponentControlSet(nameof(Ventilation.UsesMaximumSystemCapacityForCoolingNeed), new List<Control>(){ chkUsesMaximumSystemCapacityForCoolingNeed }),
                new ComponentControlSet(nameof(Ventilation.UsesMaximumPurgeCapacityForCoolingNeed), new List<Control>(){ chkUsesMaximumPurgeCapacityForCoolingNeed }),
                new ComponentControlSet(nameof(Ventilation.CirculationRate), new List<Control>(){ lblCirculationRate, lblCirculationRateUnit }),
                new ComponentControlSet(nameof(Ventilation.CirculationRateMethod2017), new List<Control>(){ lblCirculationRateMethod2017, lblCirculationRateMethod2017Unit }),
                new ComponentControlSet(nameof(Ventilation.ZoneHasOpenCombustionUnit), new List<Control>(){ chkZoneHasOpenCombustionUnit })
            });

            HighlightComponentControlContainer.Add(_bsVentilationHeatLoss, new List<ComponentControlSet> {
                new ComponentControlSet("TypeForHeatLoss", new List<Control>(){ lblVentilationHeatLoss }),
                new ComponentControlSet("AmbitionFactor", new List<Control>(){ lblVentilationFactorHeatLoss })
            });
            HighlightComponentControlContainer.Add(_bsVentilationBuildingSimulation, new List<ComponentControlSet> {
                new ComponentControlSet("TypeForBuildingSimulation", new List<Control>(){ lblVentilationBuildingSimulation }),
                new ComponentControlSet("AmbitionFactor", new List<Control>(){ lblVentilationFactorBuildingSimulation })
            });
            HighlightComponentControlContainer.Add(_bsVentilationBuildingSimulationFlowRates, new List<ComponentControlSet> {
                new ComponentControlSet("FlowRateDay", new List<Control>(){ lblVentilationFlowRatesBuildingSimulation, lblVentilationDayBuildingSimulation }),
                new ComponentControlSet("FlowRateNight", new List<Control>(){ lblVentilationNightBuildingSimulation }),
                new ComponentControlSet("FlowRateNightVentilation", new List<Control>(){ lblVentilationNightVentilationBuildingSimulation })
            });

            HighlightComponentControlContainer.Add(_bsVentilationBuildingSimulationFlowRateOpenWindows, new List<ComponentControlSet> {
                new ComponentControlSet("FlowRateAtWindSpeed0", new List<Control>(){ lblWindSpeedOpenWindows, lblWindSpeedFlowRatesOpenWindows, lblWindSpeed0msOpenWindows }),
                new ComponentControlSet("FlowRateAtWindSpeed3", new List<Control>(){ lblWindSpeed3msOpenWindows }),
                new ComponentControlSet("FlowRateAtWindSpeed6", new List<Control>(){ lblWindSpeed6msOpenWindows })
            });
            HighlightComponentControlContainer.Add(_bsVentilationEpg, new List<ComponentControlSet> {
                new ComponentControlSet("UsesFlowRate", new List<Control>(){ lblEpgVentilation, chkUsesFlowRate })
            });
            HighlightComponentControlContainer.Add(_bsVentilationEpgFlowRate, new List<ComponentControlSet> {
                new ComponentControlSet("FlowRate", new List<Control>(){ lblFlowRate })
            });
            HighlightComponentControlContainer.Add(_bsVentilationLocalHeatRecoverySystemX, new List<ComponentControlSet> {
                new ComponentControlSet(nameof(LocalHeatRecoverySystemX.ValueBasedOnUnit), new List<Control>(){ lblLocalHeatRecoverySystemXValue })
            });
            HighlightComponentControlContainer.Add(_bsPersonDensity, new List<ComponentControlSet> {
                new ComponentControlSet(nameof(PersonDensity.ValueBasedOnUnit), new List<Control>(){ lblValueBasedOnUnit })
            });
            // Power highlights both its label and its unit label.
            HighlightComponentControlContainer.Add(_bsVentilationOpenCombustionUnit, new List<ComponentControlSet> {
                new ComponentControlSet(nameof(OpenCombustionUnit.Type), new List<Control>(){ lblType }),
                new ComponentControlSet(nameof(OpenCombustionUnit.Power), new List<Control>(){ lblPower, lblPowerUnit })
            });
        }

        /// <summary>
        /// Layout is suspended first so the many Visible changes below do not each trigger a layout
        /// pass. The per-area updates run after the container passes, so a control they hide stays
        /// hidden for this refresh. The group box pass runs after all of them.
        /// </summary>
        public override void UpdateAll()
        {
            OverallSuspendLayout();
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();

            UpdateInfiltration();
            UpdateCirculationRate();
            UpdateDecimals();

            UpdateAirExchangeAndVentilationBalance();
            UpdateFollowTemplateDependencies();

            PerformVisibilityGroupBoxControlContainer();

            // &= can only turn the description box off: it stays hidden if an earlier pass hid it
            // and is forced hidden in ModeB, but is never made visible here.
            egbDescription.Visible &= (ComponentInputModeType != ComponentInputModeType.ModeB);

            OverallResumeLayout();
        }

        private void UpdateInfiltration()
        {
            // In Template mode the infiltration controls are left as the container passes set
            // them.
            if (ComponentInputModeType == ComponentInputModeType.Template)
            {
                return;
            }

            switch (HeatLossCalculationMethod)
            {
                // Only Method2017 hides the heat-loss infiltration type, flow rate, unit, Qv10 and
                // facade distribution controls; every other method falls to the default branch and
                // leaves them unchanged.
                case HeatLossCalculationMethod.Method2017:
                    // Hide elements for infiltration according to heat loss
                    cmbInfiltrationTypeHeatLoss.Visible = false;
                    uneInfiltrationFlowRateHeatLoss.Visible = false;
                    cmbInfiltrationTypeHeatLoss.Visible = false;
                    cmbInfiltrationFlowRateUnitHeatLoss.Visible = false;
                    uneQv10.Visible = false;
                    lblQv10Unit.Visible = false;
                    lblInfiltrationTypeHeatLoss.Visible = false;
                    lblFacadeDistributionType.Visible = false;
                    cmbFacadeDistributionType.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike UpdateInfiltration this runs in every input mode, Template included. It only sets
        /// Visible to false; nothing here turns either control set back on.
        /// </summary>
        private void UpdateCirculationRate()
        {
            // EPG
            switch (HeatLossCalculationMethod)
            {
                // Method2012 uses the older circulation-rate controls; every other method uses the
                // Method2017 set. One set is always hidden.
                case HeatLossCalculationMethod.Method2012:
                    lblCirculationRateMethod2017.Visible = false;
                    cmbCirculationRateMethod2017.Visible = false;
                    lblCirculationRateMethod2017Unit.Visible = false;
                    uneCirculationRateMethod2017Custom.Visible = false;
                    break;
                default:
                    lblCirculationRate.Visible = false;
                    cmbCirculationRate.Visible = false;
                    lblCirculationRateUnit.Visible = false;
                    uneCirculationRateCustom.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Each block runs only when its binding source has a current item. The comment above shows
        /// SetDecimals is used to tell whether the decimals changed, and only then is
        /// ResetCurrentItem called so the bound editors refresh against the new current instance.
        /// </summary>
        private void UpdateDecimals()
        {
            // upon changing the unit, decimals must be changed, which resets CurrentItem to another instance so needs updating.
            if (_bsInfiltrationHeatLossFlowRate.Current != null
                && SetDecimals(uneInfiltrationFlowRateHeatLoss, ((AirFlowRate)_bsInfiltrationHeatLossFlowRate.Current).Unit))
            {
                _bsInfiltrationHeatLossFlowRate.ResetCurrentItem();
            }
            if (_bsInfiltrationCoolingNeedFlowRate.Current != null
                && SetDecimals(uneInfiltrationFlowRateCoolingNeed, ((AirFlowRate)_bsInfiltrationCoolingNeedFlowRate.Current).Unit))
            {
                _bsInfiltrationCoolingNeedFlowRate.ResetCurrentItem();
            }
            if (_bsInfiltrationBuildingSimulationFlowRate.Current != null)
            {
                // The cast assumes the current item is an AirFlowRateWindDependent; any other type
                // throws InvalidCastException.
                var unit = ((AirFlowRateWindDependent)_bsInfiltrationBuildingSimulationFlowRate.Current).Unit;
                // Because || short-circuits, the 3 m/s and 6 m/s editors are only passed to
                // SetDecimals when the earlier calls in this condition return false.
                if (SetDecimals(uneWindSpeed0msInfiltration, unit) ||
                    SetDecimals(uneWindSpeed3msInfiltration, unit) ||
                    SetDecimals(uneWindSpeed6msInfiltration, unit))
                {
                    _bsInfiltrationBuildingSimulationFlowRate.ResetCurrentItem();
                }
            }
            if (_bsVentilationHeatLossFlowRate.Current != null
                && SetDecimals(uneVentilationHeatLoss, ((AirFlowRate)_bsVentilationHeatLossFlowRate.Current).Unit))
            {
                _bsVentilationHeatLossFlowRate.ResetCurrentItem();
            }
            if (_bsVentilationBuildingSimulationFlowRates.Current != null)
            {
                // The day, night and night-ventilation editors share one unit from the
                // AirFlowRatesExtended item; the same short-circuit applies across the three
                // SetDecimals calls.
                var unit = ((AirFlowRatesExtended)_bsVentilationBuildingSimulationFlowRates.Current).Unit;
                if (SetDecimals(uneVentilationDayBuildingSimulation, unit) ||
                    SetDecimals(uneVentilationNightBuildingSimulation, unit) ||
                    SetDecimals(uneVentilationNightVentilationBuildingSimulation, unit))
                {
                    _bsVentilationBuildingSimulationFlowRates.ResetCurrentItem();
                }

            }
            if (_bsVentilationBuildingSimulationFlowRateOpenWindows.Current != null)
            {
                var unit = ((AirFlowRateWindDependent)_bsVentilationBuildingSimulationFlowRateOpenWindows.Current).Unit;
                if (SetDecimals(uneWindSpeed0msOpenWindows, unit) ||
                    SetDecimals(uneWindSpeed3msOpenWindows, unit) ||
                    SetDecimals(uneWindSpeed6msOpenWindows, unit))
                {
                    _bsVentilationBuildingSimulationFlowRateOpenWindows.ResetCurrentItem();
                }
            }
            if (_bsVentilationEpgFlowRate.Current != null
                && SetDecimals(uneFlowRate, ((AirFlowRate)_bsVentilationEpgFlowRate.Current).Unit))
            {
                _bsVentilationEpgFlowRate.ResetCurrentItem();
            }
            if (_bsVentilationLocalHeatRecoverySystemX.Current != null
                && SetDecimals(uneLocalHeatRecoverySystemXValue, ((LocalHeatRecoverySystemX)_bsVentilationLocalHeatRecoverySystemX.Current).Unit))
            {
                _bsVentilationLocalHeatRecoverySystemX.ResetCurrentItem();
            }
            if (_bsPersonDensity.Current != null
                && SetDecimals(uneValueBasedOnUnit, ((PersonDensity)_bsPersonDensity.Current).Unit))
            {
                _bsPersonDensity.ResetCurrentItem();
            }
        }

        /// <summary>
        /// Computes one flag per calculation module and shows or hides the air exchange and
        /// ventilation balance areas from them. Example: building simulation not licensed, heat
        /// loss licensed and active, the room has a heat-loss central ventilation and its supply
        /// source is AccordingToSystemType. The air exchange and balance boxes show, only the
        /// heat-loss panels are visible, geometry is recalculated once and a balance event is
        /// published for HeatLossCalculation only.
        /// </summary>
        private void UpdateAirExchangeAndVentilationBalance()
        {
            // The && chain short-circuits, so _room is checked for null before
            // TryGetCentralVentilation is called; the out value is discarded and only the returned
            // bool is used.
            var showBasedOnBuildingSimulation =
                ComponentInputModeType.IncludesBuildingSimulationDependentComponents(CurrentVariant)
                && _room != null
                && ModuleIsLicensedAndActive(CalculationModuleType.BuildingSimulation)
                && _room.TryGetCentralVentilation(CalculationModuleType.BuildingSimulation, TimeOfDayType.Day, CurrentVariant, out var _);
            var showBasedOnHeatLoss =
                ComponentInputModeType.IncludesHeatLossDependentComponents(CurrentVariant)
                && _room != null
                && ModuleIsLicensedAndActive(CalculationModuleType.HeatLossCalculation)
                && _room.TryGetCentralVentilation(CalculationModuleType.HeatLossCalculation, TimeOfDayType.Day, CurrentVariant, out var _);
            // Heat-loss air exchange per building part is narrower than the heat-loss balance: it
            // also needs the room's actual ventilation supply to be AccordingToSystemType. If _room is null the
            // comparison is false.
            var showBasedOnHeatLossSupplyRoom =
                showBasedOnHeatLoss
                && _room?.GetActualVentilation(CurrentVariant).Ventilation.SupplySource == VentilationSupplySource.AccordingToSystemType;

            // The outer box shows if either module applies, while the heat-loss panel inside uses
            // the narrower supply-room flag. The box can therefore be visible with the heat-loss
            // panel hidden.
            egbAirExchangeByBuildingParts.Visible = showBasedOnBuildingSimulation || showBasedOnHeatLoss;

            pnlAirExchangeBuildingPartsBuildingSimulation.Visible = showBasedOnBuildingSimulation;
            lblAirExchangeBuildingSimulation.Visible = showBasedOnBuildingSimulation;

            pnlAirExchangeBuildingPartsHeatLoss.Visible = showBasedOnHeatLossSupplyRoom;
            lblAirExchangeHeatLoss.Visible = showBasedOnHeatLossSupplyRoom;

            egbVentilationBalance.Visible = showBasedOnBuildingSimulation || showBasedOnHeatLoss;
            tblVentilationBalance.Visible = showBasedOnBuildingSimulation || showBasedOnHeatLoss;
            pnlVentilationBalanceBuildingSimulation.Visible = showBasedOnBuildingSimulation;
            pnlVentilationBalanceHeatLoss.Visible = showBasedOnHeatLoss;

            // Geometry is published once even when both modules apply, and before any balance
            // event; nothing is published when neither applies.
            if (showBasedOnBuildingSimulation || showBasedOnHeatLoss)
            {
                RecalculateGeometry();
                if (showBasedOnBuildingSimulation)
                {
                    RecalculateVentilationBalance(CalculationModuleType.BuildingSimulation);
                }
                if (showBasedOnHeatLoss)
                {
                    RecalculateVentilationBalance(CalculationModuleType.HeatLossCalculation);
                }
            }
        }

        /// <summary>
        /// Not cached: every read resolves IProjectManager and goes through the current project
        /// version, so one update call performs several lookups.
        /// </summary>
        private static Variant CurrentVariant => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

        /// <summary>
        /// Publishes a recalculation for a list holding only _room. Its one caller runs it only
        /// when a flag that requires a non-null _room is true.
        /// </summary>
        private void RecalculateGeometry()
        {
            _eventAggregator.GetEvent<Gardavik.Elements.Operations.GeometryRecalculationEvent>().Publish(
                    new Gardavik.Elements.Operations.GeometryRecalculationEventArgs(
                        CurrentVariant,
                        new List<Room>{ _room },
                        true
                    )
                );
        }

        /// <summary>
        /// Publishes the room and module as a tuple; UpdateAirExchangeAndVentilationBalance calls
        /// it once per module whose flag is true.
        /// </summary>
        public void RecalculateVentilationBalance(CalculationModuleType moduleType)
        {
            _eventAggregator.GetEvent<VentilationBalanceUpdatedEvent>().Publish((_room, moduleType));
        }

        /// <summary>
        /// FollowTemplate is read once into a local. While it is true, the five input tables are
        /// disabled together; otherwise all five are enabled.
        /// </summary>
        private void UpdateFollowTemplateDependencies()
        {
            var followTemplate = FollowTemplate;
            tblCirculationFactor.Enabled = !followTemplate;
            tblOpenCombustionUnit.Enabled = !followTemplate;
            tblPersonsForVentilation.Enabled = !followTemplate;
            tblVentilation.Enabled = !followTemplate;
            tblInfiltration.Enabled = !followTemplate;
        }

        /// <summary>
        /// The payload is not used: any module info change re-runs only the air exchange and
        /// balance update, not UpdateAll, so licensing changes are reflected there without a full
        /// refresh.
        /// </summary>
        private void CalculationModuleInfoChangedEventHandler(CalculationModuleInfoPayload payload)
        {
            UpdateAirExchangeAndVentilationBalance();
        }
        #endregion

        #region PUBLIC
        /// <summary>
        /// room must not be null, because room.Ventilation is read at once. _room is assigned
        /// before RoomChanged is raised, so handlers and the two updates that follow all see the
        /// new room.
        /// </summary>
        public void SetRoom(Room room)
        {
            _room = room;
            _bsVentilation.DataSource = room.Ventilation;
            RoomChanged?.Invoke(this, new RoomEventArgs(room));
            UpdateAirExchangeAndVentilationBalance();
            UpdateFollowTemplateDependencies();
        }

        /// <summary>
        /// The room screen sets its room when it opens, before this tab is first shown and its presenter starts
        /// listening, so the room is handed on again then (the air exchange grids had no rows or columns).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_room != null)
            {
                // Only the event is raised again; the air exchange and follow-template updates are
                // not re-run here.
                RoomChanged?.Invoke(this, new RoomEventArgs(_room));
            }
        }

        #endregion
    }
}
