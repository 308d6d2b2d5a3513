/*
 * A dialog for editing the flow rates of an AirExchange object. SetBinding stores the object and
 * copies its values into the numeric editors, and OK copies them back through DataToModel.
 * ModuleType controls both which editors are visible and which flow-rate set is read and written.
 * Set ModuleType before calling SetBinding, because DataToControls switches on it. Changing the
 * unit in the combo resets the input mask and range of every editor.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView
{
    public partial class BuildingPartAirExchangeForm : Form
    {
        private CalculationModuleType _moduleType;
        /// <summary>
        /// The shown methods read only DataSource and cast it straight to AirExchange, so any other
        /// type fails with an invalid cast.
        /// </summary>
        private readonly BindingSource _bindingSource = new BindingSource();

        public BuildingPartAirExchangeForm()
        {
            InitializeComponent();
            cmbUnit.BindLocalizedEnum(typeof(FlowRateUnit));
        }

        public CalculationModuleType ModuleType
        {
            get { return _moduleType; }
            // Only the layout is redone here; the values already in the editors are not reloaded
            // for the new module.
            set
            {
                _moduleType = value;
                ChangeLayout(_moduleType);
            }
        }

        public bool IsPriorityRoom { get; set; }

        /// <summary>
        /// Sign applied to the net supply rates in both directions. For example, a stored 12.5
        /// appears as -12.5 in a non-priority room, and entering -12.5 stores 12.5 again. The
        /// exchange flow rate is never multiplied by it.
        /// </summary>
        private int Factor
        {
            get { return IsPriorityRoom ? 1 : -1; }
        }

        /// <summary>
        /// The dataSource must be an AirExchange, and ModuleType must already be set, or the wrong
        /// flow-rate set is loaded.
        /// </summary>
        public void SetBinding(object dataSource, string dataMember)
        {
            _bindingSource.DataSource = dataSource;
            _bindingSource.DataMember = dataMember;

            DataToControls();
        }

        /// <summary>
        /// HeatLoss keeps only uneDay, the unit combo, the net supply label and the buttons
        /// visible; lblDay is hidden even though its editor stays. Any other module value throws.
        /// </summary>
        private void ChangeLayout(CalculationModuleType moduleType)
        {
            switch (moduleType)
            {
                case CalculationModuleType.HeatLoss:
                    lblDay.Visible = false;
                    lblNight.Visible = false;
                    uneNight.Visible = false;
                    lblNightVentilation.Visible = false;
                    uneNightVentilation.Visible = false;
                    lblExchangeFlowRate.Visible = false;
                    uneAirExchange.Visible = false;
                    break;
                case CalculationModuleType.BuildingSimulation:
                    lblDay.Visible = true;
                    lblNight.Visible = true;
                    uneNight.Visible = true;
                    lblNightVentilation.Visible = true;
                    uneNightVentilation.Visible = true;
                    lblExchangeFlowRate.Visible = true;
                    uneAirExchange.Visible = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("moduleType");
            }
        }

        #region Model data

        /// <summary>
        /// Reads FlowRatesHeatLoss or FlowRatesBuildingSimulation to match ModuleType. Net supply
        /// values are multiplied by Factor before display.
        /// </summary>
        private void DataToControls()
        {
            switch (ModuleType)
            {
                case CalculationModuleType.HeatLoss:
                    ExchangeFlowRates exchangeFlowRates = ((AirExchange)_bindingSource.DataSource).FlowRatesHeatLoss;
                    uneDay.Value = Factor * exchangeFlowRates.NetSupplyFlowRate;

                    cmbUnit.Value = exchangeFlowRates.Unit;
                    break;
                case CalculationModuleType.BuildingSimulation:
                    ExchangeFlowRatesExtended exchangeFlowRatesExtended = ((AirExchange)_bindingSource.DataSource).FlowRatesBuildingSimulation;
                    uneDay.Value = Factor * exchangeFlowRatesExtended.NetSupplyFlowRateDay;
                    uneNight.Value = Factor * exchangeFlowRatesExtended.NetSupplyFlowRateNight;
                    uneNightVentilation.Value = Factor * exchangeFlowRatesExtended.NetSupplyFlowRateNightVentilation;
                    uneAirExchange.Value = exchangeFlowRatesExtended.ExchangeFlowRate;

                    cmbUnit.Value = exchangeFlowRatesExtended.Unit;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ModuleType");
            }
        }

        private void DataToModel()
        {
            // The cast needs a selected FlowRateUnit in the combo; an empty combo makes it fail.
            FlowRateUnit unit = (FlowRateUnit)cmbUnit.Value;

            switch (ModuleType)
            {
                case CalculationModuleType.HeatLoss:
                    ExchangeFlowRates exchangeFlowRates = ((AirExchange)_bindingSource.DataSource).FlowRatesHeatLoss;
                    // Factor is applied again on the way back, which undoes the sign flip made at
                    // display time.
                    exchangeFlowRates.NetSupplyFlowRate = Factor * (Double)uneDay.Value;
                    exchangeFlowRates.Unit = unit;
                    break;
                case CalculationModuleType.BuildingSimulation:
                    ExchangeFlowRatesExtended exchangeFlowRatesExtended = ((AirExchange)_bindingSource.DataSource).FlowRatesBuildingSimulation;
                    exchangeFlowRatesExtended.NetSupplyFlowRateDay = Factor * (Double)uneDay.Value;
                    exchangeFlowRatesExtended.NetSupplyFlowRateNight = Factor * (Double)uneNight.Value;
                    exchangeFlowRatesExtended.NetSupplyFlowRateNightVentilation = Factor * (Double)uneNightVentilation.Value;
                    exchangeFlowRatesExtended.ExchangeFlowRate = (Double)uneAirExchange.Value;
                    exchangeFlowRatesExtended.Unit = unit;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ModuleType");
            }
        }

        #endregion
        /// <summary>
        /// Sets the mask and range of an editor for the given unit. MinValue starts at 0 and is
        /// mirrored to minus MaxValue when negatives are allowed. For example,
        /// LitersPerSecondSquareMeter with negativeNumber true gives mask "-nnn.nn" and range
        /// -999.99 to 999.99.
        /// </summary>
        private static void SetDecimals(Infragistics.Win.UltraWinEditors.UltraNumericEditor une, FlowRateUnit unit, bool negativeNumber)
        {
            une.MinValue = 0d;
            switch (unit)
            {
                case FlowRateUnit.LitersPerSecondSquareMeter:
                    une.MaskInput = "nnn.nn";
                    une.MaxValue = 999.99;
                    break;
                case FlowRateUnit.CubicFeetPerMinuteSquareFeet:
                case FlowRateUnit.CubicFeetPerSecondSquareFeet:
                case FlowRateUnit.CubicFeetPerMinutePerson:
                case FlowRateUnit.CubicFeetPerSecondPerson:
                    une.MaskInput = "nnnnn.n";
                    une.MaxValue = 99999.9;
                    break;
                case FlowRateUnit.AirChangesPerHour:
                case FlowRateUnit.LitersPerSecondPerson:
                case FlowRateUnit.CubicMetersPerHourPerson:
                case FlowRateUnit.CubicMetersPerSecondPerson:
                    une.MaskInput = "nn.nnnnnn";
                    une.MaxValue = 99.999999;
                    break;
                case FlowRateUnit.CubicFeetPerMinute:
                    une.MaskInput = "nnnnn.n";
                    une.MaxValue = 99999.9;
                    break;
                case FlowRateUnit.CubicFeetPerSecond:
                    une.MaskInput = "nnnnn.n";
                    une.MaxValue = 99999.9;
                    break;
                case FlowRateUnit.CubicMetersPerHour:
                    une.MaskInput = "nnnnn.n";
                    une.MaxValue = 99999.9;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("unit");
            }

            // This runs after the switch because the negative bound and the leading minus depend
            // on the MaxValue and mask the unit has just set.
            if (negativeNumber)
            {
                une.MinValue = -(Double)une.MaxValue;
                une.MaskInput = une.MaskInput.Insert(0, "-");
            }

        }
        /// <summary>
        /// The model is updated only here. Cancel and closing the window leave the AirExchange
        /// object unchanged.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            DataToModel();
            Close();
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The three net supply editors accept negative values because Factor can flip their sign.
        /// The exchange editor, which is never multiplied by Factor, stays non-negative.
        /// </summary>
        private void CmbUnitValueChanged(object sender, EventArgs e)
        {
            FlowRateUnit unit = (FlowRateUnit)cmbUnit.Value;

            SetDecimals(uneDay, unit, true);
            SetDecimals(uneNight, unit, true);
            SetDecimals(uneNightVentilation, unit, true);
            SetDecimals(uneAirExchange, unit, false);
        }
    }
}
