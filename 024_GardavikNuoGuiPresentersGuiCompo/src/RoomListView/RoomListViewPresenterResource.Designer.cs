namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomListView {
    using System;

    internal class RoomListViewPresenterResource {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.RoomListView.RoomListViewPresenterResource", typeof(RoomListViewPresenterResource).Assembly);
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

        internal static string TemplatesCalculateNo {
            get {
                return ResourceManager.GetString("TemplatesCalculateNo", resourceCulture);
            }
        }

        internal static string TemplatesCalculateYes {
            get {
                return ResourceManager.GetString("TemplatesCalculateYes", resourceCulture);
            }
        }
    }
}
