/*
 * Reads a results CSV file and attaches its text to a new CentralTotalsResults object held on the
 * host project for one calculation process. The result object is registered first and its Csv is
 * set afterwards, so when the file is absent an entry still exists with Csv left null.
 */
using System.IO;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using static Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.XNodeExtensions;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class CentralTotalsImport
    {
        private readonly HostBase _host;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly string _resultsFilePath;

        public CentralTotalsImport(
            HostBase host,
            CalculationProcessBase calculationProcess,
            string resultsFilePath)
        {
            _host = host;
            _calculationProcess = calculationProcess;
            _resultsFilePath = resultsFilePath;
        }

        public void Import()
        {
            var results = new CentralTotalsResults();
            // The result is registered before the file is read, and Csv is then assigned to this
            // same object.
            _host.Project.SetResultData(
                results,
                _calculationProcess);

            // A missing file gives null rather than an exception; errors raised while reading an
            // existing file are not caught here.
            var csv = File.Exists(_resultsFilePath)
                ? File.ReadAllText(_resultsFilePath)
                : null;

            results.Csv = csv;
        }
    }
}
