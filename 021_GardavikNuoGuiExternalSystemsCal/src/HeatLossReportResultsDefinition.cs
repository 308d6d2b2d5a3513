/*
 * Registers HeatLossReportResults as a result type with a localized caption, a fixed type GUID and
 * a coupling specification created for project level.
 */
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class HeatLossReportResultsDefinition : ResultDefinition<HeatLossReportResults>
    {
        public override string Caption => Resources.Caption_HeatLossReports;
        /// <summary>
        /// The GUID is a constant, so every instance reports the same type id.
        /// </summary>
        public override System.Guid TypeId { get; } = new System.Guid("2BFDCDBE-0C37-4B00-B10A-257EE727DB9E");
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
    }
}
