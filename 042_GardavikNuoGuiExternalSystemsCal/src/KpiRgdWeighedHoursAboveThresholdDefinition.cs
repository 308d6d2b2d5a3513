/*
 * Describes a KPI whose value is the Value of a KpiRgdWeighedHoursAboveThreshold result. It takes
 * its caption and the Productivity theme from PublicResources, reports hours as its unit and Sum
 * as its aggregation, and sets default marks, a fixed type id and room-level coupling.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class KpiRgdWeighedHoursAboveThresholdDefinition : KpiDefinitionBase<KpiRgdWeighedHoursAboveThreshold>
    {
        public override string Caption
        {
            get { return PublicResources.RgdWeighedHoursAboveThresholdCaption; }
        }

        public override string Theme
        {
            get { return PublicResources.Productivity; }
        }

        /// <summary>
        /// Casts the untyped result to KpiRgdWeighedHoursAboveThreshold for the private overload.
        /// Any other type throws InvalidCastException, and null fails when Value is read.
        /// </summary>
        public override double GetValue(object resultData)
        {
            return GetValue((KpiRgdWeighedHoursAboveThreshold)resultData);
        }

        public override string ValueUnit
        {
            get { return PublicResources.HourUnit; }
        }

        public override KpiAggregationType AggregationType
        {
            get { return KpiAggregationType.Sum; }
        }

        /// <summary>
        /// The acceptable default here is 150 hours, not the 500 used by the other definitions
        /// shown. The excellent default is 0.
        /// </summary>
        public override double DefaultValueForKpiMarkAcceptable
        {
            get { return 150; }
        }

        public override double DefaultValueForKpiMarkExcellent
        {
            get { return 0; }
        }

        private static double GetValue(KpiRgdWeighedHoursAboveThreshold result)
        {
            return result.Value;
        }

        public override Guid TypeId { get; } = new Guid("160AA5F5-EC18-4347-B302-7D77E9B4BBB8");
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
    }
}
