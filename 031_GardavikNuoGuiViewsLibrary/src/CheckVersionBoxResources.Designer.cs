namespace Gardavik.NuoGui.Views.Library {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class CheckVersionBoxResources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.CheckVersionBoxResources", typeof(CheckVersionBoxResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string CanNotConnectToServer => ResourceManager.GetString("CanNotConnectToServer", Culture);

        internal static string Close => ResourceManager.GetString("Close", Culture);

        internal static string DownloadingLatestVersionFailed => ResourceManager.GetString("DownloadingLatestVersionFailed", Culture);

        internal static string LatestVersionUnknown => ResourceManager.GetString("LatestVersionUnknown", Culture);

        internal static string LoadingVersionInformation => ResourceManager.GetString("LoadingVersionInformation", Culture);

        internal static string NewVersionAvailable => ResourceManager.GetString("NewVersionAvailable", Culture);

        internal static string ProgramIsUpToDate => ResourceManager.GetString("ProgramIsUpToDate", Culture);
    }
}
