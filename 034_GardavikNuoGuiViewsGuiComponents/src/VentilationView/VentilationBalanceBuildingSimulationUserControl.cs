/*
 * Shows supply and exhaust air flow rates for three periods (day, night, night ventilation), each
 * split into mechanical, natural, air-exchange and total, and marks the leading ones in bold.
 * SetDataSource writes all 24 value labels first. It then resets their fonts to normal and bolds
 * the mechanical or natural column of either the supply or the exhaust side, chosen from the
 * room's ventilation and its system type in the current variant. Last, it bolds the air-exchange
 * labels whose flow is positive. The reset has to come before both bolding steps, or labels bolded
 * by an earlier call would stay bold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;

namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    public partial class VentilationBalanceBuildingSimulationUserControl : UserControl, IVentilationBalanceBuildingSimulationView
    {
        /// <summary>
        /// Taken from an existing label after InitializeComponent has applied the resources, so it
        /// matches the designed font. It is borrowed from that label and is not disposed here.
        /// </summary>
        private readonly Font _normalFont;
        /// <summary>
        /// Created in the constructor and owned by this control; Dispose in the designer part
        /// releases it.
        /// </summary>
        private readonly Font _boldFont; //Only change should be for the leading flow rates

        public VentilationBalanceBuildingSimulationUserControl()
        {
            // Must run first: before this call lblNaturalUnit is null and reading its Font would
            // throw.
            InitializeComponent();
            _normalFont = lblNaturalUnit.Font;
            _boldFont = new Font(_normalFont, FontStyle.Bold);
        }

        public bool CalculationIsInProgress
        {
            // Write-only; this toggles the red "calculating" label in the header row and changes
            // no flow values.
            set => lblVentilationBalanceCalculating.Visible = value;
        }

        /// <summary>
        /// The dictionary must hold entries for Day, Night and NightVentilation, or the indexer
        /// throws before any font is touched. The room is used only for choosing fonts, after all
        /// texts are set.
        /// </summary>
        public void SetDataSource(IDictionary<TimeOfDayType, VentilationBalanceFlows> ventilationBalanceDictionary, Room room)
        {
            VentilationBalanceFlows dayFlows = ventilationBalanceDictionary[TimeOfDayType.Day];
            // Total labels get text but never a bold font, so the reset and the bolding methods
            // leave them alone.
            lblSupplyDayMechanical.Text = AirFlowRateToString(dayFlows.SupplyFlowRateMechanical);
            lblSupplyDayNatural.Text = AirFlowRateToString(dayFlows.SupplyFlowRateNatural);
            lblSupplyDayAirExchange.Text = AirFlowRateToString(dayFlows.SupplyFlowRateExchange);
            lblSupplyDayTotal.Text = AirFlowRateToString(dayFlows.SupplyFlowRateTotal);
            lblReturnDayMechanical.Text = AirFlowRateToString(dayFlows.ExhaustFlowRateMechanical);
            lblReturnDayNatural.Text = AirFlowRateToString(dayFlows.ExhaustFlowRateNatural);
            lblReturnDayAirExchange.Text = AirFlowRateToString(dayFlows.ExhaustFlowRateExchange);
            lblReturnDayTotal.Text = AirFlowRateToString(dayFlows.ExhaustFlowRateTotal);

            VentilationBalanceFlows nightFlows = ventilationBalanceDictionary[TimeOfDayType.Night];
            lblSupplyNightMechanical.Text = AirFlowRateToString(nightFlows.SupplyFlowRateMechanical);
            lblSupplyNightNatural.Text = AirFlowRateToString(nightFlows.SupplyFlowRateNatural);
            lblSupplyNightAirExchange.Text = AirFlowRateToString(nightFlows.SupplyFlowRateExchange);
            lblSupplyNightTotal.Text = AirFlowRateToString(nightFlows.SupplyFlowRateTotal);
            lblReturnNightMechanical.Text = AirFlowRateToString(nightFlows.ExhaustFlowRateMechanical);
            lblReturnNightNatural.Text = AirFlowRateToString(nightFlows.ExhaustFlowRateNatural);
            lblReturnNightAirExchange.Text = AirFlowRateToString(nightFlows.ExhaustFlowRateExchange);
            lblReturnNightTotal.Text = AirFlowRateToString(nightFlows.ExhaustFlowRateTotal);

            VentilationBalanceFlows nightVentilationFlows = ventilationBalanceDictionary[TimeOfDayType.NightVentilation];
            lblSupplyNightVentilationMechanical.Text = AirFlowRateToString(nightVentilationFlows.SupplyFlowRateMechanical);
            lblSupplyNightVentilationNatural.Text = AirFlowRateToString(nightVentilationFlows.SupplyFlowRateNatural);
            lblSupplyNightVentilationAirExchange.Text = AirFlowRateToString(nightVentilationFlows.SupplyFlowRateExchange);
            lblSupplyNightVentilationTotal.Text = AirFlowRateToString(nightVentilationFlows.SupplyFlowRateTotal);
            lblReturnNightVentilationMechanical.Text = AirFlowRateToString(nightVentilationFlows.ExhaustFlowRateMechanical);
            lblReturnNightVentilationNatural.Text = AirFlowRateToString(nightVentilationFlows.ExhaustFlowRateNatural);
            lblReturnNightVentilationAirExchange.Text = AirFlowRateToString(nightVentilationFlows.ExhaustFlowRateExchange);
            lblReturnNightVentilationTotal.Text = AirFlowRateToString(nightVentilationFlows.ExhaustFlowRateTotal);


            // Clears bold from a previous call; the later steps only add bold and never remove it
            // from a column they skip.
            ResetControlFont();

            // Resolved again on each call, so the current variant is the one in effect when the
            // data arrives.
            Variant currentVariant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            // Only one side gets the leading bold from the system type. A room that specifies
            // supply flow bolds supply labels, and any other room bolds exhaust labels.
            if (room.GetActualVentilation(currentVariant).Ventilation.SpecifiesSupplyFlow)
            {
                SetLeadingSupplyFlowRatesFont(room.GetActualEmission(currentVariant).VentilationSystemType);
            }
            else
            {
                SetLeadingExhaustFlowRatesFont(room.GetActualEmission(currentVariant).VentilationSystemType);
            }

            // Runs after the leading step and covers the air-exchange labels on both sides,
            // whichever side led.
            SetAirExchangeFlowRatesFont(ventilationBalanceDictionary);
        }

        /// <summary>
        /// Resets 18 labels: mechanical, natural and air-exchange for each period and direction.
        /// </summary>
        private void ResetControlFont()
        {
            //All the control need to be reset to the normal font. Since in the worst case
            //we can expect all control to be bold at least once we need to reset all of them everytime
            
            lblSupplyDayMechanical.Font = _normalFont;
            lblSupplyDayNatural.Font = _normalFont;
            lblSupplyDayAirExchange.Font = _normalFont;

            lblReturnDayMechanical.Font = _normalFont;
            lblReturnDayNatural.Font = _normalFont;
            lblReturnDayAirExchange.Font = _normalFont;

            lblSupplyNightMechanical.Font = _normalFont;
            lblSupplyNightNatural.Font = _normalFont;
            lblSupplyNightAirExchange.Font = _normalFont;

            lblReturnNightMechanical.Font = _normalFont;
            lblReturnNightNatural.Font = _normalFont;
            lblReturnNightAirExchange.Font = _normalFont;

            lblSupplyNightVentilationMechanical.Font = _normalFont;
            lblSupplyNightVentilationNatural.Font = _normalFont;
            lblSupplyNightVentilationAirExchange.Font = _normalFont;

            lblReturnNightVentilationMechanical.Font = _normalFont;
            lblReturnNightVentilationNatural.Font = _normalFont;
            lblReturnNightVentilationAirExchange.Font = _normalFont;
        }

        /// <summary>
        /// A and C lead with natural supply, B and D with mechanical
        /// supply. X is treated like mechanical. Any other value throws, so a new
        /// VentilationSystemType needs a case here and in the exhaust method.
        /// </summary>
        private void SetLeadingSupplyFlowRatesFont(VentilationSystemType ventilationSystemType)
        {
            // Example: for a supply-specified room with type C, the three natural supply labels
            // become bold and the mechanical ones stay normal.
            switch (ventilationSystemType)
            {
                case VentilationSystemType.A:
                case VentilationSystemType.C:
                    lblSupplyDayNatural.Font = _boldFont;
                    lblSupplyNightNatural.Font = _boldFont;
                    lblSupplyNightVentilationNatural.Font = _boldFont;
                    break;

                case VentilationSystemType.B:
                case VentilationSystemType.D:
                    lblSupplyDayMechanical.Font = _boldFont;
                    lblSupplyNightMechanical.Font = _boldFont;
                    lblSupplyNightVentilationMechanical.Font = _boldFont;
                    break;

                case VentilationSystemType.X:
                    lblSupplyDayMechanical.Font = _boldFont;
                    lblSupplyNightMechanical.Font = _boldFont;
                    lblSupplyNightVentilationMechanical.Font = _boldFont;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// For exhaust the pairing is different: A and B lead with natural exhaust,
        /// C and D with mechanical. X is again mechanical.
        /// </summary>
        private void SetLeadingExhaustFlowRatesFont(VentilationSystemType ventilationSystemType)
        {
            // Example: for an exhaust-specified room with type B, the three natural exhaust labels
            // become bold. Under the supply method, B would have bolded mechanical supply.
            switch (ventilationSystemType)
            {
                case VentilationSystemType.A:
                case VentilationSystemType.B:
                    lblReturnDayNatural.Font = _boldFont;
                    lblReturnNightNatural.Font = _boldFont;
                    lblReturnNightVentilationNatural.Font = _boldFont;
                    break;

                case VentilationSystemType.C:
                case VentilationSystemType.D:
                    lblReturnDayMechanical.Font = _boldFont;
                    lblReturnNightMechanical.Font = _boldFont;
                    lblReturnNightVentilationMechanical.Font = _boldFont;
                    break;
                    
                case VentilationSystemType.X:
                    lblReturnDayMechanical.Font = _boldFont;
                    lblReturnNightMechanical.Font = _boldFont;
                    lblReturnNightVentilationMechanical.Font = _boldFont;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void SetAirExchangeFlowRatesFont(IDictionary<TimeOfDayType, VentilationBalanceFlows> ventilationBalanceDictionary)
        {
            // Only strictly positive values bold the label, so zero or a negative exchange flow
            // stays in the normal font. Each label is set either way, so this line alone decides
            // its font.
            lblReturnDayAirExchange.Font = ventilationBalanceDictionary[TimeOfDayType.Day].ExhaustFlowRateExchange > 0 ? _boldFont : _normalFont;
            lblSupplyDayAirExchange.Font = ventilationBalanceDictionary[TimeOfDayType.Day].SupplyFlowRateExchange > 0 ? _boldFont : _normalFont;

            lblReturnNightAirExchange.Font = ventilationBalanceDictionary[TimeOfDayType.Night].ExhaustFlowRateExchange > 0 ? _boldFont : _normalFont;
            lblSupplyNightAirExchange.Font = ventilationBalanceDictionary[TimeOfDayType.Night].SupplyFlowRateExchange > 0 ? _boldFont : _normalFont;

            lblReturnNightVentilationAirExchange.Font = ventilationBalanceDictionary[TimeOfDayType.NightVentilation].ExhaustFlowRateExchange > 0 ? _boldFont : _normalFont;
            lblSupplyNightVentilationAirExchange.Font = ventilationBalanceDictionary[TimeOfDayType.NightVentilation].SupplyFlowRateExchange > 0 ? _boldFont : _normalFont;
        }

        private static string AirFlowRateToString(IDomainValueType<double> airFlowRate)
        {
            // Any non-zero value is shown with two decimals in the current culture, so 12.345
            // shows as "12.35" and -3.2 as "-3.20". Zero shows as "-", and so does NaN, because
            // the comparison is false.
            return Math.Abs(airFlowRate.Value) > 0 ? airFlowRate.Value.ToString("f2") : "-";
        }
    }
}
