namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView {
    using System;

    internal class BuildingPartsListPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView.BuildingPartsListPresenterResources", typeof(BuildingPartsListPresenterResources).Assembly);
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

        internal static string ChangeOnSelection {
            get {
                return ResourceManager.GetString("ChangeOnSelection", resourceCulture);
            }
        }

        internal static System.Drawing.Icon Draw_rotate {
            get {
                object obj = ResourceManager.GetObject("Draw_rotate", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string ReverseBuildingPartConstruction {
            get {
                return ResourceManager.GetString("ReverseBuildingPartConstruction", resourceCulture);
            }
        }
    }
}
