/*
 * Abstract, serializable contract for a building part's ventilation data, naming a reference room
 * and an other room, with flow-rate queries per operation mode, a supply-direction test against a
 * room, and nullable flow rates per scenario.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.HostModules.HostVentilationModule
{
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DataBase", Justification = "This class is the abstract base class for specific data, so DataBase is not a compound word.")]
	[Serializable]
	public abstract class BuildingPartVentilationDataBase
	{
		/// <summary>
		/// Follows the Try pattern; an override must assign flowRate on every path, even when it
		/// returns false, as C# requires for out parameters.
		/// </summary>
		public abstract Boolean TryGetSupplyFlowRate(VentilationOperationMode operationMode, out Double flowRate);

		public abstract Boolean TryGetExchangeFlowRate(VentilationOperationMode operationMode, out Double flowRate);

		/// <summary>
		/// Abstract test against a RoomBase; the answer for any given room, including null, depends
		/// entirely on the override.
		/// </summary>
		public abstract Boolean SupplyFlowsTo(RoomBase room);

		public abstract String ReferenceRoomName { get; }

		public abstract String OtherRoomName { get; }

		/// <summary>
		/// The nullable rates come in one block for heat loss and one each for day, night and
		/// conditional building simulation, each with supply, exhaust and exchange rates plus a
		/// supply and exhaust natural-for-visualization pair; Double? lets an override return null
		/// instead of a number.
		/// </summary>
		public abstract Double? SupplyFlowRateHeatLoss { get; }
		public abstract Double? ExhaustFlowRateHeatLoss { get; }
		public abstract Double? ExchangeFlowRateHeatLoss { get; }

		public abstract Double? SupplyFlowRateNaturalForFlowVisualizationHeatLoss { get; }
		public abstract Double? ExhaustFlowRateNaturalForFlowVisualizationHeatLoss { get; }

		public abstract Double? SupplyFlowRateDayBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateDayBuildingSimulation { get; }
		public abstract Double? ExchangeFlowRateDayBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNaturalForFlowVisualizationDayBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalForFlowVisualizationDayBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNightBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNightBuildingSimulation { get; }
		public abstract Double? ExchangeFlowRateNightBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNaturalForFlowVisualizationNightBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalForFlowVisualizationNightBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateConditionalBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateConditionalBuildingSimulation { get; }
		public abstract Double? ExchangeFlowRateConditionalBuildingSimulation { get; }

		public abstract Double? SupplyFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation { get; }
		public abstract Double? ExhaustFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation { get; }
	}
}
