/*
 * Builds one resource manager over this assembly's embedded resources under that base name on
 * first use, then reads the two report table definitions by key in the current UI culture.
 */
namespace Gardavik.Plugin.ReverberationTime.Reports {
    internal class ReportTableDefinitionResource {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.ReverberationTime.Reports.ReportTableDefinitionResource", typeof(ReportTableDefinitionResource).Assembly));

        internal static string AbsorptionReportTable => ResourceManager.GetString("AbsorptionReportTable");

        internal static string ReverberationTimeReportTable => ResourceManager.GetString("ReverberationTimeReportTable");
    }
}
