namespace Gardavik.NuoGui.Views.Library {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class DataTableExtensionResources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.DataTableExtensionResources", typeof(DataTableExtensionResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string ExcelExport => ResourceManager.GetString("ExcelExport", Culture);

        internal static string ExportChartFilter => ResourceManager.GetString("ExportChartFilter", Culture);

        internal static string ExportChartTitle => ResourceManager.GetString("ExportChartTitle", Culture);

        internal static string OpenFileQuestion => ResourceManager.GetString("OpenFileQuestion", Culture);

        internal static string OpenFileTitle => ResourceManager.GetString("OpenFileTitle", Culture);
    }
}
