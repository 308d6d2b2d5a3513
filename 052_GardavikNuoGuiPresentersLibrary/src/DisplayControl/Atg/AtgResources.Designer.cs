namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AtgResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal AtgResources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg.AtgResources", typeof(AtgResources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AirTemperature {
            get {
                return ResourceManager.GetString("AirTemperature", resourceCulture);
            }
        }

        public static string AtgDisplaySettingsCaption {
            get {
                return ResourceManager.GetString("AtgDisplaySettingsCaption", resourceCulture);
            }
        }

        public static string CalculationMethodologyTypeCaption {
            get {
                return ResourceManager.GetString("CalculationMethodologyTypeCaption", resourceCulture);
            }
        }

        public static string ClassTypeCaption {
            get {
                return ResourceManager.GetString("ClassTypeCaption", resourceCulture);
            }
        }

        public static string ComfortTemperature {
            get {
                return ResourceManager.GetString("ComfortTemperature", resourceCulture);
            }
        }

        public static string CountingHours {
            get {
                return ResourceManager.GetString("CountingHours", resourceCulture);
            }
        }

        public static string PeriodTypeCaption {
            get {
                return ResourceManager.GetString("PeriodTypeCaption", resourceCulture);
            }
        }

        public static string TemperatureTypeCaption {
            get {
                return ResourceManager.GetString("TemperatureTypeCaption", resourceCulture);
            }
        }

        public static string TotalCalculatedPeriod {
            get {
                return ResourceManager.GetString("TotalCalculatedPeriod", resourceCulture);
            }
        }
    }
}
