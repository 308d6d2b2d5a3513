/*
 * Defines a room-level KPI for heat loss per square meter, averaged when aggregated, whose value
 * is read from HeatLossPerAreaResults.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	public class HeatLossPerAreaResultsDefinition : KpiDefinitionBase<HeatLossPerAreaResults>
	{
		public override string Caption
		{
			get { return Resources.Caption_HeatLossPerArea; }
		}

		public override Guid TypeId { get; } = new Guid("25A5AF3A-5311-40AF-9F2C-702F5A9E755E");

		public override string Theme
		{
			get { return Resources.Installation; }
		}

		/// <summary>
		/// The untyped result is cast to HeatLossPerAreaResults, so any other object throws an
		/// invalid cast exception. The private overload then converts HeatLossPerSquareMeter to
		/// double.
		/// </summary>
		public override double GetValue(object resultData)
		{
			return GetValue((HeatLossPerAreaResults)resultData);
		}

		public override string ValueUnit
		{
			get { return Resources.HeatLossUnit; }
		}

		public override KpiAggregationType AggregationType
		{
			get { return KpiAggregationType.Average; }
		}

		/// <summary>
		/// The default marks are 300 for acceptable and 150 for excellent, so the excellent mark
		/// sits below the acceptable one.
		/// </summary>
		public override double DefaultValueForKpiMarkAcceptable
		{
			get { return 300; }
		}

		public override double DefaultValueForKpiMarkExcellent { get { return 150; } }

		private static double GetValue(HeatLossPerAreaResults result)
		{
			return (double)result.HeatLossPerSquareMeter;
		}

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
	}
}
