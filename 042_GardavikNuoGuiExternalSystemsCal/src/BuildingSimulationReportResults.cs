/*
 * A serializable report-results type that adds no members to ReportResultsBase, so all stored
 * report state lives in the base class.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    public class BuildingSimulationReportResults : ReportResultsBase
    {
        public BuildingSimulationReportResults()
        {
        }

        /// <summary>
        /// The deserialization constructor passes the serialized data straight to the base class.
        /// </summary>
        protected BuildingSimulationReportResults(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
