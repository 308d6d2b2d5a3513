/*
 * Describes a KPI whose value is the Value of a KpiNumbersOfHoursOutsideNprCr1752Co2ClassA result.
 * It takes its caption and the Productivity theme from PublicResources, uses hours as its unit and
 * Sum as its aggregation, and sets default marks, a fixed type id and room-level coupling.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class KpiNumbersOfHoursOutsideNprCr1752Co2ClassADefinition : KpiDefinitionBase<KpiNumbersOfHoursOutsideNprCr1752Co2ClassA>
    {
        public override string Caption
        {
            get { return PublicResources.NumbersOfHoursOutsideNprCr1752Co2ClassACaption; }
        }

        public override string Theme
        {
            get { return PublicResources.Productivity; }
        }

        /// <summary>
        /// Casts the untyped result to KpiNumbersOfHoursOutsideNprCr1752Co2ClassA for the private
        /// overload. A result of any other type throws InvalidCastException; a null one fails when
        /// Value is read.
        /// </summary>
        public override double GetValue(object resultData)
        {
            return GetValue((KpiNumbersOfHoursOutsideNprCr1752Co2ClassA)resultData);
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
        /// The default acceptable mark is 500 hours; the excellent default is 0 hours.
        /// </summary>
        public override double DefaultValueForKpiMarkAcceptable
        {
            get { return 500; }
        }

        public override double DefaultValueForKpiMarkExcellent
        {
            get { return 0; }
        }

        private static double GetValue(KpiNumbersOfHoursOutsideNprCr1752Co2ClassA result)
        {
            return result.Value;
        }

        public override Guid TypeId { get; } = new Guid("525D180E-3306-42CB-A8E2-1D45A4A2092C");
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
    }
}
