namespace Gardavik.NuoGui.Presenters.Library.Diagnostics
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DiagnosticResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal DiagnosticResource() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.Library.Diagnostics.DiagnosticResource", typeof(DiagnosticResource).Assembly);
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

        public static string AhuNoun {
            get {
                return ResourceManager.GetString("AhuNoun", resourceCulture);
            }
        }

        public static string BuildingPartNoun {
            get {
                return ResourceManager.GetString("BuildingPartNoun", resourceCulture);
            }
        }

        public static string ConstructionNoun {
            get {
                return ResourceManager.GetString("ConstructionNoun", resourceCulture);
            }
        }

        public static string DistributionNetNoun {
            get {
                return ResourceManager.GetString("DistributionNetNoun", resourceCulture);
            }
        }

        public static string GenerationNoun {
            get {
                return ResourceManager.GetString("GenerationNoun", resourceCulture);
            }
        }

        public static string RoomNoun {
            get {
                return ResourceManager.GetString("RoomNoun", resourceCulture);
            }
        }

        public static string SeeAlsoFormat {
            get {
                return ResourceManager.GetString("SeeAlsoFormat", resourceCulture);
            }
        }

        public static string EmissionCustomAspectFormat {
            get {
                return ResourceManager.GetString("EmissionCustomAspectFormat", resourceCulture);
            }
        }

        public static string EmissionTemplatedAspectFormat {
            get {
                return ResourceManager.GetString("EmissionTemplatedAspectFormat", resourceCulture);
            }
        }

        public static string OrganizationCustomAspectFormat {
            get {
                return ResourceManager.GetString("OrganizationCustomAspectFormat", resourceCulture);
            }
        }

        public static string OrganizationTemplatedAspectFormat {
            get {
                return ResourceManager.GetString("OrganizationTemplatedAspectFormat", resourceCulture);
            }
        }

        public static string VentilationCustomAspectFormat {
            get {
                return ResourceManager.GetString("VentilationCustomAspectFormat", resourceCulture);
            }
        }

        public static string VentilationTemplatedAspectFormat {
            get {
                return ResourceManager.GetString("VentilationTemplatedAspectFormat", resourceCulture);
            }
        }
    }
}
