/*
 * Abstract, serializable contract for per-room ventilation data: a flow-rate query per operation
 * mode, a supply flag, a person count, infiltration values, and nullable supply, exhaust and
 * exchange flow rates for heat loss and three building-simulation scenarios. Subclasses implement
 * every member and must be marked [Serializable] themselves.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostVentilationModule
{
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DataBase", Justification = "This class is the abstract base class for specific data, so DataBase is not a compound word.")]
	[Serializable]
	public abstract class RoomVentilationDataBase
	{
		/// <summary>
		/// Try pattern: overrides return whether a rate is available for the mode and must assign
		/// flowRate on every path, as C# requires for out parameters.
		/// </summary>
		public abstract Boolean TryGetFlowRate(VentilationOperationMode operationMode, out Double flowRate);

		public abstract Boolean SpecifiesSupply { get; }
		
		/// <summary>
		/// Typed as Double, so fractional person counts can be represented.
		/// </summary>
		public abstract Double NumberOfPersons { get; }

		/// <summary>
		/// Of the infiltration values only the heat-loss ones are nullable; the cooling-need value
		/// and the building-simulation values at wind speeds 0, 3 and 6 must always return a
		/// number.
		/// </summary>
		public abstract Double? InfiltrationQv10HeatLoss { get; }
		public abstract Double? InfiltrationRateHeatLoss { get; }
		public abstract Double InfiltrationRateCoolingNeed { get; }
		public abstract Double InfiltrationRateBuildingSimulationAtWindSpeed0 { get; }
		public abstract Double InfiltrationRateBuildingSimulationAtWindSpeed3 { get; }
		public abstract Double InfiltrationRateBuildingSimulationAtWindSpeed6 { get; }

		/// <summary>
		/// Unlike the building-part contract, room rates split into mechanical, natural and
		/// exchange supply and exhaust, plus a single exchange rate and the
		/// natural-for-visualization pair; the same set repeats for day, night and conditional
		/// building simulation.
		/// </summary>
		public abstract Double? SupplyFlowRateMechanicalHeatLoss { get; }
		public abstract Double? ExhaustFlowRateMechanicalHeatLoss { get; }
		
		public abstract Double? SupplyFlowRateNaturalHeatLoss { get; }
		public abstract Double? ExhaustFlowRateNaturalHeatLoss { get; }

		public abstract Double? SupplyFlowRateExchangeHeatLoss { get; }
		public abstract Double? ExhaustFlowRateExchangeHeatLoss { get; }
		public abstract Double? ExchangeFlowRateHeatLoss { get; }

		public abstract Double? SupplyFlowRateNaturalForFlowVisualizationHeatLoss { get; }
		public abstract Double? ExhaustFlowRateNaturalForFlowVisualizationHeatLoss { get; }

		/// <summary>
		/// The day building-simulation block mirrors the heat-loss block member for member, and the
		/// night and conditional blocks below follow the same layout.
		/// </summary>
		public abstract Double? SupplyFlowRateMechanicalDayBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateMechanicalDayBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNaturalDayBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalDayBuildingSimulation { get; }
		
		public abstract Double? SupplyFlowRateExchangeDayBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateExchangeDayBuildingSimulation { get; }
		public abstract Double? ExchangeFlowRateDayBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNaturalForFlowVisualizationDayBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalForFlowVisualizationDayBuildingSimulation { get; }
		
		public abstract Double? SupplyFlowRateMechanicalNightBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateMechanicalNightBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNaturalNightBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalNightBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateExchangeNightBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateExchangeNightBuildingSimulation { get; }
		public abstract Double? ExchangeFlowRateNightBuildingSimulation { get; }
		
		public abstract Double? SupplyFlowRateNaturalForFlowVisualizationNightBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalForFlowVisualizationNightBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateMechanicalConditionalBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateMechanicalConditionalBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNaturalConditionalBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalConditionalBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateExchangeConditionalBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateExchangeConditionalBuildingSimulation { get; }
		public abstract Double? ExchangeFlowRateConditionalBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation { get; }
	}
}
