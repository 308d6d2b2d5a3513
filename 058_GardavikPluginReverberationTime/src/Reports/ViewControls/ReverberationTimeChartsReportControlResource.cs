/*
 * Gives the chart report control its labels, legends and unit texts, each read by key in the
 * current UI culture from one resource manager that is created on first access and reused for
 * every later read.
 */
namespace Gardavik.Plugin.ReverberationTime.Reports.ViewControls {
    internal class ReverberationTimeChartsReportControlResource {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the full name of the embedded resource; if no resource set is
        /// found for it, lookups throw MissingManifestResourceException.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.ReverberationTime.Reports.ViewControls.ReverberationTimeChartsReportControlResource", typeof(ReverberationTimeChartsReportControlResource).Assembly));

        /// <summary>
        /// Each property does a fresh lookup, so a change of UI culture changes later results; a
        /// key missing from the resources gives null.
        /// </summary>
        internal static string AbsorptionAndReverberationTime => ResourceManager.GetString("AbsorptionAndReverberationTime");

        internal static string AbsorptionLegend => ResourceManager.GetString("AbsorptionLegend");

        internal static string AbsorptionUnit => ResourceManager.GetString("AbsorptionUnit");

        internal static string AbsorptionY1Label => ResourceManager.GetString("AbsorptionY1Label");

        internal static string Frequency => ResourceManager.GetString("Frequency");

        internal static string FrequencyUnit => ResourceManager.GetString("FrequencyUnit");

        internal static string FrequencyX1Label => ResourceManager.GetString("FrequencyX1Label");

        internal static string RequirementAbsorptionLegend => ResourceManager.GetString("RequirementAbsorptionLegend");

        internal static string RequirementReverberationTimeLegend => ResourceManager.GetString("RequirementReverberationTimeLegend");

        internal static string ReverberationTimeLegend => ResourceManager.GetString("ReverberationTimeLegend");

        internal static string ReverberationTimeUnit => ResourceManager.GetString("ReverberationTimeUnit");

        internal static string ReverberationY2Label => ResourceManager.GetString("ReverberationY2Label");

        internal static string RoomLabel => ResourceManager.GetString("RoomLabel");
    }
}
