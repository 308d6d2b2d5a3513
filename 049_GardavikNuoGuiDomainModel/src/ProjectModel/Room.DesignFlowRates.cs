/*
 * Carries the three flow totals, in m³/h, that GetFlowRatesByAirExchange sums over the building
 * parts and GetActualFlowRatesVentilation balances against the central flow.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    public partial class Room
    {
        /// <summary>
        /// Flow rates by buildingpart.
        /// </summary>
        private struct AirExchangeFlows
        {
            public AirFlowRateInMeter3PerHour NetSupplyFlowRate { get; }
            public AirFlowRateInMeter3PerHour NetExhaustFlowRate { get; }
            public AirFlowRateInMeter3PerHour NetExchangeFlowRate { get; }

            public AirExchangeFlows(AirFlowRateInMeter3PerHour netSupplyFlowRate,
                AirFlowRateInMeter3PerHour netExhaustFlowRate,
                AirFlowRateInMeter3PerHour netExchangeFlowRate)
            {
                // Clearing the struct first means every field is assigned before the
                // auto-properties are set. Net exhaust arrives here as a positive magnitude built
                // from negative net supply parts.
                this = default(AirExchangeFlows);
                this.NetSupplyFlowRate = netSupplyFlowRate;
                this.NetExhaustFlowRate = netExhaustFlowRate;
                this.NetExchangeFlowRate = netExchangeFlowRate;
            }
        }
    }
}
