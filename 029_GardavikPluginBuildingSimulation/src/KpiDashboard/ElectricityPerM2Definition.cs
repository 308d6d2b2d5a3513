/*
 * Describes the electricity-per-square-metre KPI for the dashboard. Caption, unit and theme text
 * come from KpiDashboardResource, and values are shown with two decimals and averaged. GetValue
 * reads the number out of an ElectricityPerM2 result object. The excellent default mark (47) lies
 * below the acceptable one (95).
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.KpiDashboard
{
	#region Class : KPIs Definition

	public class ElectricityPerM2Definition : KpiDefinitionBase<ElectricityPerM2>
	{
		public override string Caption
		{
			get { return KpiDashboardResource.ElectricityPerM2; }
		}
		public override Guid TypeId { get; } = new Guid("F4B767D4-2D73-440E-B919-CFC999B05BC1");

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

		public override string FormatString
		{
			// With the custom numeric format "0.00", a value of 47.126 is shown as "47.13".
			get { return "0.00"; }
		}

		public override string Theme
		{
			get { return KpiDashboardResource.Energy; }
		}

		public override string ValueUnit
		{
			get { return KpiDashboardResource.ElectricityPerM2Unit; }
		}

		public override KpiAggregationType AggregationType
		{
			get { return KpiAggregationType.Average; }
		}

		public override double DefaultValueForKpiMarkAcceptable
		{
			get { return 95.0; }
		}

		public override double DefaultValueForKpiMarkExcellent
		{
			get { return 47.0; }
		}

		/// <summary>
		/// A resultData of any other type throws InvalidCastException. Null passes the cast and
		/// then throws NullReferenceException on .Value.
		/// </summary>
		public override double GetValue(object resultData)
		{
			return ((ElectricityPerM2)resultData).Value;
		}
	}

	#endregion
}
