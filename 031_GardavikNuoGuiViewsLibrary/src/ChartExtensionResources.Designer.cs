namespace Gardavik.NuoGui.Views.Library {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ChartExtensionResources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.ChartExtensionResources", typeof(ChartExtensionResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string DefaultExt => ResourceManager.GetString("DefaultExt", Culture);

        internal static string OpenFileQuestion => ResourceManager.GetString("OpenFileQuestion", Culture);

        internal static string OpenFileTitle => ResourceManager.GetString("OpenFileTitle", Culture);

        internal static string SaveChartFilter => ResourceManager.GetString("SaveChartFilter", Culture);

        internal static string SaveChartTitle => ResourceManager.GetString("SaveChartTitle", Culture);
    }
}
