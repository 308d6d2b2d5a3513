namespace Gardavik.Plugin.ReverberationTime.Properties {
    public class PublicResources {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.ReverberationTime.Properties.PublicResources", typeof(PublicResources).Assembly));

        public static string ReverberationTimePlugin => ResourceManager.GetString("ReverberationTimePlugin");
    }
}
