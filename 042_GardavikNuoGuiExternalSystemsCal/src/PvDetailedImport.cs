/*
 * Reads a binary PV results file of fixed-size hourly records into a dictionary keyed by time.
 * Import loops until PeekChar reports no more data. Each record holds day, month, year and hour as
 * 32-bit integers, followed by a single-precision energy value. Read errors are rewrapped as
 * diagnostic exceptions that name the file, with a distinct error when the file ends part-way
 * after at least one complete record.
 */
using System;
using System.IO;
using System.Text;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class PvDetailedImport
    {
        private readonly string _resultsFilePath;

        public DetailedPvResults Results { get; } = new DetailedPvResults();

        public PvDetailedImport([NotNull] string resultsFilePath)
        {
            _resultsFilePath = resultsFilePath;
        }

        public void Import()
        {
            ImportAllHourlyData();
        }

        private void ImportAllHourlyData()
        {
            DateTime? lastTime = null;
            try
            {
                // The ASCII encoding matters to PeekChar, which decodes one character to test for
                // the end of the stream.
                using (var reader = new BinaryReader(File.Open(_resultsFilePath, FileMode.Open, FileAccess.Read), Encoding.ASCII))
                {
                    while (reader.PeekChar() != -1)
                    {
                        lastTime = AddHourlyResults(reader);
                    }
                }
            }
            catch (ElementsException)
            {
                // Rethrown unchanged so that the catch-all handler below does not wrap it.
                throw;
            }
            catch (EndOfStreamException exception) when (lastTime.HasValue)
            {
                // Reached only when a record is cut short after an earlier one was read, so the
                // message can cite the last good time. A truncated first record falls through to
                // the general handler.
                var fileInfo = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.ResultFileInvalid, new object[] { lastTime, fileInfo.Name }, fileInfo, exception);
            }
            catch (Exception exception)
            {
                var fileInfo = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.ResultFileParseError, new[] { fileInfo.Name }, fileInfo, exception);
            }
        }

        private DateTime AddHourlyResults(BinaryReader reader)
        {
            int day = reader.ReadInt32();
            int month = reader.ReadInt32();
            int year = reader.ReadInt32();
            // The file's hour is treated as 1-based, and the key is the end of that hour. For
            // example, day 31, month 12, hour 24 becomes 23:00, and adding one hour gives midnight
            // on 1 January of the next year.
            int hour = reader.ReadInt32() - 1;
            var dateTime = new DateTime(year, month, day, hour, 0, 0).AddHours(1);
            var hourlyResults = GetHourlyResults(dateTime);
            hourlyResults.GeneratedEnergy = (EnergyInWattHour)reader.ReadSingle();
            return dateTime;
        }

        /// <summary>
        /// Returns any existing entry for the time, so a repeated record overwrites that hour's
        /// energy instead of failing on a duplicate key.
        /// </summary>
        private HourlyPvGeneratedEnergyResults GetHourlyResults(DateTime time)
        {
            if (Results.HourlyResults.TryGetValue(time, out var hourlyResult))
            {
                return hourlyResult;
            }

            hourlyResult = new HourlyPvGeneratedEnergyResults();
            Results.HourlyResults.Add(time, hourlyResult);
            return hourlyResult;
        }
    }
}
