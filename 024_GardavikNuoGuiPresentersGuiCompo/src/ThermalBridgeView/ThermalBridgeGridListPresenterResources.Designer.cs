namespace Gardavik.NuoGui.Presenters.GuiComponents.ThermalBridgeView {
    using System;

    internal class ThermalBridgeGridListPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.ThermalBridgeView.ThermalBridgeGridListPresenterResources", typeof(ThermalBridgeGridListPresenterResources).Assembly);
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

        internal static string AddNewRow {
            get {
                return ResourceManager.GetString("AddNewRow", resourceCulture);
            }
        }
    }
}
