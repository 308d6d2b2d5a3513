namespace Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView {
    using System;

    internal class PhotoVoltaicGridListUserControlResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView.PhotoVoltaicGridListUserControlResources", typeof(PhotoVoltaicGridListUserControlResources).Assembly);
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

        internal static string Building {
            get {
                return ResourceManager.GetString("Building", resourceCulture);
            }
        }

        internal static string DefaultLastName {
            get {
                return ResourceManager.GetString("DefaultLastName", resourceCulture);
            }
        }

        internal static string EditPanelNames {
            get {
                return ResourceManager.GetString("EditPanelNames", resourceCulture);
            }
        }

        internal static string EditPanels {
            get {
                return ResourceManager.GetString("EditPanels", resourceCulture);
            }
        }

        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }

        internal static string ModificationsAreApplied {
            get {
                return ResourceManager.GetString("ModificationsAreApplied", resourceCulture);
            }
        }

        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        internal static string Orientation {
            get {
                return ResourceManager.GetString("Orientation", resourceCulture);
            }
        }

        internal static string PeakPower {
            get {
                return ResourceManager.GetString("PeakPower", resourceCulture);
            }
        }

        internal static string PhotoVoltaic {
            get {
                return ResourceManager.GetString("PhotoVoltaic", resourceCulture);
            }
        }

        internal static string Slope {
            get {
                return ResourceManager.GetString("Slope", resourceCulture);
            }
        }

        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }

        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
    }
}
