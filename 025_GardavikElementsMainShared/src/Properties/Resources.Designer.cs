namespace Gardavik.Elements.Main.Shared.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.Elements.Main.Shared.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Exception_ValueNotHandledFormat {
            get {
                return ResourceManager.GetString("Exception_ValueNotHandledFormat", resourceCulture);
            }
        }
    }
}
