namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView {
    using System;

    internal class IhgEquipmentOperationsPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.IhgView.IhgEquipmentOperationsPresenterResources", typeof(IhgEquipmentOperationsPresenterResources).Assembly);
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

        internal static string IhgEquipment {
            get {
                return ResourceManager.GetString("IhgEquipment", resourceCulture);
            }
        }
    }
}
