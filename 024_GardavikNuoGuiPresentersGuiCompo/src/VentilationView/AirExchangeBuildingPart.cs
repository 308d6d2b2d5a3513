/*
 * Wraps one building part as seen from one room, giving one row of air exchange data for a grid:
 * name, area, the other side of the boundary and flow rates with their units. The part carries two
 * flow rate sets, a heat loss set and a building simulation set, and each set has its own unit.
 * Net supply flows are signed by Factor. Reading multiplies the stored value by it and writing
 * divides by it, so the room on the other side sees and edits negated values while the stored
 * value keeps the part's own orientation. SetDefaultUnit resets a set's unit only while every flow
 * in that set is zero.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Views.Library;
using BoundaryConditions = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditions;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
    public class AirExchangeBuildingPart
    {
        /// <summary>
        /// Any absolute value below this counts as zero for the unit reset checks. For example,
        /// 5e-7 counts as zero and 0.001 does not.
        /// </summary>
        private const double Tolerance = 1e-06;

        public AirExchangeBuildingPart(BuildingPart buildingPart,  Room room)
        {
            this.BuildingPart = buildingPart;
            this.Room = room;
        }

        internal BuildingPart BuildingPart { get; }

        internal Room Room { get; }

        /// <summary>
        /// The value is +1 when the part reports this room as its best room and -1 otherwise. For
        /// example, a stored 30 reads as -30 from the other room. Entering -50 there stores -50 /
        /// -1 = 50.
        /// </summary>
        private int Factor => (this.BuildingPart.IsBestRoom(this.Room) ? 1 : -1);

        private ExchangeFlowRatesExtended FlowRates => this.BuildingPart.AirExchange.FlowRatesBuildingSimulation;

        private ExchangeFlowRates FlowRatesHeatLoss => this.BuildingPart.AirExchange.FlowRatesHeatLoss;

        /// <summary>
        /// This is the localized text of the building simulation unit. The day, night, night
        /// ventilation and exchange strings all use it, while NetSupplyFlowRate uses the heat loss
        /// unit instead.
        /// </summary>
        private string Unit => ControlsHelper.ConvertLocalizedEnum(this.BuildingSimulationUnit);

        public FlowRateUnit BuildingSimulationUnit
        {
            get => this.FlowRates.Unit;
            set => this.FlowRates.Unit = value;
        }

        public FlowRateUnit HeatLossUnit
        {
            get => this.FlowRatesHeatLoss.Unit;
            set => this.FlowRatesHeatLoss.Unit = value;
        }

        public string Name => this.BuildingPart.Name;

        public double Area
        {
            get
            {
                // The current variant is resolved from the service locator on every read, so the
                // area follows whichever variant is current at that moment.
                var variant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
                return this.BuildingPart.GetArea(this.Room, AreaType.VentilationDimensions, variant, true).Value;
            }
        }

        public string OtherSide
        {
            get
            {
                var variant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
                var boundary = this.BuildingPart.DetermineBoundary(this.Room, variant);

                // Shows the adjacent room's text when there is one. Otherwise it falls back to the
                // localized boundary type, such as for an outer boundary.
                return boundary.AdjacentRoom?.ToString() ?? ControlsHelper.ConvertLocalizedEnum(boundary.Boundary.Type);
            }
        }

        /// <summary>
        /// The F format prints fixed-point numbers with the culture's default number of decimals,
        /// followed by the heat loss unit.
        /// </summary>
        public string NetSupplyFlowRate => $"{this.NetSupplyFlowRateValue:F} {ControlsHelper.ConvertLocalizedEnum(this.FlowRatesHeatLoss.Unit)}";

        public double NetSupplyFlowRateValue
        {
            get => this.FlowRatesHeatLoss.NetSupplyFlowRate * this.Factor;
            set => this.FlowRatesHeatLoss.NetSupplyFlowRate = value / this.Factor;
        }

        public string NetSupplyFlowRateDay => $"{this.NetSupplyFlowRateDayValue:F} {this.Unit}";

        public double NetSupplyFlowRateDayValue
        {
            get => this.FlowRates.NetSupplyFlowRateDay * this.Factor;
            set => this.FlowRates.NetSupplyFlowRateDay = value / this.Factor;
        }

        public string NetSupplyFlowRateNight => $"{this.NetSupplyFlowRateNightValue:F} {this.Unit}";

        public double NetSupplyFlowRateNightValue
        {
            get => this.FlowRates.NetSupplyFlowRateNight * this.Factor;
            set => this.FlowRates.NetSupplyFlowRateNight = value / this.Factor;
        }

        public string NetSupplyFlowRateNightVentilation => $"{this.NetSupplyFlowRateNightVentilationValue:F} {this.Unit}";

        public double NetSupplyFlowRateNightVentilationValue
        {
            get => this.FlowRates.NetSupplyFlowRateNightVentilation * this.Factor;
            set => this.FlowRates.NetSupplyFlowRateNightVentilation = value / this.Factor;
        }

        public string ExchangeFlowRate => $"{this.ExchangeFlowRateValue:F} {this.Unit}";

        /// <summary>
        /// Unlike the net supply flows, this value is not signed by Factor, so both rooms see and
        /// store the same number.
        /// </summary>
        public double ExchangeFlowRateValue
        {
            get => this.FlowRates.ExchangeFlowRate;
            set => this.FlowRates.ExchangeFlowRate = value;
        }

        public virtual void SetDefaultUnit()
        {
            // Both sets receive the same default unit, but each one changes only if its own zero
            // check passes.
            var defaultUnit = DefaultUnits.GetDefaultFlowRateUnit();
            this.SetDefaultHeatLossUnit(defaultUnit);
            this.SetDefaultBuildingSimulationUnit(defaultUnit);
        }

        private void SetDefaultHeatLossUnit(FlowRateUnit defaultUnit)
        {
            // The heat loss set has a single flow. Its sign from Factor does not matter here
            // because IsZero compares absolute values.
            if (IsZero(this.NetSupplyFlowRateValue))
            {
                this.HeatLossUnit = defaultUnit;
            }
        }

        private void SetDefaultBuildingSimulationUnit(FlowRateUnit defaultUnit)
        {
            // All three building simulation flows and the exchange flow share one unit, so all
            // must be zero before it can change.
            if (IsZero(this.NetSupplyFlowRateDayValue) && IsZero(this.NetSupplyFlowRateNightValue) && IsZero(this.NetSupplyFlowRateNightVentilationValue) && IsZero(this.ExchangeFlowRateValue))
            {
                this.BuildingSimulationUnit = defaultUnit;
            }
        }

        private static bool IsZero(double value)
        {
            // Uses an absolute tolerance rather than exact equality, so tiny leftovers from the
            // Factor division or from unit conversions still count as zero.
            return Math.Abs(value) < Tolerance;
        }
    }
}
