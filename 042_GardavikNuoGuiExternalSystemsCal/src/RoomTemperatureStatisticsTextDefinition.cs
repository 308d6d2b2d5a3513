/*
 * Supplies the room temperature statistics text: a Txt template from resources whose named values
 * are filled from a room's RoomResults for the context's calculation process. GetText returns the
 * template bytes. GetData returns the results object and, only when results exist, sets a format
 * string for each named value. NullDisplayTexts supplies the text used for the minimum and maximum
 * temperatures and their times when a value is null.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class RoomTemperatureStatisticsTextDefinition : FormattedTextDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("F3636403-CA0B-4E10-93F9-3F1EED41E0DD");

        /// <summary>
        /// Holds 24 entries, covering minimum and maximum indoor air, comfort and outside air
        /// temperatures with their times, both overall and for counted hours. Each entry maps to
        /// three dashes. The threshold, Rgd and Pmv keys formatted in GetData have no entry here.
        /// </summary>
        public override IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string>
        {
            {"MinimumIndoorAirTemperature", "---"},
            {"TimeWithMinimumIndoorAirTemperature", "---"},
            {"MaximumIndoorAirTemperature", "---"},
            {"TimeWithMaximumIndoorAirTemperature", "---"},
            {"MinimumComfortTemperature", "---"},
            {"TimeWithMinimumComfortTemperature", "---"},
            {"MaximumComfortTemperature", "---"},
            {"TimeWithMaximumComfortTemperature", "---"},
            {"MinimumOutsideAirTemperature", "---"},
            {"TimeWithMinimumOutsideAirTemperature", "---"},
            {"MaximumOutsideAirTemperature", "---"},
            {"TimeWithMaximumOutsideAirTemperature", "---"},
            {"MinimumIndoorAirTemperatureForCountedHours", "---"},
            {"TimeWithMinimumIndoorAirTemperatureForCountedHours", "---"},
            {"MaximumIndoorAirTemperatureForCountedHours", "---"},
            {"TimeWithMaximumIndoorAirTemperatureForCountedHours", "---"},
            {"MinimumComfortTemperatureForCountedHours", "---"},
            {"TimeWithMinimumComfortTemperatureForCountedHours", "---"},
            {"MaximumComfortTemperatureForCountedHours", "---"},
            {"TimeWithMaximumComfortTemperatureForCountedHours", "---"},
            {"MinimumOutsideAirTemperatureForCountedHours", "---"},
            {"TimeWithMinimumOutsideAirTemperatureForCountedHours", "---"},
            {"MaximumOutsideAirTemperatureForCountedHours", "---"},
            {"TimeWithMaximumOutsideAirTemperatureForCountedHours", "---"}
        };

        public RoomTemperatureStatisticsTextDefinition([NotNull] ModuleBase module)
        {
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }

            // Called only for its effect on the module; the returned definition is discarded.
            module.GetOrCreateResultDefinition<RoomResultsDefinition>();
        }

        public override string Caption
        {
            get { return Resources.TemperatureStatisticsCaption; }
        }

        /// <summary>
        /// Returns the same resource bytes for every context; the context is not read.
        /// </summary>
        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.RoomTemperatureStatisticsText;
        }

        /// <summary>
        /// The result is whatever GetResultData returns for the context's calculation process, and
        /// it may be null. In that case no formats are touched.
        /// </summary>
        public override object GetData(DataContainerContext dataContainerContext)
        {
            // This assumes the context always ends in a room; for a non-room container room is
            // null and the next line throws.
            var room = dataContainerContext.GetLastDataContainer<RoomBase>();
            var roomResults = room.GetResultData<RoomResults>(dataContainerContext.CalculationProcess);
            // Formats are written on every call that finds results, not once in the constructor. A
            // call that finds none leaves any earlier formats as they were.
            if (roomResults != null)
            {
                // Temperatures use one decimal, so 21.456 prints as 21.5. The Time... values use
                // the standard g format specifier.
                Formats["MinimumIndoorAirTemperature"] = "{0:0.0}";
                Formats["TimeWithMinimumIndoorAirTemperature"] = "{0:g}";
                Formats["MaximumIndoorAirTemperature"] = "{0:0.0}";
                Formats["TimeWithMaximumIndoorAirTemperature"] = "{0:g}";
                Formats["MinimumComfortTemperature"] = "{0:0.0}";
                Formats["TimeWithMinimumComfortTemperature"] = "{0:g}";
                Formats["MaximumComfortTemperature"] = "{0:0.0}";
                Formats["TimeWithMaximumComfortTemperature"] = "{0:g}";
                Formats["MinimumOutsideAirTemperature"] = "{0:0.0}";
                Formats["TimeWithMinimumOutsideAirTemperature"] = "{0:g}";
                Formats["MaximumOutsideAirTemperature"] = "{0:0.0}";
                Formats["TimeWithMaximumOutsideAirTemperature"] = "{0:g}";
                Formats["MinimumIndoorAirTemperatureForCountedHours"] = "{0:0.0}";
                Formats["TimeWithMinimumIndoorAirTemperatureForCountedHours"] = "{0:g}";
                Formats["MaximumIndoorAirTemperatureForCountedHours"] = "{0:0.0}";
                Formats["TimeWithMaximumIndoorAirTemperatureForCountedHours"] = "{0:g}";
                Formats["MinimumComfortTemperatureForCountedHours"] = "{0:0.0}";
                Formats["TimeWithMinimumComfortTemperatureForCountedHours"] = "{0:g}";
                Formats["MaximumComfortTemperatureForCountedHours"] = "{0:0.0}";
                Formats["TimeWithMaximumComfortTemperatureForCountedHours"] = "{0:g}";
                Formats["MinimumOutsideAirTemperatureForCountedHours"] = "{0:0.0}";
                Formats["TimeWithMinimumOutsideAirTemperatureForCountedHours"] = "{0:g}";
                Formats["MaximumOutsideAirTemperatureForCountedHours"] = "{0:0.0}";
                Formats["TimeWithMaximumOutsideAirTemperatureForCountedHours"] = "{0:g}";
                // The two thresholds keep one decimal. The hour counts use {0:0}, which rounds to
                // a whole number, so 12.6 prints as 13.
                Formats["TemperatureThreshold1"] = "{0:0.0}";
                Formats["NumberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours"] = "{0:0}";
                Formats["TemperatureThreshold2"] = "{0:0.0}";
                Formats["NumberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours"] = "{0:0}";
                // Rgd hour values and the nine Pmv hour counts are also shown as whole numbers. In
                // all, GetData sets 40 format keys.
                Formats["RgdWeighedHoursAboveThreshold"] = "{0:0}";
                Formats["RgdWeighedHoursBelowThreshold"] = "{0:0}";
                Formats["RgdWeighedHoursTotal"] = "{0:0}";
                Formats["NumberOfHoursWithPmvAbove02"] = "{0:0}";
                Formats["NumberOfHoursWithPmvBelow02"] = "{0:0}";
                Formats["NumberOfHoursWithPmvTotal02"] = "{0:0}";
                Formats["NumberOfHoursWithPmvAbove05"] = "{0:0}";
                Formats["NumberOfHoursWithPmvBelow05"] = "{0:0}";
                Formats["NumberOfHoursWithPmvTotal05"] = "{0:0}";
                Formats["NumberOfHoursWithPmvAbove07"] = "{0:0}";
                Formats["NumberOfHoursWithPmvBelow07"] = "{0:0}";
                Formats["NumberOfHoursWithPmvTotal07"] = "{0:0}";
            }

            return roomResults;
        }

        public override TextType TextType
        {
            // Declares the template returned by GetText as Txt.
            get { return TextType.Txt; }
        }
    }
}
