namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView {
    using System;

    internal class IhgPersonsOperationsPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.IhgView.IhgPersonsOperationsPresenterResources", typeof(IhgPersonsOperationsPresenterResources).Assembly);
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

        internal static string IhgPersons {
            get {
                return ResourceManager.GetString("IhgPersons", resourceCulture);
            }
        }
    }
}
