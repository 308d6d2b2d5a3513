/*
 * Looks up a numeric requirement by room type and usage function in a semicolon-separated table
 * stored as an embedded resource. The constructor only records the resource name, so Init must run
 * before GetRequirement; until then _matrix is null and any lookup throws NullReferenceException.
 * GetRequirement maps each enum to a fixed zero-based position with two switches, shifts both
 * positions past the header row and column, and parses that cell with the invariant culture. The
 * CSV's row and column order must therefore match the switch order exactly.
 */
using System;
using System.Globalization;
using System.Reflection;
using Gardavik.Plugin.Common.Internal;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using Gardavik.Reflection;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    internal class RequirementsMatrix
    {
        private readonly string _resourceName;
        /// <summary>
        /// Cells as strings, indexed [row][column], where row 0 and column 0 are headers. Each Init
        /// call replaces the whole table.
        /// </summary>
        private string[][] _matrix;

        public RequirementsMatrix(string resourceName)
        {
            _resourceName = resourceName;
        }

        public void Init()
        {
            // GetExecutingAssembly means the resource must be embedded in the assembly that
            // contains this class.
            var lines = Assembly.GetExecutingAssembly().GetResourceText(_resourceName);
            // Cells are split on ';', not on ','.
            var parser = new CsvParser(";");
            _matrix = parser.Parse(lines);
        }

        public double GetRequirement(RoomType roomType, UsageFunction usageFunction)
        {
            // The +1 skips the header row and column. For example, HabitableRoomWithCookingFacility (3) with
            // DetentionFullOrPartTimeDayNightAccommodation (4) reads _matrix[4][5].
            var row = GetRoomTypeIndex(roomType) + 1;
            var col = GetUsageFunctionIndex(usageFunction) + 1;
            // Example: Bathroom (8) with Office (10) reads _matrix[9][11], and a cell of "1.5"
            // returns 1.5. A row shorter than the column index throws IndexOutOfRangeException,
            // and a non-numeric cell makes double.Parse throw FormatException.
            return GetDouble(_matrix[row][col]);
        }

        /// <summary>
        /// Positions 0 to 19 must follow the CSV's row order. An enum value without a case throws
        /// ArgumentOutOfRangeException, so a new RoomType member needs both a case here and a new
        /// CSV row.
        /// </summary>
        private static int GetRoomTypeIndex(RoomType roomType)
        {
            int result;
            switch (roomType)
            {
                case RoomType.HabitableSpace:
                    result = 0;
                    break;
                case RoomType.HabitableSpaceWithCookingFacility:
                    result = 1;
                    break;
                case RoomType.HabitableRoom:
                    result = 2;
                    break;
                case RoomType.HabitableRoomWithCookingFacility:
                    result = 3;
                    break;
                case RoomType.CirculationRoom:
                    result = 4;
                    break;
                case RoomType.CirculationRoomInApartmentBuilding:
                    result = 5;
                    break;
                case RoomType.BuildingServicesRoom:
                    result = 6;
                    break;
                case RoomType.ToiletCompartment:
                    result = 7;
                    break;
                case RoomType.Bathroom:
                    result = 8;
                    break;
                case RoomType.MeteringRoom:
                    result = 9;
                    break;
                case RoomType.Elevator:
                    result = 10;
                    break;
                case RoomType.Sunspace:
                    result = 11;
                    break;
                case RoomType.StronglyVentilatedSpace:
                    result = 12;
                    break;
                case RoomType.ParkingOfMotorVehicles:
                    result = 13;
                    break;
                case RoomType.WasteStorage:
                    result = 14;
                    break;
                case RoomType.Bedroom:
                    result = 15;
                    break;
                case RoomType.BedSpace:
                    result = 16;
                    break;
                case RoomType.Storage:
                    result = 17;
                    break;
                case RoomType.LaundryRoom:
                    result = 18;
                    break;
                // Other is the last row (19), so the CSV needs 21 rows, including the header.
                case RoomType.Other:
                    result = 19;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(roomType), roomType, null);
            }

            return result;
        }

        /// <summary>
        /// These indexes must match the order of the CSV columns. Residential comes first (0),
        /// in the order of the enumeration.
        /// </summary>
        private static int GetUsageFunctionIndex(UsageFunction usageFunction)
        {
            int result;
            switch (usageFunction)
            {
                case UsageFunction.Residential:
                    result = 0;
                    break;
                case UsageFunction.AssemblyChildcare:
                    result = 1;
                    break;
                case UsageFunction.AssemblyWatchingSports:
                    result = 2;
                    break;
                case UsageFunction.AssemblyOther:
                    result = 3;
                    break;
                case UsageFunction.DetentionFullOrPartTimeDayNightAccommodation:
                    result = 4;
                    break;
                case UsageFunction.DetentionVisitors:
                    result = 5;
                    break;
                case UsageFunction.DetentionOther:
                    result = 6;
                    break;
                case UsageFunction.HealthcareBedriddenPatients:
                    result = 7;
                    break;
                case UsageFunction.HealthcareOther:
                    result = 8;
                    break;
                case UsageFunction.Industrial:
                    result = 9;
                    break;
                case UsageFunction.Office:
                    result = 10;
                    break;
                case UsageFunction.TemporaryAccommodation:
                    result = 11;
                    break;
                case UsageFunction.Education:
                    result = 12;
                    break;
                case UsageFunction.Sports:
                    result = 13;
                    break;
                case UsageFunction.Retail:
                    result = 14;
                    break;
                // Other is the last column (15), so the CSV needs 17 columns, including the header
                // column.
                case UsageFunction.Other:
                    result = 15;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(usageFunction), usageFunction, null);
            }

            return result;
        }

        private static double GetDouble(string value)
        {
            // The invariant culture makes '.' the decimal separator whatever the machine's
            // regional settings, so the resource parses the same way everywhere.
            return double.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
