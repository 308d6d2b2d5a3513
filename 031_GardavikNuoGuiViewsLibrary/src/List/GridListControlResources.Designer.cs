namespace Gardavik.NuoGui.Views.Library.List {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class GridListControlResources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.List.GridListControlResources", typeof(GridListControlResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string AddNewItem => ResourceManager.GetString("AddNewItem", Culture);

        internal static string ClearFilter => ResourceManager.GetString("ClearFilter", Culture);

        internal static string Copy => ResourceManager.GetString("Copy", Culture);

        internal static string CopyItem => ResourceManager.GetString("CopyItem", Culture);

        internal static string Delete => ResourceManager.GetString("Delete", Culture);

        internal static string DeleteItem => ResourceManager.GetString("DeleteItem", Culture);

        internal static string ExportToExcel => ResourceManager.GetString("ExportToExcel", Culture);

        internal static string New => ResourceManager.GetString("New", Culture);

        internal static string Search => ResourceManager.GetString("Search", Culture);

        internal static string SearchLabel => ResourceManager.GetString("SearchLabel", Culture);
    }
}
