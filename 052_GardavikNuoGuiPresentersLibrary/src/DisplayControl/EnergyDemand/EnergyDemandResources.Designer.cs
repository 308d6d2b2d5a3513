namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EnergyDemandResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal EnergyDemandResources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand.EnergyDemandResources", typeof(EnergyDemandResources).Assembly);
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

        public static string DuringUse {
            get {
                return ResourceManager.GetString("DuringUse", resourceCulture);
            }
        }

        public static string EnergyDemandDisplaySettingsCaption {
            get {
                return ResourceManager.GetString("EnergyDemandDisplaySettingsCaption", resourceCulture);
            }
        }

        public static string PeriodTypeCaption {
            get {
                return ResourceManager.GetString("PeriodTypeCaption", resourceCulture);
            }
        }

        public static string TotalCalculatedPeriod {
            get {
                return ResourceManager.GetString("TotalCalculatedPeriod", resourceCulture);
            }
        }
    }
}
