/*
 * Defines a room-level KPI, measured in hours, whose weighed hours below threshold are summed when
 * aggregated.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class KpiRgdWeighedHoursBelowThresholdDefinition : KpiDefinitionBase<KpiRgdWeighedHoursBelowThreshold>
    {
        public override Guid TypeId { get; } = new Guid("35D9E2F6-1B10-4BAB-B5EF-808B9D655D70");

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override string Caption => Properties.PublicResources.RgdWeighedHoursBelowThresholdCaption;

        public override string Theme => Properties.PublicResources.Productivity;

        /// <summary>
        /// The object is cast to the KPI result type, so any other type throws
        /// InvalidCastException, and null passes the cast but fails when Value is read.
        /// </summary>
        public override double GetValue(object resultData) => GetValue((KpiRgdWeighedHoursBelowThreshold) resultData);
        public override string ValueUnit { get { return Properties.PublicResources.HourUnit; } }
        public override KpiAggregationType AggregationType => KpiAggregationType.Sum;

        /// <summary>
        /// Excellent (0) lies below acceptable (150), so a smaller sum of hours earns the better
        /// mark.
        /// </summary>
        public override double DefaultValueForKpiMarkAcceptable { get { return 150; } }
        public override double DefaultValueForKpiMarkExcellent { get { return 0; } }

        private static double GetValue(KpiRgdWeighedHoursBelowThreshold result)
        {
            return result.Value;
        }
    }
}
