namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView {
    using System;

    internal class PhotoVoltaicOperationsPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView.PhotoVoltaicOperationsPresenterResources", typeof(PhotoVoltaicOperationsPresenterResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string PhotoVoltaics {
            get {
                return ResourceManager.GetString("PhotoVoltaics", resourceCulture);
            }
        }
    }
}
