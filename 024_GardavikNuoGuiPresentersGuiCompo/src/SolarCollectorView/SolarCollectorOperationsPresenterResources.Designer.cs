namespace Gardavik.NuoGui.Presenters.GuiComponents.SolarCollectorView {
    using System;

    internal class SolarCollectorOperationsPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.SolarCollectorView.SolarCollectorOperationsPresenterResources", typeof(SolarCollectorOperationsPresenterResources).Assembly);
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

        internal static string SolarCollectors {
            get {
                return ResourceManager.GetString("SolarCollectors", resourceCulture);
            }
        }
    }
}
