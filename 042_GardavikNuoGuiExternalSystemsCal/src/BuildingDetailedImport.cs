/*
 * Reads a binary file of fixed-size hourly records for the building's central and local heating
 * and cooling supply, and fills a timestamp-keyed results object that is attached to the project
 * for the given calculation process. Import creates and registers that object, reads every record
 * into it, then calls PostProcessResults. SetPvResults merges photovoltaic generation into the
 * same hourly map, so it needs Import to have run first, because _results is null until then. Read
 * failures are rethrown as diagnostic exceptions that name the file.
 */
using System;
using System.IO;
using System.Text;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Hourly results.
    /// </summary>
    internal class BuildingDetailedImport
    {
        private readonly HostBase _host;
        private readonly string _resultsFilePath;
        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// Null until Import runs; GetHourlyResults and SetPvResults both rely on it being set.
        /// </summary>
        private DetailedCentralSystemResults _results;

        public BuildingDetailedImport(HostBase host, CalculationProcessBase calculationProcess, string resultsFilePath)
        {
            _host = host;
            _calculationProcess = calculationProcess;
            _resultsFilePath = resultsFilePath;
        }

        public void Import()
        {
            var project = _host.Project;
            _results = new DetailedCentralSystemResults();
            project.SetResultData(_results, _calculationProcess);

            ImportAllHourlyData();

            _results.PostProcessResults();
        }

        private void ImportAllHourlyData()
        {
            // Holds the timestamp of the last fully read record, so a truncated file can be
            // reported with the hour where reading stopped.
            DateTime? time = null;
            try
            {
                using (var reader = new BinaryReader(File.Open(_resultsFilePath, FileMode.Open, FileAccess.Read), Encoding.ASCII))
                {
                    // Each pass consumes exactly one whole record, so PeekChar only returns -1 at
                    // a record boundary in a well-formed file.
                    while (reader.PeekChar() != -1)
                    {
                        time = AddHourlyResults(reader);
                    }
                }
            }
            catch (ElementsException)
            {
                // Exceptions of the framework's own type pass through unchanged instead of being
                // wrapped as a generic read failure.
                throw;
            }
            catch (EndOfStreamException e) when (time.HasValue)
            {
                // Reached when the file ends mid-record after at least one complete record; if
                // even the first record is cut short, time is still null and the general handler
                // below applies.
                var fileInfo = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.NuoResultsRecordIncomplete, new object[] { time, fileInfo.Name }, fileInfo, e);
            }
            catch (Exception e)
            {
                // Any other failure, such as a missing file or a date field that DateTime rejects,
                // is wrapped as ReadingOutputFailed.
                var fileInfo = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.ReadingOutputFailed, new[] { fileInfo.Name }, fileInfo, e);
            }
        }

        /// <summary>
        /// Each record is 56 bytes: five Int32 values (day, month, year, hour, in-use flag)
        /// followed by nine Single values, four of which are skipped.
        /// </summary>
        private DateTime AddHourlyResults(BinaryReader reader)
        {
            var day = reader.ReadInt32();
            var month = reader.ReadInt32();
            var year = reader.ReadInt32();
            var hour = reader.ReadInt32() - 1;

            // Subtracting one and then adding an hour lets the file use hours 1 to 24, for example
            // day 1 hour 24 becomes the next day at 00:00. An hour of 0 gives -1, which the
            // DateTime constructor rejects.
            var time = new DateTime(year, month, day, hour, 0, 0).AddHours(1);
            var results = GetHourlyResults(time);

            results.IsDuringUse = reader.ReadInt32() == 1;
            results.OutsideAirTemperature = reader.ReadSingle();
            SkipSingles(reader, 4);

            results.HeatSupplyLocal = reader.ReadSingle();
            // Cold supply values are stored with the opposite sign, so a file value of 3.5 becomes
            // -3.5.
            results.ColdSupplyLocal = -reader.ReadSingle();

            results.HeatSupplyCentral = reader.ReadSingle();
            results.ColdSupplyCentral = -reader.ReadSingle();

            return time;
        }

        private static void SkipSingles(BinaryReader reader, int number)
        {
            while (number-- > 0)
            {
                reader.ReadSingle();
            }
        }

        /// <summary>
        /// Get-or-create lookup, so a repeated timestamp returns the same entry and the later
        /// record overwrites its fields.
        /// </summary>
        private HourlyCentralSystemResults GetHourlyResults(DateTime time)
        {
            HourlyCentralSystemResults results;
            if (!_results.HourlyResults.TryGetValue(time, out results))
            {
                results = new HourlyCentralSystemResults();
                _results.HourlyResults.Add(time, results);
            }

            return results;
        }

        public void SetPvResults(DetailedPvResults pvImportResults)
        {
            // A PV hour with no matching record in the results file still gets a new hourly entry
            // holding only the generated energy.
            foreach (var hourlyPvGeneratedEnergyResult in pvImportResults.HourlyResults)
            {
                var hourlyCentralSystemResults = GetHourlyResults(hourlyPvGeneratedEnergyResult.Key);
                hourlyCentralSystemResults.SolarEnergyGenerated = hourlyPvGeneratedEnergyResult.Value.GeneratedEnergy;
            }
        }
    }
}
