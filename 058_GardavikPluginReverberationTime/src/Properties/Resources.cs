namespace Gardavik.Plugin.ReverberationTime.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.ReverberationTime.Properties.Resources", typeof(Resources).Assembly));

        internal static string StatisticsClusterCaption => ResourceManager.GetString("StatisticsClusterCaption");
    }
}
