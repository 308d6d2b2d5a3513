namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView {
    using System;
    using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;
    using Gardavik.NuoGui.Views.Library;

    /// <summary>
    /// BuildingPartAirExchangeForm
    /// </summary>
    public partial class BuildingPartAirExchangeForm {

        #region Fields

        /// <summary>
        /// The mask input 5 p control for 2 decimals
        /// </summary>
        private const string MaskInput5P2D = "nnnnn.nn";

        /// <summary>
        /// The mask input 5 p control for 3 decimals
        /// </summary>
        private const string MaskInput5P3D = "nnnnn.nnn";

        /// <summary>
        /// The mask input 3 p control for 2 decimals
        /// </summary>
        private const string MaskInput3P2D = "nnn.nn";

        /// <summary>
        /// The mask input 2 p control for 6 decimals
        /// </summary>
        private const string MaskInput2P6D = "nn.nnnnnn";

        /// <summary>
        /// The air exchange building part
        /// </summary>
        private readonly AirExchangeBuildingPart _airExchangeBuildingPart;

        /// <summary>
        /// The air exchange building part for building simulation
        /// </summary>
        private readonly bool _airExchangeBuildingPartForBuildingSimulation;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingPartAirExchangeForm" /> class.
        /// </summary>
        /// <param name="airExchangeBuildingPart">The air exchange building part.</param>
        /// <param name="airExchangeBuildingPartForBuildingSimulation">air exchange Building part for building simulation.</param>
        public BuildingPartAirExchangeForm(AirExchangeBuildingPart airExchangeBuildingPart, bool airExchangeBuildingPartForBuildingSimulation) {
            InitializeComponent();
            _airExchangeBuildingPart = airExchangeBuildingPart;
            _airExchangeBuildingPartForBuildingSimulation = airExchangeBuildingPartForBuildingSimulation;
            // The unit list must be bound before DataToControls sets cmbUnit.Value, or the stored
            // unit would have no matching item to select.
            ControlsHelper.BindLocalizedEnum(cmbUnit, typeof(FlowRateUnit));
            VisualizationControls();
            DataToControls();
        }

        /// <summary>
        /// Visualizations the controls.
        /// </summary>
        private void VisualizationControls() {
            // The night, night-ventilation and exchange fields appear only for building
            // simulation; heat-loss mode shows just the day editor and the unit.
            if (_airExchangeBuildingPartForBuildingSimulation) {
                lblDay.Visible = true;
                lblNight.Visible = true;
                uneNight.Visible = true;
                lblNightVentilation.Visible = true;
                uneNightVentilation.Visible = true;
                lblExchangeFlowRate.Visible = true;
                uneAirExchange.Visible = true;
            } else {
                lblDay.Visible = false;
                lblNight.Visible = false;
                uneNight.Visible = false;
                lblNightVentilation.Visible = false;
                uneNightVentilation.Visible = false;
                lblExchangeFlowRate.Visible = false;
                uneAirExchange.Visible = false;
            }
        }

        /// <summary>
        /// Datas to controls.
        /// </summary>
        private void DataToControls() {
            if (_airExchangeBuildingPartForBuildingSimulation) {
                uneDay.Value = _airExchangeBuildingPart.NetSupplyFlowRateDayValue;
                uneNight.Value = _airExchangeBuildingPart.NetSupplyFlowRateNightValue;
                uneNightVentilation.Value = _airExchangeBuildingPart.NetSupplyFlowRateNightVentilationValue;
                uneAirExchange.Value = _airExchangeBuildingPart.ExchangeFlowRateValue;
                // Setting the unit raises CmbUnitValueChanged, which applies the unit's mask and
                // limits to the editors filled above.
                cmbUnit.Value = _airExchangeBuildingPart.BuildingSimulationUnit;
            } else {
                // In heat-loss mode the day editor holds NetSupplyFlowRateValue, not the day value
                // used for simulation.
                uneDay.Value = _airExchangeBuildingPart.NetSupplyFlowRateValue;
                // Only the day editor gets limits here, since CmbUnitValueChanged touches the
                // other editors only in building simulation mode.
                cmbUnit.Value = _airExchangeBuildingPart.HeatLossUnit;
            }
        }

        /// <summary>
        /// Data to model.
        /// </summary>
        private void DataToModel() {
            if (_airExchangeBuildingPartForBuildingSimulation) {
                // Values are written straight into the shared AirExchangeBuildingPart, so the
                // caller sees them as soon as OK is pressed.
                _airExchangeBuildingPart.NetSupplyFlowRateDayValue = (double)uneDay.Value;
                _airExchangeBuildingPart.NetSupplyFlowRateNightValue = (double)uneNight.Value;
                _airExchangeBuildingPart.NetSupplyFlowRateNightVentilationValue = (double)uneNightVentilation.Value;
                _airExchangeBuildingPart.ExchangeFlowRateValue = (double)uneAirExchange.Value;
                _airExchangeBuildingPart.BuildingSimulationUnit = (FlowRateUnit)cmbUnit.Value;
            } else {
                // Heat-loss mode writes only the net supply rate and its unit; the simulation
                // values stay as they were.
                _airExchangeBuildingPart.NetSupplyFlowRateValue = (double)uneDay.Value;
                _airExchangeBuildingPart.HeatLossUnit = (FlowRateUnit)cmbUnit.Value;
            }
        }

        /// <summary>
        /// Sets the decimals.
        /// </summary>
        /// <param name="une">The une.</param>
        /// <param name="unit">The unit.</param>
        /// <param name="negativeNumber">if set to <c>true</c> [negative number].</param>
        /// <exception cref="ArgumentOutOfRangeException">unit</exception>
        private static void SetDecimals(Infragistics.Win.UltraWinEditors.UltraNumericEditor une, FlowRateUnit unit, bool negativeNumber) {
            // MinValue is reset before every switch, so a previous negative range never carries
            // over to an editor that gets negativeNumber false.
            une.MinValue = 0d;
            switch (unit) {
                case FlowRateUnit.PerHour:
                    // Each branch assigns a fresh mask, so the "-" inserted below is never doubled
                    // when the unit changes more than once.
                    une.MaskInput = MaskInput3P2D;
                    une.MaxValue = 999.99;
                    break;
                case FlowRateUnit.DeciMeter3PerSec:
                case FlowRateUnit.Meter3PerSec:
                case FlowRateUnit.Meter3PerHour:
                case FlowRateUnit.Meter3PerHourPerPerson:
                    une.MaskInput = MaskInput5P3D;
                    une.MaxValue = 99999.999;
                    break;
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
                // Every FlowRateUnit member needs a case here; a new member without one throws as
                // soon as it is chosen in cmbUnit.
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit));
            }

            if (negativeNumber) {
                // The range mirrors the maximum around zero. For M3H this gives -999.99 to 999.99
                // with the mask "-nnn.nn".
                une.MinValue = -(double)une.MaxValue;
                une.MaskInput = une.MaskInput.Insert(0, "-");
            }
        }

        #region Events

        /// <summary>
        /// Handles the Click event of the BtnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void BtnOkClick(object sender, EventArgs e) {
            // The model changes only on OK; Cancel and the form's close box leave the building
            // part untouched.
            DataToModel();
            Close();
        }

        /// <summary>
        /// Handles the Click event of the BtnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void BtnCancelClick(object sender, EventArgs e) {
            Close();
        }


        /// <summary>
        /// Handles the ValueChanged event of the CmbUnit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CmbUnitValueChanged(object sender, EventArgs e) {
            // The cast assumes cmbUnit always holds a FlowRateUnit, which the enum binding in the
            // constructor provides.
            FlowRateUnit selectedUnit = (FlowRateUnit) cmbUnit.Value;
            // The day, night and night-ventilation rates accept negative values; the exchange flow
            // rate below stays at 0 or above.
            SetDecimals(uneDay, selectedUnit, true);
            if (_airExchangeBuildingPartForBuildingSimulation) {
                SetDecimals(uneNight, selectedUnit, true);
                SetDecimals(uneNightVentilation, selectedUnit, true);
                SetDecimals(uneAirExchange, selectedUnit, false);
            }
        }

        #endregion Events

        #endregion Methods
    }
}
