namespace Gardavik.NuoGui.Views.GuiComponents.ThermalBridgeView {
    using System;

    internal class ThermalBridgeGridListUserControlResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ThermalBridgeView.ThermalBridgeGridListUserControlResources", typeof(ThermalBridgeGridListUserControlResources).Assembly);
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

        internal static string ConnectionType {
            get {
                return ResourceManager.GetString("ConnectionType", resourceCulture);
            }
        }

        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string EpgSpace {
            get {
                return ResourceManager.GetString("EpgSpace", resourceCulture);
            }
        }

        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }

        internal static string Orientation {
            get {
                return ResourceManager.GetString("Orientation", resourceCulture);
            }
        }

        internal static string PsiE {
            get {
                return ResourceManager.GetString("PsiE", resourceCulture);
            }
        }

        internal static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }

        internal static string SpecificVentilationArea {
            get {
                return ResourceManager.GetString("SpecificVentilationArea", resourceCulture);
            }
        }
    }
}
