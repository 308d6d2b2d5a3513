namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PublicResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal PublicResources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties.PublicResources", typeof(PublicResources).Assembly);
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

        public static string CoolingNeedCalculation_DisplayName {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_DisplayName", resourceCulture);
            }
        }

        public static string MonthCaption {
            get {
                return ResourceManager.GetString("MonthCaption", resourceCulture);
            }
        }

        public static string HourOfDayCaption {
            get {
                return ResourceManager.GetString("HourOfDayCaption", resourceCulture);
            }
        }

        public static string MaxSensibleCoolingNeedCaption {
            get {
                return ResourceManager.GetString("MaxSensibleCoolingNeedCaption", resourceCulture);
            }
        }

        public static string MaxLatentCoolingNeedCaption {
            get {
                return ResourceManager.GetString("MaxLatentCoolingNeedCaption", resourceCulture);
            }
        }

        public static string MaxCoolingNeedCaption {
            get {
                return ResourceManager.GetString("MaxCoolingNeedCaption", resourceCulture);
            }
        }

        public static string MaxCoolingNeedPerSquareMeterCaption {
            get {
                return ResourceManager.GetString("MaxCoolingNeedPerSquareMeterCaption", resourceCulture);
            }
        }

        public static string MaxCoolingNeedPerCubicMeterCaption {
            get {
                return ResourceManager.GetString("MaxCoolingNeedPerCubicMeterCaption", resourceCulture);
            }
        }

        public static string CoolingNeedPerSquareMeterCaption {
            get {
                return ResourceManager.GetString("CoolingNeedPerSquareMeterCaption", resourceCulture);
            }
        }
    }
}
