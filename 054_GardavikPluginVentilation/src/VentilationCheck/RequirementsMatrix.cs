using System;
using System.Globalization;
using System.Reflection;
using Gardavik.Plugin.Common.Internal;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using Gardavik.Reflection;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    /// <summary>
    /// Requirement table loaded from an embedded CSV resource separated by semicolons. Rows are
    /// room types and columns are usage functions. Row 0 and column 0 are headers.
    /// </summary>
    internal class RequirementsMatrix
    {
        private readonly string _resourceName;
        private string[][] _matrix;

        public RequirementsMatrix(string resourceName)
        {
            _resourceName = resourceName;
        }

        /// <summary>
        /// Must be called before GetRequirement, otherwise _matrix is null and the lookup throws.
        /// </summary>
        public void Init()
        {
            // _resourceName has to match an embedded resource in this assembly.
            var lines = Assembly.GetExecutingAssembly().GetResourceText(_resourceName);
            var parser = new CsvParser(";");
            _matrix = parser.Parse(lines);
        }

        public double GetRequirement(RoomType roomType, UsageFunction usageFunction)
        {
            // The +1 skips the header row and column. For example, DwellingRoom (3) with
            // EducationSchool (4) reads _matrix[4][5].
            var row = GetRoomTypeIndex(roomType) + 1;
            var col = GetUsageFunctionIndex(usageFunction) + 1;
            // A row or cell missing from the CSV throws IndexOutOfRangeException. A cell that is
            // not numeric makes double.Parse throw FormatException.
            return GetDouble(_matrix[row][col]);
        }

        /// <summary>
        /// These indexes must match the order of the data rows in the CSV. Reordering either side
        /// silently returns the wrong requirements.
        /// </summary>
        private static int GetRoomTypeIndex(RoomType roomType)
        {
            int result;
            switch (roomType)
            {
                case RoomType.BathRoom:
                    result = 0;
                    break;
                case RoomType.DormitoryRoomForSleepingDuringTheDay:
                    result = 1;
                    break;
                case RoomType.DormitoryRoomForSleepingTheDayAndNight:
                    result = 2;
                    break;
                case RoomType.DwellingRoom:
                    result = 3;
                    break;
                case RoomType.EveningStudyRoom:
                    result = 4;
                    break;
                case RoomType.DayCareStudyRoom:
                    result = 5;
                    break;
                case RoomType.EventSpace:
                    result = 6;
                    break;
                case RoomType.StudyRoomFor12YearOldsInTheDayOrEveningCourse:
                    result = 7;
                    break;
                case RoomType.StudyRoomForAudiovisualInstruction:
                    result = 8;
                    break;
                case RoomType.StudyRoomForInformaticsInstruction:
                    result = 9;
                    break;
                case RoomType.StudyRoomForSmallGroups:
                    result = 10;
                    break;
                case RoomType.StudyRoomForTheFreeSchoolBetter:
                    result = 11;
                    break;
                case RoomType.StudyRoomWithPlasticFlooring:
                    result = 12;
                    break;
                case RoomType.TreatmentRoomForPatientUseBeds:
                    result = 13;
                    break;
                case RoomType.TreatmentRoomForPatientUseLaboratoryWork:
                    result = 14;
                    break;
                case RoomType.TreatmentRoomForPatientUseOperations:
                    result = 15;
                    break;
                case RoomType.TreatmentRoomForPatientUseSomeoneToWait:
                    result = 16;
                    break;
                case RoomType.WorkRoom:
                    result = 17;
                    break;
                case RoomType.Workshop:
                    result = 18;
                    break;
                // Undefined is the last row (19), so the CSV needs 21 rows, including the header.
                case RoomType.Undefined:
                    result = 19;
                    break;
                // Any room type not listed here throws, even if the CSV has a row for it.
                default:
                    throw new ArgumentOutOfRangeException(nameof(roomType), roomType, null);
            }

            return result;
        }

        /// <summary>
        /// These indexes must match the order of the CSV columns. Here Undefined comes first (0),
        /// unlike in the room type mapping.
        /// </summary>
        private static int GetUsageFunctionIndex(UsageFunction usageFunction)
        {
            int result;
            switch (usageFunction)
            {
                case UsageFunction.Undefined:
                    result = 0;
                    break;
                case UsageFunction.MeetingRoom:
                    result = 1;
                    break;
                case UsageFunction.EducationShopHotel:
                    result = 2;
                    break;
                case UsageFunction.EducationShopOfficeDepartmentStore:
                    result = 3;
                    break;
                case UsageFunction.EducationSchool:
                    result = 4;
                    break;
                case UsageFunction.EducationDaycareCenter:
                    result = 5;
                    break;
                case UsageFunction.EducationOtherEducationalPremises:
                    result = 6;
                    break;
                case UsageFunction.EducationIndustrialBuilding:
                    result = 7;
                    break;
                case UsageFunction.EducationHospital:
                    result = 8;
                    break;
                case UsageFunction.EducationOfficeBuilding:
                    result = 9;
                    break;
                case UsageFunction.EducationSwimmingHall:
                    result = 10;
                    break;
                case UsageFunction.EducationRecreationBuilding:
                    result = 11;
                    break;
                case UsageFunction.EducationResidence:
                    result = 12;
                    break;
                case UsageFunction.EducationSundayPillowSixteen:
                    result = 13;
                    break;
                case UsageFunction.EducationTeachingSixteen:
                    result = 14;
                    break;
                // Highest index is 15, so every row needs at least 17 cells, counting the header
                // cell.
                case UsageFunction.ClinicOrTreatmentRoom:
                    result = 15;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(usageFunction), usageFunction, null);
            }

            return result;
        }

        /// <summary>
        /// InvariantCulture means the CSV has to use "." as the decimal separator whatever the
        /// user's locale, so "1.5" reads as 1.5.
        /// </summary>
        private static double GetDouble(string value)
        {
            return double.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
