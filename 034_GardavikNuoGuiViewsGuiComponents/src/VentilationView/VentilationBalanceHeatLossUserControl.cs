/*
 * Shows a room's ventilation balance as a grid of supply and return air flow rates, with rows for
 * mechanical, natural, air exchange and total, and marks the leading flows in bold. The caller
 * passes the flows and the room to SetDataSource. It writes every rate as text and returns six
 * labels to the normal font. It then chooses which of them to make bold from the room's
 * ventilation and emission settings in the current variant. The bold font is built from a unit
 * label's font when the control is created, and it is disposed with the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    public class VentilationBalanceHeatLossUserControl : UserControl, IVentilationBalanceHeatLossView
    {
        /// <summary>
        /// This control creates and owns _boldFont and disposes it in Dispose. _normalFont is taken
        /// from a label, so the label owns it.
        /// </summary>
        private readonly Font _boldFont;
        private readonly Font _normalFont;

        private IContainer components;
        private TableLayoutPanelExtended tblVentilationBalance;
        private UltraLabel lblVentilationBalanceCalculating;
        private TableLayoutPanelExtended tblVentilationBalanceFlowRates;
        private UltraLabel lblMechanical;
        private UltraLabel lblSupplyDay;
        private UltraLabel lblSupplyDayMechanical;
        private UltraLabel lblMechanicalUnit;
        private UltraLabel lblNatural;
        private UltraLabel lblAirExchange;
        private UltraLabel lblTotal;
        private UltraLabel lblNaturalUnit;
        private UltraLabel lblAirExchangeUnit;
        private UltraLabel lblTotalUnit;
        private UltraLabel lblSupplyDayNatural;
        private UltraLabel lblSupplyDayAirExchange;
        private UltraLabel lblSupplyDayTotal;
        private UltraLabel lblReturnDay;
        private UltraLabel lblReturnDayMechanical;
        private UltraLabel lblReturnDayNatural;
        private UltraLabel lblReturnDayAirExchange;
        private UltraLabel lblReturnDayTotal;
        private UltraLabel lblVentilationBalance;

        public VentilationBalanceHeatLossUserControl ()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the label does not exist before
            // that call. The bold font keeps this font's family and size.
            _normalFont = lblNaturalUnit.Font;
            _boldFont   = new Font (_normalFont, FontStyle.Bold);
        }

        /// <summary>
        /// The property only has a setter and only shows or hides the calculating notice.
        /// </summary>
        public bool CalculationIsInProgress { set { lblVentilationBalanceCalculating.Visible = value; } }

        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                // Only the bold font is disposed here, because the normal font still belongs to
                // its label.
                _boldFont.Dispose();
                components?.Dispose();
            }
            
            base.Dispose (disposing);
        }

        public void SetDataSource (VentilationBalanceFlows ventilationBalanceFlows, Room room)
        {
            lblSupplyDayMechanical.Text = AirFlowRateToString (ventilationBalanceFlows.SupplyFlowRateMechanical);
            lblSupplyDayNatural.Text    = AirFlowRateToString (ventilationBalanceFlows.SupplyFlowRateNatural);
            lblSupplyDayAirExchange.Text = AirFlowRateToString (ventilationBalanceFlows.SupplyFlowRateExchange);
            lblSupplyDayTotal.Text      = AirFlowRateToString (ventilationBalanceFlows.SupplyFlowRateTotal);

            lblReturnDayMechanical.Text = AirFlowRateToString (ventilationBalanceFlows.ExhaustFlowRateMechanical);
            lblReturnDayNatural.Text    = AirFlowRateToString (ventilationBalanceFlows.ExhaustFlowRateNatural);
            lblReturnDayAirExchange.Text = AirFlowRateToString (ventilationBalanceFlows.ExhaustFlowRateExchange);
            lblReturnDayTotal.Text      = AirFlowRateToString (ventilationBalanceFlows.ExhaustFlowRateTotal);

            // The variant comes from the project manager in the service locator, so a current
            // project version with a current variant must exist when this runs.
            Variant variant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            // Only one leading label is made bold per call, so this reset must run first. Without
            // it, a label made bold by an earlier call would stay bold. The total labels are
            // neither reset nor made bold.
            ResetControlFont();
            // If the ventilation specifies the supply flow, one supply label is made bold;
            // otherwise one return label is.
            if (room.GetActualVentilation (variant).Ventilation.SpecifiesSupplyFlow)
            {
                SetLeadingSupplyFlowRatesFont (room.GetActualEmission (variant).VentilationSystemType);
            }
            else
            {
                SetLeadingExhaustFlowRatesFont (room.GetActualEmission (variant).VentilationSystemType);
            }

            // The exchange labels are decided last and apart from the leading side, so this call
            // can overwrite the reset for them.
            SetAirExchangeFlowRatesFont (ventilationBalanceFlows);
        }

        private void ResetControlFont()
        {
            lblSupplyDayMechanical.Font = _normalFont;
            lblSupplyDayNatural.Font    = _normalFont;
            lblSupplyDayAirExchange.Font = _normalFont;
            lblReturnDayMechanical.Font = _normalFont;
            lblReturnDayNatural.Font    = _normalFont;
            lblReturnDayAirExchange.Font = _normalFont;
        }

        private void SetLeadingSupplyFlowRatesFont (VentilationSystemType ventilationSystemType)
        {
            switch (ventilationSystemType)
            {
                // Natural supply leads for A and C. Mechanical supply leads for B, D and X.
                case VentilationSystemType.A:
                case VentilationSystemType.C:
                    lblSupplyDayNatural.Font = _boldFont;
                    break;
                case VentilationSystemType.B:
                case VentilationSystemType.D:
                    lblSupplyDayMechanical.Font = _boldFont;
                    break;
                case VentilationSystemType.X:
                    lblSupplyDayMechanical.Font = _boldFont;
                    break;
                // An unknown system type throws after the texts and the reset are done. The labels
                // then show the new values but have no bold highlight.
                default: throw new ArgumentOutOfRangeException();
            }
        }

        private void SetLeadingExhaustFlowRatesFont (VentilationSystemType ventilationSystemType)
        {
            switch (ventilationSystemType)
            {
                // Natural exhaust leads for A and B. Mechanical exhaust leads for C, D and X.
                case VentilationSystemType.A:
                case VentilationSystemType.B:
                    lblReturnDayNatural.Font = _boldFont;
                    break;
                case VentilationSystemType.C:
                case VentilationSystemType.D:
                    lblReturnDayMechanical.Font = _boldFont;
                    break;
                case VentilationSystemType.X:
                    lblReturnDayMechanical.Font = _boldFont;
                    break;
                // The cases mirror the supply switch: types B and C swap sides, while D and X lead
                // mechanically on both.
                default: throw new ArgumentOutOfRangeException();
            }
        }

        private void SetAirExchangeFlowRatesFont (VentilationBalanceFlows ventilationBalanceFlows)
        {
            // Only a strictly positive rate is bold. A rate of zero or a negative rate stays in
            // the normal font.
            lblReturnDayAirExchange.Font = ventilationBalanceFlows.ExhaustFlowRateExchange > 0 ? _boldFont : _normalFont; 
            lblSupplyDayAirExchange.Font = ventilationBalanceFlows.SupplyFlowRateExchange > 0 ? _boldFont : _normalFont;  
        }

        private static string AirFlowRateToString (IDomainValueType<double> airFlowRate)
        {
            // Any non-zero value, negative ones included, gets two decimals, so 3.5 becomes
            // "3.50". Exactly zero shows "-", and so does NaN, because its comparison is false.
            if (Math.Abs (airFlowRate.Value) > 0)
            {
                return airFlowRate.Value.ToString ("f2");
            }

            return "-";
        }

        /// <summary>
        /// Builds an outer table holding the title, the calculating notice and an inner table. In
        /// the inner table, rows 1 to 4 are mechanical, natural, air exchange and total, and
        /// columns 1 to 3 are supply, return and unit. Texts, sizes and placement come from the
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager (typeof (VentilationBalanceHeatLossUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            tblVentilationBalance            = new TableLayoutPanelExtended();
            lblVentilationBalanceCalculating = new UltraLabel();
            tblVentilationBalanceFlowRates   = new TableLayoutPanelExtended();
            lblMechanical                    = new UltraLabel();
            lblSupplyDay                     = new UltraLabel();
            lblSupplyDayMechanical           = new UltraLabel();
            lblMechanicalUnit                = new UltraLabel();
            lblNatural                       = new UltraLabel();
            lblAirExchange                   = new UltraLabel();
            lblTotal                         = new UltraLabel();
            lblNaturalUnit                   = new UltraLabel();
            lblAirExchangeUnit               = new UltraLabel();
            lblTotalUnit                     = new UltraLabel();
            lblSupplyDayNatural              = new UltraLabel();
            lblSupplyDayAirExchange          = new UltraLabel();
            lblSupplyDayTotal                = new UltraLabel();
            lblReturnDay                     = new UltraLabel();
            lblReturnDayMechanical           = new UltraLabel();
            lblReturnDayNatural              = new UltraLabel();
            lblReturnDayAirExchange          = new UltraLabel();
            lblReturnDayTotal                = new UltraLabel();
            lblVentilationBalance            = new UltraLabel();
            tblVentilationBalance.SuspendLayout();
            tblVentilationBalanceFlowRates.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources (tblVentilationBalance, "tblVentilationBalance");
            tblVentilationBalance.BackColor = Color.Transparent;
            tblVentilationBalance.Controls.Add (lblVentilationBalanceCalculating, 1, 0);
            tblVentilationBalance.Controls.Add (tblVentilationBalanceFlowRates, 0, 1);
            tblVentilationBalance.Controls.Add (lblVentilationBalance, 0, 0);
            tblVentilationBalance.Name = "tblVentilationBalance";

            resources.ApplyResources (lblVentilationBalanceCalculating, "lblVentilationBalanceCalculating");
            appearance1.ForeColor = Color.Red;
            resources.ApplyResources (appearance1, "appearance1");
            lblVentilationBalanceCalculating.Appearance = appearance1;
            lblVentilationBalanceCalculating.Name = "lblVentilationBalanceCalculating";

            resources.ApplyResources (tblVentilationBalanceFlowRates, "tblVentilationBalanceFlowRates");
            tblVentilationBalanceFlowRates.BackColor = Color.Transparent;
            tblVentilationBalance.SetColumnSpan (tblVentilationBalanceFlowRates, 2);
            tblVentilationBalanceFlowRates.Controls.Add (lblMechanical, 0, 1);
            tblVentilationBalanceFlowRates.Controls.Add (lblSupplyDay, 1, 0);
            tblVentilationBalanceFlowRates.Controls.Add (lblSupplyDayMechanical, 1, 1);
            tblVentilationBalanceFlowRates.Controls.Add (lblMechanicalUnit, 3, 1);
            tblVentilationBalanceFlowRates.Controls.Add (lblNatural, 0, 2);
            tblVentilationBalanceFlowRates.Controls.Add (lblAirExchange, 0, 3);
            tblVentilationBalanceFlowRates.Controls.Add (lblTotal, 0, 4);
            tblVentilationBalanceFlowRates.Controls.Add (lblNaturalUnit, 3, 2);
            tblVentilationBalanceFlowRates.Controls.Add (lblAirExchangeUnit, 3, 3);
            tblVentilationBalanceFlowRates.Controls.Add (lblTotalUnit, 3, 4);
            tblVentilationBalanceFlowRates.Controls.Add (lblSupplyDayNatural, 1, 2);
            tblVentilationBalanceFlowRates.Controls.Add (lblSupplyDayAirExchange, 1, 3);
            tblVentilationBalanceFlowRates.Controls.Add (lblSupplyDayTotal, 1, 4);
            tblVentilationBalanceFlowRates.Controls.Add (lblReturnDay, 2, 0);
            tblVentilationBalanceFlowRates.Controls.Add (lblReturnDayMechanical, 2, 1);
            tblVentilationBalanceFlowRates.Controls.Add (lblReturnDayNatural, 2, 2);
            tblVentilationBalanceFlowRates.Controls.Add (lblReturnDayAirExchange, 2, 3);
            tblVentilationBalanceFlowRates.Controls.Add (lblReturnDayTotal, 2, 4);
            tblVentilationBalanceFlowRates.Name = "tblVentilationBalanceFlowRates";

            resources.ApplyResources (lblMechanical, "lblMechanical");
            lblMechanical.Name = "lblMechanical";

            resources.ApplyResources (lblSupplyDay, "lblSupplyDay");
            lblSupplyDay.Name = "lblSupplyDay";

            resources.ApplyResources (lblSupplyDayMechanical, "lblSupplyDayMechanical");
            lblSupplyDayMechanical.Name = "lblSupplyDayMechanical";

            resources.ApplyResources (lblMechanicalUnit, "lblMechanicalUnit");
            lblMechanicalUnit.Name = "lblMechanicalUnit";

            resources.ApplyResources (lblNatural, "lblNatural");
            lblNatural.Name = "lblNatural";

            resources.ApplyResources (lblAirExchange, "lblAirExchange");
            lblAirExchange.Name = "lblAirExchange";

            resources.ApplyResources (lblTotal, "lblTotal");
            lblTotal.Name = "lblTotal";

            resources.ApplyResources (lblNaturalUnit, "lblNaturalUnit");
            lblNaturalUnit.Name = "lblNaturalUnit";

            resources.ApplyResources (lblAirExchangeUnit, "lblAirExchangeUnit");
            lblAirExchangeUnit.Name = "lblAirExchangeUnit";

            resources.ApplyResources (lblTotalUnit, "lblTotalUnit");
            lblTotalUnit.Name = "lblTotalUnit";

            resources.ApplyResources (lblSupplyDayNatural, "lblSupplyDayNatural");
            lblSupplyDayNatural.Name = "lblSupplyDayNatural";

            resources.ApplyResources (lblSupplyDayAirExchange, "lblSupplyDayAirExchange");
            lblSupplyDayAirExchange.Name = "lblSupplyDayAirExchange";

            resources.ApplyResources (lblSupplyDayTotal, "lblSupplyDayTotal");
            lblSupplyDayTotal.Name = "lblSupplyDayTotal";

            resources.ApplyResources (lblReturnDay, "lblReturnDay");
            lblReturnDay.Name = "lblReturnDay";

            resources.ApplyResources (lblReturnDayMechanical, "lblReturnDayMechanical");
            lblReturnDayMechanical.Name = "lblReturnDayMechanical";

            resources.ApplyResources (lblReturnDayNatural, "lblReturnDayNatural");
            lblReturnDayNatural.Name = "lblReturnDayNatural";

            resources.ApplyResources (lblReturnDayAirExchange, "lblReturnDayAirExchange");
            lblReturnDayAirExchange.Name = "lblReturnDayAirExchange";

            resources.ApplyResources (lblReturnDayTotal, "lblReturnDayTotal");
            lblReturnDayTotal.Name = "lblReturnDayTotal";

            resources.ApplyResources (lblVentilationBalance, "lblVentilationBalance");
            lblVentilationBalance.Name = "lblVentilationBalance";

            resources.ApplyResources (this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add (tblVentilationBalance);
            Name = "VentilationBalanceHeatLossUserControl";
            tblVentilationBalance.ResumeLayout (false);
            tblVentilationBalance.PerformLayout();
            tblVentilationBalanceFlowRates.ResumeLayout (false);
            tblVentilationBalanceFlowRates.PerformLayout();
            ResumeLayout (false);
            PerformLayout();
        }
    }
}
