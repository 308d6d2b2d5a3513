/*
 * Reads a binary file of per-room aggregated comfort results and attaches each room's totals to
 * that room's object for the given calculation process. Import works in two phases. First the
 * whole file is read into a dictionary keyed by room number, then each entry is handed to the room
 * found through UniqueNumbers. Because of this order, a failure during reading stops the import
 * before any room has been given results. Errors are wrapped as diagnostic exceptions that name
 * the file, and for a truncated record they also name the room.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Aggregated results per room.
    /// </summary>
    internal class RoomsAggregatedImport
    {
        private readonly string _resultsFilePath;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Filled by ReadAllAggregatedData and consumed by CoupleAggregatedDataToRooms. Each room
        /// number appears at most once.
        /// </summary>
        private readonly Dictionary<int, AggregatedResultsPerRoom> _results;

        public RoomsAggregatedImport(string resultsFilePath, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _resultsFilePath = resultsFilePath;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
            _results = new Dictionary<int, AggregatedResultsPerRoom>();
        }

        public void Import()
        {
            ImportAllAggregatedData();
        }

        private void ImportAllAggregatedData()
        {
            // Reading must finish before coupling, because coupling walks the dictionary that
            // reading fills.
            ReadAllAggregatedData();
            CoupleAggregatedDataToRooms();
        }

        private void CoupleAggregatedDataToRooms()
        {
            foreach (var roomResult in _results)
            {
                // Room numbers are resolved through UniqueNumbers, so the numbers in the file must
                // match the ones registered there.
                GetRoom(roomResult.Key).SetResultData(roomResult.Value, _calculationProcess);
            }
        }

        private RoomBase GetRoom(int uniqueRoomNumber)
        {
            return _uniqueNumbers.GetRoom(uniqueRoomNumber);
        }

        private void ReadAllAggregatedData()
        {
            // Holds the room number of the last fully read record, for use in the truncation
            // error.
            int? roomNumber = null;
            try
            {
                using (var reader = new BinaryReader(File.Open(_resultsFilePath, FileMode.Open, FileAccess.Read), Encoding.ASCII))
                {
                    // One iteration reads exactly one 104-byte record, so end of stream is
                    // expected only between records.
                    while (reader.PeekChar() != -1)
                    {
                        roomNumber = AddAggregatedData(reader);
                    }
                }
            }
            catch (ElementsException)
            {
                // Exceptions of the framework's own type are rethrown as they are rather than
                // wrapped.
                throw;
            }
            catch (EndOfStreamException e) when (roomNumber.HasValue )
            {
                // Reached only when at least one record was complete before the stream ended. The
                // error reports the room of that last complete record, not the room of the partial
                // one.
                var fileInfo = new FileInfo(_resultsFilePath);
                var room = GetRoom(roomNumber.Value);
                throw new DiagnosticException(ErrorKey.NuoResultsRecordIncompleteForRoom, new object [] { room, fileInfo.Name }, fileInfo, e);
            }
            catch (Exception e)
            {
                // Covers all other failures, including a truncated first record, where roomNumber
                // is still null, and an unreadable or missing file.
                var fileInfo = new FileInfo(_resultsFilePath);
                throw new DiagnosticException(ErrorKey.ReadingOutputFailed, new[] { fileInfo.Name }, fileInfo, e);
            }
        }

        /// <summary>
        /// Each record has an Int32 room number followed by 25 Single values: 8 skipped, then 17
        /// stored in a fixed order that must match the file layout exactly.
        /// </summary>
        private int AddAggregatedData(BinaryReader reader)
        {
            var roomNumber = reader.ReadInt32();

            var results = GetAggregatedResults(roomNumber);

            // These eight values are read only to move the stream position forward; removing the
            // skip would shift every field after it.
            SkipSingles(reader, 8);
            results.NumbersOfHoursOutsidePpdClassA = reader.ReadSingle();
            results.NumbersOfHoursOutsidePpdClassB = reader.ReadSingle();
            results.NumbersOfHoursOutsidePpdClassC = reader.ReadSingle();

            results.NumbersOfHoursOutsideFloorTemperatureClassA = reader.ReadSingle();
            results.NumbersOfHoursOutsideFloorTemperatureClassB = reader.ReadSingle();
            results.NumbersOfHoursOutsideFloorTemperatureClassC = reader.ReadSingle();

            results.NumbersOfHoursOutsideRadiationAsymmetryClassA = reader.ReadSingle();
            results.NumbersOfHoursOutsideRadiationAsymmetryClassB = reader.ReadSingle();
            results.NumbersOfHoursOutsideRadiationAsymmetryClassC = reader.ReadSingle();
            // The two maximum asymmetry values come straight after the class C asymmetry hours and
            // before the CO2 counts.
            results.MaximumFloorCeilingRadiationAsymmetry = reader.ReadSingle();
            results.MaximumWallsRadiationAsymmetry = reader.ReadSingle();

            results.NumbersOfHoursOutsideNprCr1752Co2ClassA = reader.ReadSingle();
            results.NumbersOfHoursOutsideNprCr1752Co2ClassB = reader.ReadSingle();
            results.NumbersOfHoursOutsideNprCr1752Co2ClassC = reader.ReadSingle();

            results.NumbersOfHoursOutsideFreshSchoolsCo2ClassA = reader.ReadSingle();
            results.NumbersOfHoursOutsideFreshSchoolsCo2ClassB = reader.ReadSingle();
            results.NumbersOfHoursOutsideFreshSchoolsCo2ClassC = reader.ReadSingle();

            return roomNumber;
        }

        private static void SkipSingles(BinaryReader reader, int number)
        {
            while (number-- > 0)
            {
                reader.ReadSingle();
            }
        }

        /// <summary>
        /// Get-or-create lookup, so a room number that appears twice reuses one object and the
        /// later record's values overwrite the earlier ones.
        /// </summary>
        private AggregatedResultsPerRoom GetAggregatedResults(int roomNumber)
        {
            AggregatedResultsPerRoom roomResults;
            if (!_results.TryGetValue(roomNumber, out roomResults))
            {
                roomResults = new AggregatedResultsPerRoom();
                _results.Add(roomNumber, roomResults);
            }

            return roomResults;
        }
    }
}
