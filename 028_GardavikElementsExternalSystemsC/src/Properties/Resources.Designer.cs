namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string ShadingCalculation {
            get {
                return ResourceManager.GetString("ShadingCalculation", resourceCulture);
            }
        }

        internal static string ShadingCalculation_ProgressUpdate_Begin {
            get {
                return ResourceManager.GetString("ShadingCalculation_ProgressUpdate_Begin", resourceCulture);
            }
        }

        internal static string ShadingCalculation_ProgressUpdate_DiffuseShading {
            get {
                return ResourceManager.GetString("ShadingCalculation_ProgressUpdate_DiffuseShading", resourceCulture);
            }
        }

        internal static string ShadingCalculation_ProgressUpdate_DirectShading {
            get {
                return ResourceManager.GetString("ShadingCalculation_ProgressUpdate_DirectShading", resourceCulture);
            }
        }

        internal static string ShadingCalculation_ProgressUpdate_End {
            get {
                return ResourceManager.GetString("ShadingCalculation_ProgressUpdate_End", resourceCulture);
            }
        }
    }
}
