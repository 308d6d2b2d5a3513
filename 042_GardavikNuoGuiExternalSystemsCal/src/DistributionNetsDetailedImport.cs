/*
 * Reads a binary building-simulation results file of hourly water temperatures for each
 * distribution net, then attaches them to the model's distribution-net result groups. Reading is
 * done in full before any group is touched. All records are gathered into `_results`, grouped by
 * net number and then by hour. A second pass resolves each net number through `UniqueNumbers`. It
 * finds or creates the generation group that owns that net and hands the net's gathered results to
 * its distribution-net group. Read failures are turned into `DiagnosticException`s that name the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class DistributionNetsDetailedImport
    {
        private readonly HostBase _host;
        private readonly ModuleBase _module;
        private readonly string _resultsFilePath;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Keyed by the engine's net number; each value holds that net's hourly records keyed by
        /// the end-of-hour time built in `AddHourlyResults`.
        /// </summary>
        private readonly Dictionary<int, DetailedDistributionNetResults> _results;

        public DistributionNetsDetailedImport(ModuleBase module, string resultsFilePath, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _host = _module.Host;
            _resultsFilePath = resultsFilePath;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
            _results = new Dictionary<int, DetailedDistributionNetResults>();
        }

        public void Import()
        {
            ImportAllHourlyData();
        }

        private void ImportAllHourlyData()
        {
            // Groups are created only for net numbers that actually appear in the file, so all
            // records must be read before coupling starts.
            ReadAllHourlyData();
            CoupleHourlyDataToNets();
        }

        private void CoupleHourlyDataToNets()
        {
            var distributionNetGroupDefinition = _module.GetOrCreateGroupDefinition<DistributionNetGroupDefinition>();
            var generationGroupDefinition = _module.GetOrCreateGroupDefinition<GenerationGroupDefinition>();
            foreach (var resultForDistributionNet in _results)
            {
                // The net is resolved from the engine's number; the net's generation decides which
                // generation group becomes the parent of its result group.
                var distributionNet = DistributionNetGroupDefinition.GetDistributionNet(resultForDistributionNet.Key, _uniqueNumbers);
                var generation = distributionNet.Data.Generation;
                var generationGroup = generationGroupDefinition.GetOrCreateGenerationGroup(_module, generation);
                var generationGroupObjectId = generationGroup.ObjectId;
                // The distribution-net group is looked up or created under the generation group's
                // object id, so the generation group has to exist first.
                var distributionNetGroup = distributionNetGroupDefinition.GetOrCreateDistributionNetGroup(_module, distributionNet, generationGroupObjectId);
                distributionNetGroup.SetResultData(resultForDistributionNet.Value, _calculationProcess);
            }
        }

        private void ReadAllHourlyData()
        {
            // Holds the time of the last record read in full; it stays null until the first record
            // completes, which decides which catch clause below applies.
            DateTime? time = null;
            try
            {
                using (var reader = new BinaryReader(File.Open(_resultsFilePath, FileMode.Open, FileAccess.Read), Encoding.ASCII))
                {
                    // Records are read one after another until no character can be peeked, i.e. at
                    // end of stream.
                    while (reader.PeekChar() != -1)
                    {
                        time = AddHourlyResults(reader);
                    }
                }
            }
            catch (ElementsException)
            {
                // Exceptions already of the `ElementsException` kind pass through unchanged
                // instead of being wrapped by the general handler below.
                throw;
            }
            catch (EndOfStreamException exception) when (time != null)
            {
                // The stream ended partway through a record after at least one complete record, so
                // the error reports the last complete time together with the file name. A
                // truncation inside the very first record has a null time and falls to the general
                // handler.
                var info = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.BuildingSimulationResultFileIncomplete, new object[] { time, info.Name }, info, exception);
            }
            catch (Exception exception)
            {
                // Any other failure, such as a missing file or an invalid date in a record, is
                // reported as a general read error for the file.
                var info = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.ErrorReadingBuildingSimulationResultFile, new[] { info.Name }, info, exception);
            }
        }

        private DateTime AddHourlyResults(BinaryReader reader)
        {
            // Each record is five 32-bit integers (net, day, month, year, hour) followed by nine
            // 32-bit floats, which makes 56 bytes.
            var netNumber = reader.ReadInt32();
            var day = reader.ReadInt32();
            var month = reader.ReadInt32();
            var year = reader.ReadInt32();
            var hour = reader.ReadInt32() - 1; // NOTE: engine starts at 1
            // Example: engine hour 1 on 5 March becomes hour 0 and then 01:00. Engine hour 24
            // becomes 23:00 plus one hour, which is 00:00 on 6 March.
            var time = new DateTime(year, month, day, hour, 0, 0).AddHours(1); // NOTE: engine considers hourly data to be available at the end of hour, not at the start.
            var detail = GetHourlyResults(netNumber, time);
            // Only the first three floats are kept, in the order supply curve, supply and return
            // temperature.
            detail.SupplyWaterTemperatureCurve = (WaterTemperature)reader.ReadSingle();
            detail.SupplyWaterTemperature = (WaterTemperature)reader.ReadSingle();
            detail.ReturnWaterTemperature = (WaterTemperature)reader.ReadSingle();
            // The remaining six floats are read and discarded so the reader lands on the next
            // record.
            SkipSingles(reader, 6);
            return time;
        }

        private static void SkipSingles(BinaryReader reader, int number)
        {
            while (number-- > 0)
            {
                reader.ReadSingle();
            }
        }

        private HourlyDistributionNetResults GetHourlyResults(int netNumber, DateTime time)
        {
            // The first record for a net creates its container.
            if (!_results.TryGetValue(netNumber, out var hourlyResults))
            {
                hourlyResults = new DetailedDistributionNetResults();
                _results.Add(netNumber, hourlyResults);
            }
            // A second record with the same net and time returns the existing entry, so its
            // temperatures overwrite the earlier ones.
            if (!hourlyResults.HourlyResults.TryGetValue(time, out var hourlyData))
            {
                hourlyData = new HourlyDistributionNetResults();
                hourlyResults.HourlyResults.Add(time, hourlyData);
            }
            return hourlyData;
        }
    }
}
