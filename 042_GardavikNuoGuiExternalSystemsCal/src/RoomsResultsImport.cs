/*
 * Reads per-room calculation results from an XML output element and attaches them to the matching
 * rooms. ImportResults walks every room element under RoomResults. ImportRoom resolves the room
 * from its UNumber, reads the General, Temperatures, OverheatingHours and Energy sections into one
 * RoomResults object, and hands that object to the room together with the calculation process. The
 * static helpers decide how missing or out-of-range values are handled: total-period times fall
 * back to a caller-given replacement and trigger one user notification per room, while
 * counting-period values and peak supplies become nulls.
 */
using System;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class RoomsResultsImport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomsResultsImport));

        /// <summary>
        /// Resolves each room element's UNumber to the room object that receives the results.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        /// <summary>
        /// Passed along with each RoomResults to SetResultData; the importer reads it nowhere else.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;

        public RoomsResultsImport(
            UniqueNumbers uniqueNumbers,
            CalculationProcessBase calculationProcess)
        {
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// replacement is the time substituted for any missing total-period minimum or maximum
        /// timestamp. It is only passed down to ImportRoom, and from there to GetTimeAndValidity.
        /// </summary>
        public void ImportResults(XElement outputOfResultsElement, DateTime replacement)
        {
            var roomsElement = outputOfResultsElement.GetChildElement("./RoomResults");

            foreach (var roomElement in roomsElement.GetChildElements("room"))
            {
                ImportRoom(roomElement, replacement);
            }
        }

        private void ImportRoom(XElement roomElement, DateTime replacement)
        {
            var uNumber = roomElement.GetInt("UNumber");
            var room = _uniqueNumbers.GetRoom(uNumber);

            // Each section element is fetched once and then queried with relative paths such as
            // TotalPeriod/Air/DateMin.
            var generalResultsElement = roomElement.GetChildElement("General");
            var temperaturesElement = roomElement.GetChildElement("Temperatures");

            // Starts true and is ANDed with each of the six total-period timestamp checks, so one
            // missing time is enough to make it false. All six are still read, so every missing
            // time gets the replacement.
            var validity = true;

            (DateTime totalPeriodOfAirDateMinimum, bool validTotalPeriodOfAirDateMinimum) = GetTimeAndValidity(temperaturesElement, "TotalPeriod/Air/DateMin", replacement);
            validity &= validTotalPeriodOfAirDateMinimum;
            (DateTime totalPeriodAirDateMaximum, bool validTotalPeriodOfAirDateMaximum) = GetTimeAndValidity(temperaturesElement, "TotalPeriod/Air/DateMax", replacement);
            validity &= validTotalPeriodOfAirDateMaximum;

            (DateTime totalPeriodOfComfortDateMinimum, bool validTotalPeriodOfComfortDateMinimum) = GetTimeAndValidity(temperaturesElement, "TotalPeriod/Comfort/DateMin", replacement);
            validity &= validTotalPeriodOfComfortDateMinimum;
            (DateTime totalPeriodComfortDateMaximum, bool validTotalPeriodOfComfortDateMaximum) = GetTimeAndValidity(temperaturesElement, "TotalPeriod/Comfort/DateMax", replacement);
            validity &= validTotalPeriodOfComfortDateMaximum;

            (DateTime totalPeriodOfOutsideAirDateMinimum, bool validTotalPeriodOfOutsideAirDateMinimum) = GetTimeAndValidity(temperaturesElement, "TotalPeriod/Outside/DateMin", replacement);
            validity &= validTotalPeriodOfOutsideAirDateMinimum;
            (DateTime totalPeriodOutsideAirDateMaximum, bool validTotalPeriodOfOutsideAirDateMaximum) = GetTimeAndValidity(temperaturesElement, "TotalPeriod/Outside/DateMax", replacement);
            validity &= validTotalPeriodOfOutsideAirDateMaximum;

            // One notification per room, however many of the six times were missing. The import
            // carries on with the replacement times instead of stopping.
            if (!validity) Logger.NotifyUserFormat(ErrorKey.GermanVdiC200316_TimeIsInvalid, room);

            var overheatingHoursElement = roomElement.GetChildElement("OverheatingHours");

            var energyElement = roomElement.GetChildElement("Energy");
            // These day numbers are read before the initializer because GetNullableSupply uses
            // them to decide whether the matching peak power exists. A day number of 0 makes that
            // peak null.
            var totalHeatingPowerDateDaynr = energyElement.GetInt("RoomTotal/HeatingPowerDateDaynr");
            var totalCoolingPowerDateDaynr = energyElement.GetInt("RoomTotal/CoolingPowerDateDaynr");
            var centralHeatingPowerDateDaynr = energyElement.GetInt("Central/HeatingPowerDateDaynr");
            var centralCoolingPowerDateDaynr = energyElement.GetInt("Central/CoolingPowerDateDaynr");
            var localOneHeatingPowerDateDaynr = energyElement.GetInt("Local1/HeatingPowerDateDaynr");
            var localOneCoolingPowerDateDaynr = energyElement.GetInt("Local1/CoolingPowerDateDaynr");
            var localTwoHeatingPowerDateDaynr = energyElement.GetInt("Local2/HeatingPowerDateDaynr");
            var localTwoCoolingPowerDateDaynr = energyElement.GetInt("Local2/CoolingPowerDateDaynr");

            // Total-period temperatures are taken as read, while counting-period temperatures and
            // dates, and peak powers, go through the nullable helpers. The energy totals are
            // always read as plain doubles, even when the matching peak is null.
            var roomResults = new RoomResults
            {
                FloorArea = generalResultsElement.GetDouble("FloorArea"),
                Volume = generalResultsElement.GetDouble("Volume"),
                TimeScheduleCountingHours = generalResultsElement.GetString("TimeSchedule"),
                CloValueSummer = generalResultsElement.GetDouble("CloSummer"),
                CloValueWinter = generalResultsElement.GetDouble("CloWinter"),
                MetabolismValue = generalResultsElement.GetDouble("Metabolism"),

                MinimumIndoorAirTemperature = temperaturesElement.GetDouble("TotalPeriod/Air/Min"),
                TimeWithMinimumIndoorAirTemperature = totalPeriodOfAirDateMinimum,
                MaximumIndoorAirTemperature = temperaturesElement.GetDouble("TotalPeriod/Air/Max"),
                TimeWithMaximumIndoorAirTemperature = totalPeriodAirDateMaximum,

                MinimumComfortTemperature = temperaturesElement.GetDouble("TotalPeriod/Comfort/Min"),
                TimeWithMinimumComfortTemperature = totalPeriodOfComfortDateMinimum,
                MaximumComfortTemperature = temperaturesElement.GetDouble("TotalPeriod/Comfort/Max"),
                TimeWithMaximumComfortTemperature = totalPeriodComfortDateMaximum,

                MinimumOutsideAirTemperature = temperaturesElement.GetDouble("TotalPeriod/Outside/Min"),
                TimeWithMinimumOutsideAirTemperature = totalPeriodOfOutsideAirDateMinimum,
                MaximumOutsideAirTemperature = temperaturesElement.GetDouble("TotalPeriod/Outside/Max"),
                TimeWithMaximumOutsideAirTemperature = totalPeriodOutsideAirDateMaximum,

                MinimumIndoorAirTemperatureForCountedHours = GetNullableTemperature(temperaturesElement, "CountingPeriod/Air/Min"),
                TimeWithMinimumIndoorAirTemperatureForCountedHours = GetNullableDate(temperaturesElement, "CountingPeriod/Air/DateMin"),
                MaximumIndoorAirTemperatureForCountedHours = GetNullableTemperature(temperaturesElement, "CountingPeriod/Air/Max"),
                TimeWithMaximumIndoorAirTemperatureForCountedHours = GetNullableDate(temperaturesElement, "CountingPeriod/Air/DateMax"),

                MinimumComfortTemperatureForCountedHours = GetNullableTemperature(temperaturesElement, "CountingPeriod/Comfort/Min"),
                TimeWithMinimumComfortTemperatureForCountedHours = GetNullableDate(temperaturesElement, "CountingPeriod/Comfort/DateMin"),
                MaximumComfortTemperatureForCountedHours = GetNullableTemperature(temperaturesElement, "CountingPeriod/Comfort/Max"),
                TimeWithMaximumComfortTemperatureForCountedHours = GetNullableDate(temperaturesElement, "CountingPeriod/Comfort/DateMax"),

                MinimumOutsideAirTemperatureForCountedHours = GetNullableTemperature(temperaturesElement, "CountingPeriod/Outside/Min"),
                TimeWithMinimumOutsideAirTemperatureForCountedHours = GetNullableDate(temperaturesElement, "CountingPeriod/Outside/DateMin"),
                MaximumOutsideAirTemperatureForCountedHours = GetNullableTemperature(temperaturesElement, "CountingPeriod/Outside/Max"),
                TimeWithMaximumOutsideAirTemperatureForCountedHours = GetNullableDate(temperaturesElement, "CountingPeriod/Outside/DateMax"),

                TemperatureThreshold1 = overheatingHoursElement.GetDouble("OverheatingTO1"),
                TemperatureThreshold2 = overheatingHoursElement.GetDouble("OverheatingTO2"),
                NumberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours = overheatingHoursElement.GetDouble("OverheatingHoursTO1"),
                NumberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours = overheatingHoursElement.GetDouble("OverheatingHoursTO2"),
                RgdWeighedHoursAboveThreshold = overheatingHoursElement.GetDouble("OverheatingHoursGTO"),
                RgdWeighedHoursBelowThreshold = overheatingHoursElement.GetDouble("UnderheatingHoursGTO"),
                NumberOfHoursWithPmvAbove02 = overheatingHoursElement.GetDouble("OverheatingHoursPMV2"),
                NumberOfHoursWithPmvBelow02 = overheatingHoursElement.GetDouble("UnderheatingHoursPMV2"),
                NumberOfHoursWithPmvAbove05 = overheatingHoursElement.GetDouble("OverheatingHoursPMV5"),
                NumberOfHoursWithPmvBelow05 = overheatingHoursElement.GetDouble("UnderheatingHoursPMV5"),
                NumberOfHoursWithPmvAbove07 = overheatingHoursElement.GetDouble("OverheatingHoursPMV7"),
                NumberOfHoursWithPmvBelow07 = overheatingHoursElement.GetDouble("UnderheatingHoursPMV7"),

                SystemHeatSupply = energyElement.GetDouble("RoomTotal/HeatingEnergy"),
                MaximumSystemHeatSupply = GetNullableSupply(energyElement, "RoomTotal/HeatingPower", totalHeatingPowerDateDaynr),
                TimeWithMaximumSystemHeatSupply = GetNullableDate(energyElement, "RoomTotal/HeatingPowerDate"),

                SystemColdSupply = energyElement.GetDouble("RoomTotal/CoolingEnergy"),
                MaximumSystemColdSupply = GetNullableSupply(energyElement, "RoomTotal/CoolingPower", totalCoolingPowerDateDaynr),
                TimeWithMaximumSystemColdSupply = GetNullableDate(energyElement, "RoomTotal/CoolingPowerDate"),

                SupplyAirHeatSupply = energyElement.GetDouble("Central/HeatingEnergy"),
                MaximumSupplyAirHeatSupply = GetNullableSupply(energyElement, "Central/HeatingPower", centralHeatingPowerDateDaynr),
                TimeWithMaximumSupplyAirHeatSupply = GetNullableDate(energyElement, "Central/HeatingPowerDate"),

                SupplyAirColdSupply = energyElement.GetDouble("Central/CoolingEnergy"),
                MaximumSupplyAirColdSupply = GetNullableSupply(energyElement, "Central/CoolingPower", centralCoolingPowerDateDaynr),
                TimeWithMaximumSupplyAirColdSupply = GetNullableDate(energyElement, "Central/CoolingPowerDate"),

                LocalDevice1HeatSupply = energyElement.GetDouble("Local1/HeatingEnergy"),
                MaximumLocalDevice1HeatSupply = GetNullableSupply(energyElement, "Local1/HeatingPower", localOneHeatingPowerDateDaynr),
                TimeWithMaximumLocalDevice1HeatSupply = GetNullableDate(energyElement, "Local1/HeatingPowerDate"),

                LocalDevice1ColdSupply = energyElement.GetDouble("Local1/CoolingEnergy"),
                MaximumLocalDevice1ColdSupply = GetNullableSupply(energyElement, "Local1/CoolingPower", localOneCoolingPowerDateDaynr),
                TimeWithMaximumLocalDevice1ColdSupply = GetNullableDate(energyElement, "Local1/CoolingPowerDate"),

                LocalDevice2HeatSupply = energyElement.GetDouble("Local2/HeatingEnergy"),
                MaximumLocalDevice2HeatSupply = GetNullableSupply(energyElement, "Local2/HeatingPower", localTwoHeatingPowerDateDaynr),
                TimeWithMaximumLocalDevice2HeatSupply = GetNullableDate(energyElement, "Local2/HeatingPowerDate"),

                LocalDevice2ColdSupply = energyElement.GetDouble("Local2/CoolingEnergy"),
                MaximumLocalDevice2ColdSupply = GetNullableSupply(energyElement, "Local2/CoolingPower", localTwoCoolingPowerDateDaynr),
                TimeWithMaximumLocalDevice2ColdSupply = GetNullableDate(energyElement, "Local2/CoolingPowerDate"),
            };
            // Results are handed over only after every section has been read into the object,
            // tagged with the calculation process they belong to.
            room.SetResultData(roomResults, _calculationProcess);
        }

        /// <summary>
        /// Returns the parsed time with true, or the replacement with false when the text is
        /// missing or empty. For example, an empty DateMin gives (replacement, false), which
        /// ImportRoom both stores and folds into its validity flag.
        /// </summary>
        private static (DateTime TimeStamp, bool Valid) GetTimeAndValidity(XElement element, string expression, DateTime replacement)
        {
            bool validTimeStamp = TryGetDate(element, expression, out var timeStamp);
            return (validTimeStamp ? timeStamp : replacement, validTimeStamp);
        }

        /// <summary>
        /// Missing or empty text gives false, with DateTime.MinValue as a placeholder out value
        /// that both callers discard.
        /// </summary>
        private static bool TryGetDate(XElement element, string expression, out DateTime date)
        {
            string dateString = element.GetString(expression);
            if (string.IsNullOrEmpty(dateString))
            {
                date = DateTime.MinValue;
                return false;
            }

            // An HH pattern covers hours 00 to 23, so a 24: hour is rewritten as 23: and one hour
            // is added after parsing. For example, 24:00 on a day becomes 23:00 that day plus one
            // hour, which is 00:00 on the next day. Only the hour part can match, because the date
            // parts are dash-separated.
            var strippedMillisecondsType = dateString.Replace("24:", "23:");

            // Comparing with the rewritten string shows whether a 24: hour was present; unchanged
            // text is parsed as it is.
            date = dateString == strippedMillisecondsType
                ? dateString.ParseToDate("dd-MM-yyyy HH:mm")
                : strippedMillisecondsType.ParseToDate("dd-MM-yyyy HH:mm").AddHours(1);
            return true;
        }

        /// <summary>
        /// Unlike GetTimeAndValidity, there is no replacement here: a missing or empty time gives
        /// null.
        /// </summary>
        private static DateTime? GetNullableDate(XElement element, string expression)
        {
            var validDate = TryGetDate(element, expression, out var date);
            return validDate ? date : (DateTime?)null;
        }

        /// <summary>
        /// Values at or beyond plus or minus 100 are treated as absent, and the check is inclusive
        /// at both ends. For example, 100 or -100.5 gives null, while 99.9 is kept.
        /// </summary>
        private static double? GetNullableTemperature(XElement element, string expression)
        {
            var value = element.GetDouble(expression);
            return value >= 100 || value <= -100 ? (double?)null : value;
        }

        /// <summary>
        /// The day number acts as the presence flag. A day number of 0 gives null without reading
        /// the value at all; any other number returns the value read at expression.
        /// </summary>
        private static double? GetNullableSupply(XElement element, string expression, int dayNumber) => dayNumber == 0
            ? (double?) null
            : element.GetDouble(expression);
    }
}
