/*
 * Builds the ventilation panel's controls and data bindings. Combo boxes are filled with localized
 * enum values, and in building-simulation input mode two air-exchange grids and two
 * ventilation-balance sub-controls are created and docked into their panels. A tree of child
 * binding sources is rooted at _bsVentilation, with each node stepping one property deeper, so a
 * control bound to a leaf follows whatever item its ancestors point at. Every created control and
 * binding source is added to _disposableControls. The SetDecimals overloads adapt a numeric
 * editor's mask and range to a chosen unit, and the subscribe and unsubscribe pair registers and
 * removes the same two event-aggregator handlers.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    using System;
    using System.Collections.Generic;

    using Infragistics.Win.UltraWinEditors;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.Operations;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Views.GuiComponents.Forms;
    using Gardavik.NuoGui.Views.Library;

    public partial class VentilationUserControl : BindingUserControl, IVentilationView
    {

        /// <summary>
        /// Each call gives one combo box the localized values of one enum through
        /// ControlsHelper.BindLocalizedEnum, so the list a user sees is exactly that enum's
        /// members.
        /// </summary>
        private void FillComboBoxes()
        {
            // Infiltration
            ControlsHelper.BindLocalizedEnum(cmbInfiltrationTypeHeatLoss, typeof(InfiltrationTypeHeatLoss));
            ControlsHelper.BindLocalizedEnum(cmbFacadeDistributionType, typeof(RoomFacadeDistributionType));
            ControlsHelper.BindLocalizedEnum(cmbInfiltrationTypeCoolingNeed, typeof(InfiltrationTypeCoolingNeed));
            ControlsHelper.BindLocalizedEnum(cmbInfiltrationTypeBuildingSimulation, typeof(InfiltrationTypeBuildingSimulation));
            ControlsHelper.BindLocalizedEnum(cmbInfiltrationTypeEpg, typeof(InfiltrationTypeEpg));
            ControlsHelper.BindLocalizedEnum(cmbSupplySource, typeof(VentilationSupplySource));

            // These three combos share the FlowRateUnit list, the same enum whose members the
            // FlowRateUnit overload of SetDecimals maps to editor masks.
            ControlsHelper.BindLocalizedEnum(cmbInfiltrationFlowRateUnitCoolingNeed, typeof(FlowRateUnit));
            ControlsHelper.BindLocalizedEnum(cmbInfiltrationFlowRateUnitHeatLoss, typeof(FlowRateUnit));
            ControlsHelper.BindLocalizedEnum(cmbWindSpeedUnitInfiltration, typeof(FlowRateUnit));

            // Ventilation
            ControlsHelper.BindLocalizedEnum(cmbVentilationTypeBuildingSimulation, typeof(VentilationAmountTypeBuildingSimulation));
            ControlsHelper.BindLocalizedEnum(cmbVentilationUnitBuildingSimulation, typeof(FlowRateUnit));
            ControlsHelper.BindLocalizedEnum(cmbWindSpeedUnitOpenWindows, typeof(FlowRateUnit));

            ControlsHelper.BindLocalizedEnum(cmbVentilationTypeHeatLoss, typeof(VentilationAmountTypeHeatLoss));
            ControlsHelper.BindLocalizedEnum(cmbVentilationUnitHeatLoss, typeof(FlowRateUnit));

            ControlsHelper.BindLocalizedEnum(cmbCirculationRate, typeof(CirculationRate));
            ControlsHelper.BindLocalizedEnum(cmbCirculationRateMethod2017, typeof(CirculationRateMethod2017));
            ControlsHelper.BindLocalizedEnum(cmbPurgeVentilationProvision, typeof(PurgeVentilationProvision));

            // cmbUnit lists PersonDensityUnit, the enum handled by the PersonDensityUnit overload
            // of SetDecimals.
            ControlsHelper.BindLocalizedEnum(cmbUnit, typeof(PersonDensityUnit));

            ControlsHelper.BindLocalizedEnum(cmbType, typeof(CombustionUnitType));

            // cmbLocalHeatRecoverySystemXUnit lists LocalHeatRecoverySystemXUnit, matching the
            // third SetDecimals overload.
            ControlsHelper.BindLocalizedEnum(cmbLocalHeatRecoverySystemXUnit, typeof(LocalHeatRecoverySystemXUnit));

            ControlsHelper.BindLocalizedEnum(cmbFlowRateUnit, typeof(FlowRateUnit));
        }

        /// <summary>
        /// This method assigns both grid fields only in BuildingSimulation mode and leaves them
        /// untouched in every other mode, so code that uses these fields must allow for that case.
        /// </summary>
        private void CreateAirExchangeBuildingPartsGridLists()
        {
            if (ComponentInputModeType == ComponentInputModeType.BuildingSimulation)
            {
                // The constructor gets true for the building-simulation panel's grid and false for
                // the heat-loss panel's grid.
                _grdAirExchangeBuildingPartsBuildingSimulation = new AirExchangeBuildingPartsGridListUserControl(true);
                // The grid is registered in _disposableControls before it joins the panel, and
                // DockStyle.Fill makes it take the panel's whole ClientArea.
                _disposableControls.Add(_grdAirExchangeBuildingPartsBuildingSimulation);
                pnlAirExchangeBuildingPartsBuildingSimulation.ClientArea.Controls.Add(_grdAirExchangeBuildingPartsBuildingSimulation);
                _grdAirExchangeBuildingPartsBuildingSimulation.Dock = System.Windows.Forms.DockStyle.Fill;

                _grdAirExchangeBuildingPartsHeatLoss = new AirExchangeBuildingPartsGridListUserControl(false);
                _disposableControls.Add(_grdAirExchangeBuildingPartsHeatLoss);
                pnlAirExchangeBuildingPartsHeatLoss.ClientArea.Controls.Add(_grdAirExchangeBuildingPartsHeatLoss);
                _grdAirExchangeBuildingPartsHeatLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// This follows the same mode check and registration pattern as the grid lists, so outside
        /// BuildingSimulation mode neither balance field is assigned here.
        /// </summary>
        private void CreateVentilationBalanceUserControls()
        {
            if (ComponentInputModeType == ComponentInputModeType.BuildingSimulation)
            {
                _ventilationBalanceBuildingSimulation = new VentilationBalanceBuildingSimulationUserControl();
                _disposableControls.Add(_ventilationBalanceBuildingSimulation);
                pnlVentilationBalanceBuildingSimulation.ClientArea.Controls.Add(_ventilationBalanceBuildingSimulation);
                _ventilationBalanceBuildingSimulation.Dock = System.Windows.Forms.DockStyle.Fill;

                _ventilationBalanceHeatLoss = new VentilationBalanceHeatLossUserControl();
                _disposableControls.Add(_ventilationBalanceHeatLoss);
                pnlVentilationBalanceHeatLoss.ClientArea.Controls.Add(_ventilationBalanceHeatLoss);
                _ventilationBalanceHeatLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// Each ChildBindingSource takes a parent source and a property name. For example,
        /// FlowRates is reached through the path ActualData or Data, then Ventilation, then
        /// FlowRatesBuildingSimulation, then FlowRates. A parent must be created before any child
        /// that names it, because a child constructed earlier would receive a null parent field.
        /// </summary>
        private void CreateBindingSources()
        {
            // In BuildingSimulation mode and for the room's own aspect (BuildingDesignerTemplate)
            // the panel binds to ActualData; in every other mode it binds to Data. All child
            // sources follow this choice.
            _bsVentilationData = new ChildBindingSource(_bsVentilation, ComponentInputModeType == ComponentInputModeType.BuildingSimulation || ComponentInputModeType == ComponentInputModeType.BuildingDesignerTemplate ? "ActualData" : "Data");
            _disposableControls.Add(_bsVentilationData);

            // The infiltration branch holds four flow-rate variants. The heat-loss, cooling-need
            // and building-simulation variants each get a further FlowRate child, while the Epg
            // variant has none here.
            _bsInfiltration = new ChildBindingSource(_bsVentilationData, "Infiltration");
            _disposableControls.Add(_bsInfiltration);

            _bsInfiltrationHeatLoss = new ChildBindingSource(_bsInfiltration, "FlowRateHeatLoss");
            _disposableControls.Add(_bsInfiltrationHeatLoss);

            _bsInfiltrationHeatLossFlowRate = new ChildBindingSource(_bsInfiltrationHeatLoss, "FlowRate");
            _disposableControls.Add(_bsInfiltrationHeatLossFlowRate);

            _bsInfiltrationCoolingNeed = new ChildBindingSource(_bsInfiltration, "FlowRateCoolingNeed");
            _disposableControls.Add(_bsInfiltrationCoolingNeed);

            _bsInfiltrationCoolingNeedFlowRate = new ChildBindingSource(_bsInfiltrationCoolingNeed, "FlowRate");
            _disposableControls.Add(_bsInfiltrationCoolingNeedFlowRate);

            _bsInfiltrationBuildingSimulation = new ChildBindingSource(_bsInfiltration, "FlowRateBuildingSimulation");
            _disposableControls.Add(_bsInfiltrationBuildingSimulation);

            _bsInfiltrationBuildingSimulationFlowRate = new ChildBindingSource(_bsInfiltrationBuildingSimulation, "FlowRate");
            _disposableControls.Add(_bsInfiltrationBuildingSimulationFlowRate);

            _bsInfiltrationEpg = new ChildBindingSource(_bsInfiltration, "FlowRateEpg");
            _disposableControls.Add(_bsInfiltrationEpg);

            // The ventilation branch mirrors the infiltration branch under the "Ventilation"
            // property.
            _bsVentilationProperties = new ChildBindingSource(_bsVentilationData, "Ventilation");
            _disposableControls.Add(_bsVentilationProperties);

            _bsVentilationHeatLoss = new ChildBindingSource(_bsVentilationProperties, "FlowRatesHeatLoss");
            _disposableControls.Add(_bsVentilationHeatLoss);

            _bsVentilationHeatLossFlowRate = new ChildBindingSource(_bsVentilationHeatLoss, "FlowRate");
            _disposableControls.Add(_bsVentilationHeatLossFlowRate);

            _bsVentilationBuildingSimulation = new ChildBindingSource(_bsVentilationProperties, "FlowRatesBuildingSimulation");
            _disposableControls.Add(_bsVentilationBuildingSimulation);

            // FlowRates and FlowRateOpenWindows are siblings under FlowRatesBuildingSimulation, so
            // each can be bound separately.
            _bsVentilationBuildingSimulationFlowRates = new ChildBindingSource(_bsVentilationBuildingSimulation, "FlowRates");
            _disposableControls.Add(_bsVentilationBuildingSimulationFlowRates);

            _bsVentilationBuildingSimulationFlowRateOpenWindows = new ChildBindingSource(_bsVentilationBuildingSimulation, "FlowRateOpenWindows");
            _disposableControls.Add(_bsVentilationBuildingSimulationFlowRateOpenWindows);

            _bsVentilationEpg = new ChildBindingSource(_bsVentilationProperties, "FlowRatesEpg");
            _disposableControls.Add(_bsVentilationEpg);

            _bsVentilationEpgFlowRate = new ChildBindingSource(_bsVentilationEpg, "FlowRate");
            _disposableControls.Add(_bsVentilationEpgFlowRate);

            // PersonDensity hangs directly off _bsVentilationData, not under the "Ventilation"
            // property.
            _bsPersonDensity = new ChildBindingSource(_bsVentilationData, "PersonDensity");
            _disposableControls.Add(_bsPersonDensity);

            // OpenCombustionUnit and LocalHeatRecoverySystemX both sit under the ventilation
            // properties source.
            _bsVentilationOpenCombustionUnit = new ChildBindingSource(_bsVentilationProperties, "OpenCombustionUnit");
            _disposableControls.Add(_bsVentilationOpenCombustionUnit);

            _bsVentilationLocalHeatRecoverySystemX = new ChildBindingSource(_bsVentilationProperties, "LocalHeatRecoverySystemX");
            _disposableControls.Add(_bsVentilationLocalHeatRecoverySystemX);
        }

        /// <summary>
        /// Any variant change triggers a full UpdateAll, and the VariantChange argument is not
        /// inspected.
        /// </summary>
        private void CurrentVariantChangedEventHandler(VariantChange obj)
        {
            UpdateAll();
        }

        /// <summary>
        /// Persons and Meter2PerPerson share the range 0 to 9999.9, while PersonsPerMeter2 allows 0
        /// to 9.999. For example, 0.125 persons per square metre is accepted and 12.5 exceeds
        /// MaxValue. Any other enum value throws ArgumentOutOfRangeException, so a new
        /// PersonDensityUnit member needs its own case here.
        /// </summary>
        private static bool SetDecimals(UltraNumericEditor une, PersonDensityUnit unit)
        {
            var oldMaskInput = une.MaskInput;
            // Decimal representation on display and legal values for input.
            switch (unit)
            {
                case PersonDensityUnit.Meter2PerPerson:
                case PersonDensityUnit.Persons:
                    une.MaskInput = MaskInput4P1D;
                    une.MaxValue = 9999.9;
                    une.MinValue = 0.0;
                    break;
                case PersonDensityUnit.PersonsPerMeter2:
                    une.MaskInput = MaskInput1P3D;
                    une.MaxValue = 9.999;
                    une.MinValue = 0.0;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit));
            }

            // True when the mask changed, so the caller re-reads the value under the new mask.
            return une.MaskInput != oldMaskInput;
        }

        /// <summary>
        /// This overload never assigns MinValue, so the editor keeps whatever minimum it already
        /// had. Only MaskInput and MaxValue follow the unit.
        /// </summary>
        private static bool SetDecimals(UltraNumericEditor une, FlowRateUnit unit)
        {
            var oldMaskInput = une.MaskInput;
            // Decimal representation on display and legal values for input.
            switch (unit)
            {
                // PerHour caps input at 999.99. For example, 12.5 is accepted and 1200 is
                // rejected.
                case FlowRateUnit.PerHour:
                    une.MaskInput = MaskInput3P2D;
                    une.MaxValue = 999.99;
                    break;
                // Absolute flows get five integer digits and three decimals, up to 99999.999.
                case FlowRateUnit.DeciMeter3PerSec:
                case FlowRateUnit.Meter3PerSec:
                case FlowRateUnit.Meter3PerHour:
                case FlowRateUnit.Meter3PerHourPerPerson:
                    une.MaskInput = MaskInput5P3D;
                    une.MaxValue = 99999.999;
                    break;

                // Flows per person or per area are small values that need six decimals, e.g.
                // 0.000125, with at most two integer digits.
                case FlowRateUnit.Meter3PerSecPerPerson:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                case FlowRateUnit.Meter3PerSecPerMeter2Floor:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                case FlowRateUnit.Meter3PerSecPerMeter2Facade:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                case FlowRateUnit.Meter3PerSecPerMeter2Envelope:
                    une.MaskInput = MaskInput2P6D;
                    une.MaxValue = 99.999999;
                    break;

                // An unlisted FlowRateUnit member throws ArgumentOutOfRangeException, so extending
                // the enum without adding a case here breaks every caller that passes the new
                // value.
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit));
            }

            // The method compares against the mask read before the switch, so selecting a unit
            // with the same mask, such as Meter3PerSec after DeciMeter3PerSec, returns false.
            return une.MaskInput != oldMaskInput;
        }

        /// <summary>
        /// Both units set MinValue to 0.0, so negative fractions and areas are rejected.
        /// </summary>
        private static bool SetDecimals(UltraNumericEditor une, LocalHeatRecoverySystemXUnit unit)
        {
            var oldMaskInput = une.MaskInput;
            // Decimal representation on display and legal values for input.
            switch (unit)
            {
                // A fraction lies between 0.00 and 1.00, so 0.85 is valid and 1.2 is rejected.
                case LocalHeatRecoverySystemXUnit.Fraction:
                    une.MaskInput = MaskInput1P2D;
                    une.MaxValue = 1.00;
                    une.MinValue = 0.0;
                    break;
                // An area allows six integer digits and two decimals, up to 999999.99.
                case LocalHeatRecoverySystemXUnit.Meter2:
                    une.MaskInput = MaskInput6P2D;
                    une.MaxValue = 999999.99;
                    une.MinValue = 0.0;
                    break;

                // Any other LocalHeatRecoverySystemXUnit value throws ArgumentOutOfRangeException,
                // as in the other overloads.
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit));
            }

            return une.MaskInput != oldMaskInput;
        }

        /// <summary>
        /// Both handlers are passed as method groups. CurrentVariantChangedEventHandler answers
        /// every variant change with UpdateAll.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
            _eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Subscribe(CalculationModuleInfoChangedEventHandler);
        }

        /// <summary>
        /// The same method groups are passed as in SubscribeToExternalEvents, so the aggregator can
        /// match and remove the two subscriptions that method made.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
            _eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Unsubscribe(CalculationModuleInfoChangedEventHandler);
        }

        /// <summary>
        /// The click is forwarded to DefaultUnitRequested with the original sender and arguments.
        /// The null-conditional invoke makes the click do nothing when no listener is attached.
        /// </summary>
        private void UltraButtonSetToDefaultFlowRateUnitOnClick(object sender, EventArgs e)
        {
            DefaultUnitRequested?.Invoke(sender, e);
        }
    }
}
