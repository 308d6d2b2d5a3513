namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView {
    using System;

    internal class DistributionOperationsPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.DistributionView.DistributionOperationsPresenterResources", typeof(DistributionOperationsPresenterResources).Assembly);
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

        internal static string Distribution {
            get {
                return ResourceManager.GetString("Distribution", resourceCulture);
            }
        }
    }
}
