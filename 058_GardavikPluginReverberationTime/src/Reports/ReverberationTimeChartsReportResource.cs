/*
 * Reads the chart report text by key from this assembly's resources, through a resource manager
 * made on first use and kept in a static field.
 */
namespace Gardavik.Plugin.ReverberationTime.Reports {
    internal class ReverberationTimeChartsReportResource {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.ReverberationTime.Reports.ReverberationTimeChartsReportResource", typeof(ReverberationTimeChartsReportResource).Assembly));

        internal static string ReverberationTimeCharts => ResourceManager.GetString("ReverberationTimeCharts");
    }
}
