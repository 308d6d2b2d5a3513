namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResultsProductivityResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResultsProductivityResources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity.ResultsProductivityResources", typeof(ResultsProductivityResources).Assembly);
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

        public static string Building {
            get {
                return ResourceManager.GetString("Building", resourceCulture);
            }
        }

        public static string ProductivityAir {
            get {
                return ResourceManager.GetString("ProductivityAir", resourceCulture);
            }
        }

        public static string ProductivityTemperature {
            get {
                return ResourceManager.GetString("ProductivityTemperature", resourceCulture);
            }
        }

        public static string ProductivityTotal {
            get {
                return ResourceManager.GetString("ProductivityTotal", resourceCulture);
            }
        }

        public static string ProductivityVentilation {
            get {
                return ResourceManager.GetString("ProductivityVentilation", resourceCulture);
            }
        }

        public static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }

        public static string ShortSickLeave {
            get {
                return ResourceManager.GetString("ShortSickLeave", resourceCulture);
            }
        }
    }
}
