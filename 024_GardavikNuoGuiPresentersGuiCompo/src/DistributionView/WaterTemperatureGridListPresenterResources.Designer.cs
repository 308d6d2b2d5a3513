namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView {
    using System;

    internal class WaterTemperatureGridListPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.DistributionView.WaterTemperatureGridListPresenterResources", typeof(WaterTemperatureGridListPresenterResources).Assembly);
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

        internal static string AddNewTemperaturePoint {
            get {
                return ResourceManager.GetString("AddNewTemperaturePoint", resourceCulture);
            }
        }

        internal static string DeleteTemperaturePoint {
            get {
                return ResourceManager.GetString("DeleteTemperaturePoint", resourceCulture);
            }
        }
    }
}
