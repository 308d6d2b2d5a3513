namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView {
    using System;

    internal class BuildingPartsGridListPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView.BuildingPartsGridListPresenterResources", typeof(BuildingPartsGridListPresenterResources).Assembly);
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

        internal static string ChangeConstructionBuildingparts {
            get {
                return ResourceManager.GetString("ChangeConstructionBuildingparts", resourceCulture);
            }
        }

        internal static string ChangeOtherSideBuildingparts {
            get {
                return ResourceManager.GetString("ChangeOtherSideBuildingparts", resourceCulture);
            }
        }

        internal static string RemoveBuildingPartsFormat {
            get {
                return ResourceManager.GetString("RemoveBuildingPartsFormat", resourceCulture);
            }
        }

        internal static string TurnBuildingPartsFormat {
            get {
                return ResourceManager.GetString("TurnBuildingPartsFormat", resourceCulture);
            }
        }
    }
}
