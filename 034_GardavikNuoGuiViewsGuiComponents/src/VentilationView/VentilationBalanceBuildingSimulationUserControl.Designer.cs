using System.Drawing;

namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    partial class VentilationBalanceBuildingSimulationUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _boldFont.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VentilationBalanceBuildingSimulationUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tblVentilationBalance = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblVentilationBalance = new Infragistics.Win.Misc.UltraLabel();
            this.tblVentilationBalanceFlowRates = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblMechanical = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyDay = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNight = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNight = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyDayMechanical = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightMechanical = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightMechanical = new Infragistics.Win.Misc.UltraLabel();
            this.lblMechanicalUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblNatural = new Infragistics.Win.Misc.UltraLabel();
            this.lblAirExchange = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblNaturalUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAirExchangeUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyDayNatural = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyDayAirExchange = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyDayTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightNatural = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightNatural = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightAirExchange = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightAirExchange = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnDay = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnDayMechanical = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnDayNatural = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnDayAirExchange = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnDayTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightVentilation = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightVentilation = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightVentilationMechanical = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightVentilationNatural = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightVentilationAirExchange = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupplyNightVentilationTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightVentilationTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightVentilationAirExchange = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightVentilationNatural = new Infragistics.Win.Misc.UltraLabel();
            this.lblReturnNightVentilationMechanical = new Infragistics.Win.Misc.UltraLabel();
            this.tblVentilationBalanceHeader = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblDay = new Infragistics.Win.Misc.UltraLabel();
            this.lblNight = new Infragistics.Win.Misc.UltraLabel();
            this.lblNightVentilation = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationBalanceCalculating = new Infragistics.Win.Misc.UltraLabel();
            this.tblVentilationBalance.SuspendLayout();
            this.tblVentilationBalanceFlowRates.SuspendLayout();
            this.tblVentilationBalanceHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblVentilationBalance
            // 
            resources.ApplyResources(this.tblVentilationBalance, "tblVentilationBalance");
            this.tblVentilationBalance.BackColor = System.Drawing.Color.Transparent;
            this.tblVentilationBalance.Controls.Add(this.lblVentilationBalance, 0, 0);
            this.tblVentilationBalance.Controls.Add(this.tblVentilationBalanceFlowRates, 0, 2);
            this.tblVentilationBalance.Controls.Add(this.tblVentilationBalanceHeader, 0, 1);
            this.tblVentilationBalance.Controls.Add(this.lblVentilationBalanceCalculating, 1, 0);
            this.tblVentilationBalance.Name = "tblVentilationBalance";
            // 
            // lblVentilationBalance
            // 
            resources.ApplyResources(this.lblVentilationBalance, "lblVentilationBalance");
            this.lblVentilationBalance.Name = "lblVentilationBalance";
            // 
            // tblVentilationBalanceFlowRates
            // 
            resources.ApplyResources(this.tblVentilationBalanceFlowRates, "tblVentilationBalanceFlowRates");
            this.tblVentilationBalanceFlowRates.BackColor = System.Drawing.Color.Transparent;
            this.tblVentilationBalance.SetColumnSpan(this.tblVentilationBalanceFlowRates, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblMechanical, 0, 1);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyDay, 1, 0);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNight, 3, 0);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNight, 4, 0);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyDayMechanical, 1, 1);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightMechanical, 3, 1);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightMechanical, 4, 1);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblMechanicalUnit, 7, 1);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblNatural, 0, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblAirExchange, 0, 3);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblTotal, 0, 4);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblNaturalUnit, 7, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblAirExchangeUnit, 7, 3);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblTotalUnit, 7, 4);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyDayNatural, 1, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyDayAirExchange, 1, 3);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyDayTotal, 1, 4);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightNatural, 3, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightNatural, 4, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightAirExchange, 4, 3);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightAirExchange, 3, 3);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightTotal, 3, 4);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightTotal, 4, 4);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnDay, 2, 0);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnDayMechanical, 2, 1);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnDayNatural, 2, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnDayAirExchange, 2, 3);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnDayTotal, 2, 4);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightVentilation, 5, 0);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightVentilation, 6, 0);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightVentilationMechanical, 5, 1);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightVentilationNatural, 5, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightVentilationAirExchange, 5, 3);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblSupplyNightVentilationTotal, 5, 4);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightVentilationTotal, 6, 4);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightVentilationAirExchange, 6, 3);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightVentilationNatural, 6, 2);
            this.tblVentilationBalanceFlowRates.Controls.Add(this.lblReturnNightVentilationMechanical, 6, 1);
            this.tblVentilationBalanceFlowRates.Name = "tblVentilationBalanceFlowRates";
            // 
            // lblMechanical
            // 
            resources.ApplyResources(this.lblMechanical, "lblMechanical");
            this.lblMechanical.Name = "lblMechanical";
            // 
            // lblSupplyDay
            // 
            resources.ApplyResources(this.lblSupplyDay, "lblSupplyDay");
            this.lblSupplyDay.Name = "lblSupplyDay";
            // 
            // lblSupplyNight
            // 
            resources.ApplyResources(this.lblSupplyNight, "lblSupplyNight");
            this.lblSupplyNight.Name = "lblSupplyNight";
            // 
            // lblReturnNight
            // 
            resources.ApplyResources(this.lblReturnNight, "lblReturnNight");
            this.lblReturnNight.Name = "lblReturnNight";
            // 
            // lblSupplyDayMechanical
            // 
            resources.ApplyResources(this.lblSupplyDayMechanical, "lblSupplyDayMechanical");
            this.lblSupplyDayMechanical.Name = "lblSupplyDayMechanical";
            // 
            // lblSupplyNightMechanical
            // 
            resources.ApplyResources(this.lblSupplyNightMechanical, "lblSupplyNightMechanical");
            this.lblSupplyNightMechanical.Name = "lblSupplyNightMechanical";
            // 
            // lblReturnNightMechanical
            // 
            resources.ApplyResources(this.lblReturnNightMechanical, "lblReturnNightMechanical");
            this.lblReturnNightMechanical.Name = "lblReturnNightMechanical";
            // 
            // lblMechanicalUnit
            // 
            resources.ApplyResources(this.lblMechanicalUnit, "lblMechanicalUnit");
            this.lblMechanicalUnit.Name = "lblMechanicalUnit";
            // 
            // lblNatural
            // 
            resources.ApplyResources(this.lblNatural, "lblNatural");
            this.lblNatural.Name = "lblNatural";
            // 
            // lblAirExchange
            // 
            resources.ApplyResources(this.lblAirExchange, "lblAirExchange");
            this.lblAirExchange.Name = "lblAirExchange";
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // lblNaturalUnit
            // 
            resources.ApplyResources(this.lblNaturalUnit, "lblNaturalUnit");
            this.lblNaturalUnit.Name = "lblNaturalUnit";
            // 
            // lblAirExchangeUnit
            // 
            resources.ApplyResources(this.lblAirExchangeUnit, "lblAirExchangeUnit");
            this.lblAirExchangeUnit.Name = "lblAirExchangeUnit";
            // 
            // lblTotalUnit
            // 
            resources.ApplyResources(this.lblTotalUnit, "lblTotalUnit");
            this.lblTotalUnit.Name = "lblTotalUnit";
            // 
            // lblSupplyDayNatural
            // 
            resources.ApplyResources(this.lblSupplyDayNatural, "lblSupplyDayNatural");
            this.lblSupplyDayNatural.Name = "lblSupplyDayNatural";
            // 
            // lblSupplyDayAirExchange
            // 
            resources.ApplyResources(this.lblSupplyDayAirExchange, "lblSupplyDayAirExchange");
            this.lblSupplyDayAirExchange.Name = "lblSupplyDayAirExchange";
            // 
            // lblSupplyDayTotal
            // 
            resources.ApplyResources(this.lblSupplyDayTotal, "lblSupplyDayTotal");
            this.lblSupplyDayTotal.Name = "lblSupplyDayTotal";
            // 
            // lblSupplyNightNatural
            // 
            resources.ApplyResources(this.lblSupplyNightNatural, "lblSupplyNightNatural");
            this.lblSupplyNightNatural.Name = "lblSupplyNightNatural";
            // 
            // lblReturnNightNatural
            // 
            resources.ApplyResources(this.lblReturnNightNatural, "lblReturnNightNatural");
            this.lblReturnNightNatural.Name = "lblReturnNightNatural";
            // 
            // lblReturnNightAirExchange
            // 
            resources.ApplyResources(this.lblReturnNightAirExchange, "lblReturnNightAirExchange");
            this.lblReturnNightAirExchange.Name = "lblReturnNightAirExchange";
            // 
            // lblSupplyNightAirExchange
            // 
            resources.ApplyResources(this.lblSupplyNightAirExchange, "lblSupplyNightAirExchange");
            this.lblSupplyNightAirExchange.Name = "lblSupplyNightAirExchange";
            // 
            // lblSupplyNightTotal
            // 
            resources.ApplyResources(this.lblSupplyNightTotal, "lblSupplyNightTotal");
            this.lblSupplyNightTotal.Name = "lblSupplyNightTotal";
            // 
            // lblReturnNightTotal
            // 
            resources.ApplyResources(this.lblReturnNightTotal, "lblReturnNightTotal");
            this.lblReturnNightTotal.Name = "lblReturnNightTotal";
            // 
            // lblReturnDay
            // 
            resources.ApplyResources(this.lblReturnDay, "lblReturnDay");
            this.lblReturnDay.Name = "lblReturnDay";
            // 
            // lblReturnDayMechanical
            // 
            resources.ApplyResources(this.lblReturnDayMechanical, "lblReturnDayMechanical");
            this.lblReturnDayMechanical.Name = "lblReturnDayMechanical";
            // 
            // lblReturnDayNatural
            // 
            resources.ApplyResources(this.lblReturnDayNatural, "lblReturnDayNatural");
            this.lblReturnDayNatural.Name = "lblReturnDayNatural";
            // 
            // lblReturnDayAirExchange
            // 
            resources.ApplyResources(this.lblReturnDayAirExchange, "lblReturnDayAirExchange");
            this.lblReturnDayAirExchange.Name = "lblReturnDayAirExchange";
            // 
            // lblReturnDayTotal
            // 
            resources.ApplyResources(this.lblReturnDayTotal, "lblReturnDayTotal");
            this.lblReturnDayTotal.Name = "lblReturnDayTotal";
            // 
            // lblSupplyNightVentilation
            // 
            resources.ApplyResources(this.lblSupplyNightVentilation, "lblSupplyNightVentilation");
            this.lblSupplyNightVentilation.Name = "lblSupplyNightVentilation";
            // 
            // lblReturnNightVentilation
            // 
            resources.ApplyResources(this.lblReturnNightVentilation, "lblReturnNightVentilation");
            this.lblReturnNightVentilation.Name = "lblReturnNightVentilation";
            // 
            // lblSupplyNightVentilationMechanical
            // 
            resources.ApplyResources(this.lblSupplyNightVentilationMechanical, "lblSupplyNightVentilationMechanical");
            this.lblSupplyNightVentilationMechanical.Name = "lblSupplyNightVentilationMechanical";
            // 
            // lblSupplyNightVentilationNatural
            // 
            resources.ApplyResources(this.lblSupplyNightVentilationNatural, "lblSupplyNightVentilationNatural");
            this.lblSupplyNightVentilationNatural.Name = "lblSupplyNightVentilationNatural";
            // 
            // lblSupplyNightVentilationAirExchange
            // 
            resources.ApplyResources(this.lblSupplyNightVentilationAirExchange, "lblSupplyNightVentilationAirExchange");
            this.lblSupplyNightVentilationAirExchange.Name = "lblSupplyNightVentilationAirExchange";
            // 
            // lblSupplyNightVentilationTotal
            // 
            resources.ApplyResources(this.lblSupplyNightVentilationTotal, "lblSupplyNightVentilationTotal");
            this.lblSupplyNightVentilationTotal.Name = "lblSupplyNightVentilationTotal";
            // 
            // lblReturnNightVentilationTotal
            // 
            resources.ApplyResources(this.lblReturnNightVentilationTotal, "lblReturnNightVentilationTotal");
            this.lblReturnNightVentilationTotal.Name = "lblReturnNightVentilationTotal";
            // 
            // lblReturnNightVentilationAirExchange
            // 
            resources.ApplyResources(this.lblReturnNightVentilationAirExchange, "lblReturnNightVentilationAirExchange");
            this.lblReturnNightVentilationAirExchange.Name = "lblReturnNightVentilationAirExchange";
            // 
            // lblReturnNightVentilationNatural
            // 
            resources.ApplyResources(this.lblReturnNightVentilationNatural, "lblReturnNightVentilationNatural");
            this.lblReturnNightVentilationNatural.Name = "lblReturnNightVentilationNatural";
            // 
            // lblReturnNightVentilationMechanical
            // 
            resources.ApplyResources(this.lblReturnNightVentilationMechanical, "lblReturnNightVentilationMechanical");
            this.lblReturnNightVentilationMechanical.Name = "lblReturnNightVentilationMechanical";
            // 
            // tblVentilationBalanceHeader
            // 
            resources.ApplyResources(this.tblVentilationBalanceHeader, "tblVentilationBalanceHeader");
            this.tblVentilationBalance.SetColumnSpan(this.tblVentilationBalanceHeader, 2);
            this.tblVentilationBalanceHeader.Controls.Add(this.lblDay, 1, 0);
            this.tblVentilationBalanceHeader.Controls.Add(this.lblNight, 2, 0);
            this.tblVentilationBalanceHeader.Controls.Add(this.lblNightVentilation, 3, 0);
            this.tblVentilationBalanceHeader.Name = "tblVentilationBalanceHeader";
            // 
            // lblDay
            // 
            resources.ApplyResources(this.lblDay, "lblDay");
            this.lblDay.Name = "lblDay";
            // 
            // lblNight
            // 
            resources.ApplyResources(this.lblNight, "lblNight");
            this.lblNight.Name = "lblNight";
            // 
            // lblNightVentilation
            // 
            resources.ApplyResources(this.lblNightVentilation, "lblNightVentilation");
            this.lblNightVentilation.Name = "lblNightVentilation";
            // 
            // lblVentilationBalanceCalculating
            // 
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.lblVentilationBalanceCalculating.Appearance = appearance1;
            resources.ApplyResources(this.lblVentilationBalanceCalculating, "lblVentilationBalanceCalculating");
            this.lblVentilationBalanceCalculating.Name = "lblVentilationBalanceCalculating";
            // 
            // VentilationBalanceBuildingSimulationUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblVentilationBalance);
            this.Name = "VentilationBalanceBuildingSimulationUserControl";
            this.tblVentilationBalance.ResumeLayout(false);
            this.tblVentilationBalance.PerformLayout();
            this.tblVentilationBalanceFlowRates.ResumeLayout(false);
            this.tblVentilationBalanceFlowRates.PerformLayout();
            this.tblVentilationBalanceHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblVentilationBalance;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblVentilationBalance;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblVentilationBalanceFlowRates;
        private Infragistics.Win.Misc.UltraLabel lblMechanical;
        private Infragistics.Win.Misc.UltraLabel lblSupplyDay;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNight;
        private Infragistics.Win.Misc.UltraLabel lblReturnNight;
        private Infragistics.Win.Misc.UltraLabel lblSupplyDayMechanical;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightMechanical;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightMechanical;
        private Infragistics.Win.Misc.UltraLabel lblMechanicalUnit;
        private Infragistics.Win.Misc.UltraLabel lblNatural;
        private Infragistics.Win.Misc.UltraLabel lblAirExchange;
        private Infragistics.Win.Misc.UltraLabel lblTotal;
        private Infragistics.Win.Misc.UltraLabel lblNaturalUnit;
        private Infragistics.Win.Misc.UltraLabel lblAirExchangeUnit;
        private Infragistics.Win.Misc.UltraLabel lblTotalUnit;
        private Infragistics.Win.Misc.UltraLabel lblSupplyDayNatural;
        private Infragistics.Win.Misc.UltraLabel lblSupplyDayAirExchange;
        private Infragistics.Win.Misc.UltraLabel lblSupplyDayTotal;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightNatural;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightNatural;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightAirExchange;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightAirExchange;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightTotal;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightTotal;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblVentilationBalanceHeader;
        private Infragistics.Win.Misc.UltraLabel lblDay;
        private Infragistics.Win.Misc.UltraLabel lblNight;
        private Infragistics.Win.Misc.UltraLabel lblReturnDay;
        private Infragistics.Win.Misc.UltraLabel lblReturnDayMechanical;
        private Infragistics.Win.Misc.UltraLabel lblReturnDayNatural;
        private Infragistics.Win.Misc.UltraLabel lblReturnDayAirExchange;
        private Infragistics.Win.Misc.UltraLabel lblReturnDayTotal;
        private Infragistics.Win.Misc.UltraLabel lblNightVentilation;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightVentilation;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightVentilation;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightVentilationMechanical;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightVentilationNatural;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightVentilationAirExchange;
        private Infragistics.Win.Misc.UltraLabel lblSupplyNightVentilationTotal;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightVentilationTotal;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightVentilationAirExchange;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightVentilationNatural;
        private Infragistics.Win.Misc.UltraLabel lblReturnNightVentilationMechanical;
        private Infragistics.Win.Misc.UltraLabel lblVentilationBalanceCalculating;
    }
}
