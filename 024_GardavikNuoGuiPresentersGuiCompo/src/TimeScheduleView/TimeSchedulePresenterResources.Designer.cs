namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView {
    using System;

    internal class TimeSchedulePresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView.TimeSchedulePresenterResources", typeof(TimeSchedulePresenterResources).Assembly);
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

        internal static string AverageFormat {
            get {
                return ResourceManager.GetString("AverageFormat", resourceCulture);
            }
        }

        internal static string TimeScheduleChanged {
            get {
                return ResourceManager.GetString("TimeScheduleChanged", resourceCulture);
            }
        }

        internal static string TimeScheduleOperationMode {
            get {
                return ResourceManager.GetString("TimeScheduleOperationMode", resourceCulture);
            }
        }

        internal static string TimeSchedulePercentage {
            get {
                return ResourceManager.GetString("TimeSchedulePercentage", resourceCulture);
            }
        }

        internal static string TimeScheduleState {
            get {
                return ResourceManager.GetString("TimeScheduleState", resourceCulture);
            }
        }
    }
}
