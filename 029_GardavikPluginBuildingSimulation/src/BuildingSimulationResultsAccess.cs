/*
 * Reads the CSV text of the central totals results stored on the project, without a compile-time
 * reference to their type. The result is fetched by a fixed definition Guid, and its string Csv
 * property is read by reflection. A missing result or a null CSV is reported to the user and the
 * process and yields null. An object of another type, or one without a string Csv property, throws
 * InvalidOperationException.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation
{
    internal class BuildingSimulationResultsAccess
    {
        private readonly ProjectBase _project;
        private readonly ModuleTraceSource _logger;
        private readonly CalculationProcessBase _process;

        private const string CentralTotalsResultsDefinitionId = "434A75CF-C26D-4D7A-A721-D2EB392BB7CA";
        private const string CentralTotalsResultsTypeName = "CentralTotalsResults";
        private const string CsvPropertyName = "Csv";

        public BuildingSimulationResultsAccess(ProjectBase project, ModuleTraceSource logger, CalculationProcessBase process)
        {
            _project = project;
            _logger = logger;
            _process = process;
        }

        /// <summary>
        /// The passed process is used only to look up the result data. Errors are reported through
        /// the process given to the constructor.
        /// </summary>
        public virtual string GetCsv(CalculationProcessBase calculationProcess)
        {
            var result = GetCentralTotalsResults(calculationProcess);
            if (result == null)
            {
                return null;
            }

            return GetCsv(result);
        }

        private object GetCentralTotalsResults(CalculationProcessBase calculationProcess)
        {
            // Treats a failed lookup and a found-but-null result the same way: both report an
            // error and return null.
            if (!_project.TryGetResultData(new Guid(CentralTotalsResultsDefinitionId), calculationProcess, out var result) || result == null)
            {
                result = null;
                ReportError(Resources.ErrorBuildingSimulationResultsMissing);
            }

            return result;
        }

        private string GetCsv(object result)
        {
            Type type = result.GetType();
            // Only the simple type name is compared, so a type of that name in any namespace is
            // accepted.
            if (type.Name != CentralTotalsResultsTypeName)
            {
                throw new InvalidOperationException("The results object is not of type 'CentralTotalsResults'");
            }

            PropertyInfo csvPropertyInfo = type.GetProperty(CsvPropertyName);
            if (csvPropertyInfo == null || csvPropertyInfo.PropertyType != typeof(string))
            {
                throw new InvalidOperationException("The results object does not contain property 'Csv'");
            }

            var csv = (string)csvPropertyInfo.GetValue(result, null);
            if (csv == null)
            {
                ReportError(Resources.ErrorBuildingSimulationCsvResultsMissing);
            }

            return csv;
        }

        private void ReportError(string message)
        {
            // A null logger or null process is tolerated; that step is simply skipped.
            _logger?.NotifyUser(TraceEventType.Error, message);
            _process?.ReportError();
        }
    }
}
