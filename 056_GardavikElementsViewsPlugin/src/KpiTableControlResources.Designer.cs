namespace Gardavik.Elements.Views.Plugin.Kpi {
    /// <summary>
    ///   A strongly-typed resource class for the column captions of the KPI table.
    /// </summary>
    internal class KpiTableControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.Elements.Views.Plugin.Kpi.KpiTableControlResources", typeof(KpiTableControlResources).Assembly);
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

        internal static string Theme {
            get {
                return ResourceManager.GetString("Theme", resourceCulture);
            }
        }

        internal static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }

        internal static string Mark {
            get {
                return ResourceManager.GetString("Mark", resourceCulture);
            }
        }

        internal static string Kpi {
            get {
                return ResourceManager.GetString("Kpi", resourceCulture);
            }
        }

        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }

        internal static string Acceptable {
            get {
                return ResourceManager.GetString("Acceptable", resourceCulture);
            }
        }

        internal static string Excellent {
            get {
                return ResourceManager.GetString("Excellent", resourceCulture);
            }
        }

        internal static string ValueUnit {
            get {
                return ResourceManager.GetString("ValueUnit", resourceCulture);
            }
        }

        internal static string CouplingLevel {
            get {
                return ResourceManager.GetString("CouplingLevel", resourceCulture);
            }
        }

        internal static string ModuleName {
            get {
                return ResourceManager.GetString("ModuleName", resourceCulture);
            }
        }
    }
}
