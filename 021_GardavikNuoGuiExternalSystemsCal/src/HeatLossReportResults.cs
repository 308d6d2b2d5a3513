/*
 * A serializable heat-loss report result type with no state of its own; its serialization
 * constructor hands everything to ReportResultsBase, so all stored data belongs to the base class.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    public class HeatLossReportResults : ReportResultsBase
    {
        public HeatLossReportResults()
        {
        }

        protected HeatLossReportResults(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
