namespace Gardavik.NuoGui.Views.Library.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Icon Delete => (global::System.Drawing.Icon)ResourceManager.GetObject("Delete", Culture);

        internal static string ElementsVersionFormat => ResourceManager.GetString("ElementsVersionFormat", Culture);

        internal static global::System.Drawing.Bitmap Elements_background_1024x630 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Elements_background_1024x630", Culture);

        internal static string ListUserControl_Name => ResourceManager.GetString("ListUserControl_Name", Culture);

        internal static global::System.Drawing.Icon New => (global::System.Drawing.Icon)ResourceManager.GetObject("New", Culture);

        internal static global::System.Drawing.Bitmap popup_luifel => (global::System.Drawing.Bitmap)ResourceManager.GetObject("popup_luifel", Culture);
    }
}
