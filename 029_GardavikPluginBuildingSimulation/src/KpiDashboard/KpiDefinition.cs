/*
 * Holds three dashboard KPI definitions: payback time under Financial, primary energy per m2 under
 * Environment, and energy use per m2 under Energy. Each one pairs a resource caption and unit with
 * a fixed TypeId and a project-level coupling specification. Each also sets a "0.00" display
 * format, average aggregation and two default marks. Each GetValue casts the framework's untyped
 * result object to its own result class from the KpiDashboard Results types and returns its Value.
 * The type argument of KpiDefinitionBase and the cast in GetValue must name the same class.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.KpiDashboard
{
	#region Class : KPIs Definition

	public class PaybackTimeDefinition : KpiDefinitionBase<PaybackTime>
	{
		public override string Caption
		{
			get { return KpiDashboardResource.PaybackTime; }
		}
		/// <summary>
		/// This Guid must differ from those of the other definitions. Every instance returns the
		/// same value, because the initializer is a constant literal.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("8EEC95A7-5D1E-45E4-B1AE-AE558CDA82B3");

		/// <summary>
		/// CouplingLevel.Project is passed to the factory, the same level every KPI definition
		/// shown here uses.
		/// </summary>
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
			get { return KpiDashboardResource.PaybackTimeUnit; }
		}

		public override KpiAggregationType AggregationType
		{
			get { return KpiAggregationType.Average; }
		}

		public override double DefaultValueForKpiMarkAcceptable
		{
			// The acceptable default (5) is above the excellent default (3), the same ordering as
			// the per-m2 KPIs.
			get { return 5.0; }
		}

		public override double DefaultValueForKpiMarkExcellent
		{
			get { return 3.0; }
		}

		/// <summary>
		/// Returns the raw double from a PaybackTime object. Passing any other type throws
		/// InvalidCastException.
		/// </summary>
		public override double GetValue(object resultData)
		{
			return ((PaybackTime)resultData).Value;
		}
    }
    /// <summary>
    /// Follows the same pattern as PaybackTimeDefinition, but its theme is Environment and its
    /// result type is PrimaryEnergyPerM2.
    /// </summary>
    public class PrimaryEnergyPerM2Definition : KpiDefinitionBase<PrimaryEnergyPerM2>
    {
		public override string Caption
		{
			get { return KpiDashboardResource.PrimaryEnergyNeedPerM2; }
		}
		public override Guid TypeId { get; } = new Guid("FA7459EA-348C-425C-AC58-4A6DDC8E7363");

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

		public override string FormatString
		{
			get { return "0.00"; }

		}

		public override string Theme
		{
			get { return KpiDashboardResource.Environment; }
		}

		public override string ValueUnit
		{
			get { return KpiDashboardResource.PrimaryEnergyNeedPerM2Unit; }
		}

		public override KpiAggregationType AggregationType
		{
			get { return KpiAggregationType.Average; }
		}

		public override double DefaultValueForKpiMarkAcceptable
		{
			// The acceptable default of 1332 is exactly twice the excellent default of 666.
			get { return 1332.0; }
		}

		public override double DefaultValueForKpiMarkExcellent
		{
			get { return 666.0; }
		}

		/// <summary>
		/// A null resultData passes the cast and then throws NullReferenceException when .Value is
		/// read.
		/// </summary>
		public override double GetValue(object resultData)
		{
			return ((PrimaryEnergyPerM2)resultData).Value;
		}
    }
    #region Class : EnergyUsePerM2Definition

    /// <summary>
    ///     KPIs definition for BuildingSimulation module, about energy use per sq.m.
    /// </summary>
    public class EnergyUsePerM2Definition : KpiDefinitionBase<EnergyUsePerM2>
    {
        public override string Caption
        {
            get { return KpiDashboardResource.EnergyUsePerM2; }
        }
        public override Guid TypeId { get; } = new Guid("7B121BE7-DBAF-453B-B675-31DA6534AAEB");
        /// <summary>
        /// Built once per instance at construction, like the other definitions' specifications.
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
            get { return KpiDashboardResource.EnergyUsePerM2Unit; }
        }

        public override KpiAggregationType AggregationType
        {
            get { return KpiAggregationType.Average; }
        }

        public override double DefaultValueForKpiMarkAcceptable
        {
            // The acceptable default of 212 is twice the excellent default of 106.
            get { return 212.0; }
        }

        public override double DefaultValueForKpiMarkExcellent
        {
            get { return 106.0; }
        }

        /// <summary>
        /// The cast must match the EnergyUsePerM2 type argument given to KpiDefinitionBase.
        /// </summary>
        public override double GetValue(object resultData)
        {
            return ((EnergyUsePerM2)resultData).Value;
        }
    }

    #endregion
    #endregion
}
