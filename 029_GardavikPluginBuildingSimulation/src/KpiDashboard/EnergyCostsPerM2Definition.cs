/*
 * Describes the energy-costs-per-square-metre KPI, grouped under the Financial theme. Values are
 * averaged, shown as "0.00", and coupled at project level. GetValue unwraps an EnergyCostsPerM2
 * result. The default marks are 18 for acceptable and 9 for excellent.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.KpiDashboard
{
	#region Class : KPIs Definition

	public class EnergyCostsPerM2Definition : KpiDefinitionBase<EnergyCostsPerM2>
	{
		public override string Caption
		{
			get { return KpiDashboardResource.EnergyCostsPerM2; }
		}
		/// <summary>
		/// A fixed Guid, so every instance reports the same TypeId. No other definition shown here
		/// uses this value.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("9983EB6F-6856-4883-8C73-ED148DF3212C");

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

		public override string FormatString
		{
			get { return "0.00"; }
		}

		public override string Theme
		{
			get { return KpiDashboardResource.Financial; }
		}

		public override string ValueUnit
		{
			get { return KpiDashboardResource.EnergyCostsPerM2Unit; }
		}

		public override KpiAggregationType AggregationType
		{
			get { return KpiAggregationType.Average; }
		}

		public override double DefaultValueForKpiMarkAcceptable
		{
			get { return 18.0; }
		}

		public override double DefaultValueForKpiMarkExcellent
		{
			get { return 9.0; }
		}

		/// <summary>
		/// Expects exactly an EnergyCostsPerM2. Any other object makes the cast throw, and null
		/// fails on the .Value access.
		/// </summary>
		public override double GetValue(object resultData)
		{
			return ((EnergyCostsPerM2)resultData).Value;
		}
	}

	#endregion
}
