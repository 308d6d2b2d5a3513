/*
 * Carries one immutable snapshot of a ventilation air balance: the system type plus nine air flow
 * rates in m³/h, splitting supply and exhaust into natural, mechanical, exchange and total parts,
 * with a separate exchange rate.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    /// <summary>
    /// As a readonly struct it is copied by value, and default(VentilationBalanceFlows) holds the
    /// default of every member.
    /// </summary>
    public readonly struct VentilationBalanceFlows
    {
        public VentilationSystemType VentilationSystemType { get; }
        public AirFlowRateInMeter3PerHour SupplyFlowRateNatural { get; }
        public AirFlowRateInMeter3PerHour SupplyFlowRateMechanical { get; }
        public AirFlowRateInMeter3PerHour ExhaustFlowRateNatural { get; }
        public AirFlowRateInMeter3PerHour ExhaustFlowRateMechanical { get; }
        public AirFlowRateInMeter3PerHour SupplyFlowRateExchange { get; }
        public AirFlowRateInMeter3PerHour ExhaustFlowRateExchange { get; }
        public AirFlowRateInMeter3PerHour SupplyFlowRateTotal { get; }
        public AirFlowRateInMeter3PerHour ExhaustFlowRateTotal { get; }
        public AirFlowRateInMeter3PerHour ExchangeFlowRate { get; }
       
        /// <summary>
        /// Stores each argument as given, without deriving totals from their parts or checking that
        /// they agree, so callers must pass consistent values. All nine rates share one type, so
        /// arguments passed in the wrong order still compile.
        /// </summary>
        public VentilationBalanceFlows(VentilationSystemType ventilationSystemType,
            AirFlowRateInMeter3PerHour supplyFlowRateNatural,
            AirFlowRateInMeter3PerHour supplyFlowRateMechanical,
            AirFlowRateInMeter3PerHour exhaustFlowRateNatural,
            AirFlowRateInMeter3PerHour exhaustFlowRateMechanical,
            AirFlowRateInMeter3PerHour supplyFlowRateExchange,
            AirFlowRateInMeter3PerHour exhaustFlowRateExchange,
            AirFlowRateInMeter3PerHour supplyFlowRateTotal, 
            AirFlowRateInMeter3PerHour exhaustFlowRateTotal, 
            AirFlowRateInMeter3PerHour exchangeFlowRate)
        {
            VentilationSystemType = ventilationSystemType;
            SupplyFlowRateNatural = supplyFlowRateNatural;
            SupplyFlowRateMechanical = supplyFlowRateMechanical;
            ExhaustFlowRateNatural = exhaustFlowRateNatural;
            ExhaustFlowRateMechanical = exhaustFlowRateMechanical;
            SupplyFlowRateExchange = supplyFlowRateExchange;
            ExhaustFlowRateExchange = exhaustFlowRateExchange;
            SupplyFlowRateTotal = supplyFlowRateTotal;
            ExhaustFlowRateTotal = exhaustFlowRateTotal;
            ExchangeFlowRate = exchangeFlowRate;
        }  
    }
}
