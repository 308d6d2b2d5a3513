/*
 * Reads a binary file of hourly per-room simulation results and groups them first by room number
 * and then by timestamp. Each room's collected results are then attached to its room object for
 * the given calculation process. Import reads the whole file before coupling any results, and
 * rooms are resolved through UniqueNumbers. Each fixed-size record covers one room for one hour:
 * indoor climate, heating and cooling supply, heat gains, blinds, ventilation flows, productivity
 * loss and phase-change-material values. A truncated record is reported with the last complete
 * timestamp, and any other failure is reported as a generic read error for the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Hourly results.
    /// </summary>
    internal class RoomsDetailedImport
    {
        private readonly string _resultsFilePath;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Keyed by room number; each value holds that room's own timestamp-keyed hourly map.
        /// </summary>
        private readonly Dictionary<int, DetailedRoomResults> _results;

        public RoomsDetailedImport(string resultsFilePath, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _resultsFilePath = resultsFilePath;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
            _results = new Dictionary<int, DetailedRoomResults>();
        }

        public void Import()
        {
            ImportAllHourlyData();
        }

        private void ImportAllHourlyData()
        {
            // Coupling walks the dictionary that reading fills, so it must come second.
            ReadAllHourlyData();
            CoupleHourlyDataToRooms();
        }

        private void CoupleHourlyDataToRooms()
        {
            foreach (var roomResult in _results)
            {
                GetRoom(roomResult.Key).SetResultData(roomResult.Value, _calculationProcess);
            }
        }

        private RoomBase GetRoom(int uniqueRoomNumber)
        {
            return _uniqueNumbers.GetRoom(uniqueRoomNumber);
        }

        private void ReadAllHourlyData()
        {
            // Timestamp of the last fully read record; it is null until the first record
            // completes.
            DateTime? time = null;
            try
            {
                using (var reader = new BinaryReader(File.Open(_resultsFilePath, FileMode.Open, FileAccess.Read), Encoding.ASCII))
                {
                    // Each pass consumes one complete 272-byte record.
                    while (reader.PeekChar() != -1)
                    {
                        time = AddHourlyData(reader);
                    }
                }
            }
            catch (ElementsException)
            {
                // Exceptions of the framework's own type pass through unwrapped.
                throw;
            }
            catch (EndOfStreamException e) when (time.HasValue)
            {
                // The error gives the time of the last complete record but not its room. A partial
                // first record leaves time null and falls to the general handler.
                var fileInfo = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.NuoResultsRecordIncomplete, new object[] { time, fileInfo.Name }, fileInfo, e);
            }
            catch (Exception e)
            {
                // Also catches ArgumentOutOfRangeException from an unknown operation mode or an
                // invalid date, wrapping it as ReadingOutputFailed.
                var fileInfo = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.ReadingOutputFailed, new[] { fileInfo.Name }, fileInfo, e);
            }
        }

        /// <summary>
        /// The record layout is seven Int32 values (room, day, month, year, hour, operation mode,
        /// counted flag) followed by 61 Single values, 28 of them skipped. Every read must stay in
        /// this exact order.
        /// </summary>
        private DateTime AddHourlyData(BinaryReader reader)
        {
            var roomNumber = reader.ReadInt32();
            var day = reader.ReadInt32();
            var month = reader.ReadInt32();
            var year = reader.ReadInt32();
            var hour = reader.ReadInt32() - 1;

            // The file's hour runs from 1 to 24. For example, hour 24 of the 31st becomes 00:00 on
            // the next day, and hour 0 fails in the DateTime constructor.
            var time = new DateTime(year, month, day, hour, 0, 0).AddHours(1);
            var results = GetHourlyResults(roomNumber, time);

            results.OperationMode = GetOperationMode(reader.ReadInt32());
            // Any positive integer counts the hour; zero and negative values do not.
            results.HourIsCounted = reader.ReadInt32() > 0;

            // Each skip discards values in place so that the fields read after it line up with the
            // file.
            SkipSingles(reader, 1);
            results.IndoorAirTemperature = reader.ReadSingle();
            results.ComfortTemperature = reader.ReadSingle();
            SkipSingles(reader, 2);
            results.Pmv = reader.ReadSingle();
            SkipSingles(reader, 1);

            results.FloorTemperature = reader.ReadSingle();
            SkipSingles(reader, 1);
            results.RelativeAirHumidity = reader.ReadSingle();
            results.Co2Concentration = reader.ReadSingle();
            SkipSingles(reader, 1);

            results.LocalDevice1HeatSupply = reader.ReadSingle();
            results.LocalDevice2HeatSupply = reader.ReadSingle();
            SkipSingles(reader, 1);
            // Cold supply values are negated when stored, so a file value of 2.0 becomes -2.0.
            results.LocalDevice1ColdSupply = -reader.ReadSingle();
            results.LocalDevice2ColdSupply = -reader.ReadSingle();
            results.SupplyAirHeatSupply = reader.ReadSingle();
            results.SupplyAirColdSupply = -reader.ReadSingle();

            results.SolarGain = reader.ReadSingle();
            results.InternalHeatGain = reader.ReadSingle();
            results.InternalHeatGainPersons = reader.ReadSingle();
            results.InternalHeatGainDevices = reader.ReadSingle();
            results.InternalHeatGainLighting = reader.ReadSingle();

            // The blinds value is turned into a flag with a small threshold: 0.005 gives false and
            // 0.5 gives true.
            results.Blinds = reader.ReadSingle() > 0.01;

            SkipSingles(reader, 8);
            results.NaturalVentilationSupplyFlowRate = reader.ReadSingle();

            results.MechanicalSupplyVentilation = reader.ReadSingle();
            results.MechanicalExhaustVentilation = reader.ReadSingle();

            results.MechanicalOutsideAirSupplyFlowRate = reader.ReadSingle();

            // Fourteen values sit between the ventilation flows and the productivity-loss block
            // and are discarded.
            SkipSingles(reader, 14);
            results.ProductivityLossDueToShortSickLeave = reader.ReadSingle();
            results.ProductivityLossDueToVentilation = reader.ReadSingle();
            results.ProductivityLossDueToAirQuality = reader.ReadSingle();
            results.ProductivityLossDueToTemperature = reader.ReadSingle();
            results.ProductivityLoss = reader.ReadSingle();
            results.ProductivityLossNumberOfCountedHours = reader.ReadSingle();
            results.ProductivityLossNumberOfLostHours = reader.ReadSingle();

            results.HeatEmissionByPcm = reader.ReadSingle();
            results.HeatAbsorptionByPcm = reader.ReadSingle();
            results.MoltenPcmPercentage = reader.ReadSingle();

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
        /// Two-level get-or-create: first the room entry, then the hour inside it. A repeated room
        /// and time pair reuses one object, and the later values win.
        /// </summary>
        private HourlyRoomResults GetHourlyResults(int roomNumber, DateTime time)
        {
            DetailedRoomResults roomResults;
            if (!_results.TryGetValue(roomNumber, out roomResults))
            {
                roomResults = new DetailedRoomResults();
                _results.Add(roomNumber, roomResults);
            }

            HourlyRoomResults results;
            if (!roomResults.HourlyResults.TryGetValue(time, out results))
            {
                results = new HourlyRoomResults();
                roomResults.HourlyResults.Add(time, results);
            }

            return results;
        }

        private static OperationMode GetOperationMode(int operationModeAsInt)
        {
            // Codes 0 and 1 both map to Off and 2 maps to OnDay. Any other code throws, which
            // stops reading the whole file.
            switch (operationModeAsInt)
            {
                case 0:
                    return OperationMode.Off;
                case 1:
                    return OperationMode.Off;
                case 2:
                    return OperationMode.OnDay;
                default:
                    throw new ArgumentOutOfRangeException(nameof(operationModeAsInt));
            }
        }
    }
}
