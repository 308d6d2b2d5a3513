/*
 * Describes the gas-per-square-metre KPI under the Energy theme. It uses the same averaging,
 * two-decimal format and project-level coupling as the other per-m2 definitions. GetValue unwraps
 * a GasPerM2 result. The defaults are 12 for acceptable and 6 for excellent.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.KpiDashboard
{
	#region Class : KPIs Definition

	public class GasPerM2Definition : KpiDefinitionBase<GasPerM2>
	{
		public override string Caption
		{
			get { return KpiDashboardResource.GasPerM2; }
		}
		public override Guid TypeId { get; } = new Guid("0D2079D8-8143-4B95-BB64-A4E4843A225A");

		/// <summary>
		/// The specification is built once per instance, when the property initializer runs at
		/// construction.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

		public override string FormatString
		{
			get { return "0.00"; }
		}

		public override string Theme
		{
			get { return KpiDashboardResource.Energy; }
		}

		public override string ValueUnit
		{
			get { return KpiDashboardResource.GasPerM2Unit; }
		}

		public override KpiAggregationType AggregationType
		{
			get { return KpiAggregationType.Average; }
		}

		public override double DefaultValueForKpiMarkAcceptable
		{
			get { return 12.0; }
		}

		public override double DefaultValueForKpiMarkExcellent
		{
			get { return 6.0; }
		}

		/// <summary>
		/// A wrong type throws InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		public override double GetValue(object resultData)
		{
			return ((GasPerM2)resultData).Value;
		}
	}

	#endregion
}
