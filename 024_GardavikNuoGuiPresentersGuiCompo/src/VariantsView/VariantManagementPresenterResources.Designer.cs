namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView {
    using System;

    internal class VariantManagementPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.VariantsView.VariantManagementPresenterResources", typeof(VariantManagementPresenterResources).Assembly);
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

        internal static System.Drawing.Icon Default {
            get {
                object obj = ResourceManager.GetObject("Default", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string DuplicateVariants {
            get {
                return ResourceManager.GetString("DuplicateVariants", resourceCulture);
            }
        }

        internal static string SetVariantAsDefault {
            get {
                return ResourceManager.GetString("SetVariantAsDefault", resourceCulture);
            }
        }
    }
}
