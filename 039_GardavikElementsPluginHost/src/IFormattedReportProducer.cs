/*
 * Contract for storing a formatted report for a report definition, calculation progress and
 * calculation process.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public interface IFormattedReportProducer
    {
        void StoreReport(FormattedReportDefinitionBase reportDefinition, CalculationProgress calculationProgress, CalculationProcessBase calculationProcess);
    }
}
