using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
	/// <summary>
	/// Represents the air exchange flow rates.
	/// </summary>
	[Serializable]
	public class AirExchange : DomainObject
	{
		private readonly DomainProperty<ExchangeFlowRates> _flowRatesHeatLoss =
			new DomainProperty<ExchangeFlowRates>("FlowRatesHeatLoss", true);

		/// <summary>
		/// The building simulation uses the extended flow rates, kept apart from the heat loss set.
		/// </summary>
		private readonly DomainProperty<ExchangeFlowRatesExtended> _flowRatesBuildingSimulation =
			new DomainProperty<ExchangeFlowRatesExtended>("FlowRatesBuildingSimulation", true);

		#region Properties

		/// <summary>
		/// Gets or sets the flow rates heat loss.
		/// </summary>
		/// <value>The <see cref="ExchangeFlowRates"/> for heat loss air exchange calculations.</value>
		[CalculationModuleUsage(CalculationModuleType.Installations)]
		[ExposedDataUsage(ExposedDataType.DynamicSimulation)]
		public virtual ExchangeFlowRates FlowRatesHeatLoss
		{
			get { return _flowRatesHeatLoss.Value; }
			set { _flowRatesHeatLoss.Value = value; }
		}

		/// <summary>
		/// Gets or sets the flow rates building simulation.
		/// </summary>
		/// <value>The <see cref="ExchangeFlowRatesExtended"/> for building simulation calculations.</value>
		[CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
		[ExposedDataUsage(ExposedDataType.DynamicSimulation)]
		public virtual ExchangeFlowRatesExtended FlowRatesBuildingSimulation
		{
			get { return _flowRatesBuildingSimulation.Value; }
			set { _flowRatesBuildingSimulation.Value = value; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Swaps the inflow and outflow values of both flow rate sets.
		/// </summary>
		public virtual void ReverseFlows()
		{
			// Both flow sets are swapped together so they stay consistent; either one being null
			// throws here, and if the second call fails the first swap is not undone.
			FlowRatesHeatLoss.ReverseFlows();
			FlowRatesBuildingSimulation.ReverseFlows();
		}

		#endregion
	}
}
