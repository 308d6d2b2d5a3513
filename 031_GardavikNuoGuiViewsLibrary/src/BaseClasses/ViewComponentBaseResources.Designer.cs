namespace Gardavik.NuoGui.Views.Library.BaseClasses {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ViewComponentBaseResources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.BaseClasses.ViewComponentBaseResources", typeof(ViewComponentBaseResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string NoObjectAvailable => ResourceManager.GetString("NoObjectAvailable", Culture);
    }
}
