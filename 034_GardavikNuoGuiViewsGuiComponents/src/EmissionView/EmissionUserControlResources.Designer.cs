namespace Gardavik.NuoGui.Views.GuiComponents.EmissionView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EmissionUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.EmissionView.EmissionUserControlResources", typeof(EmissionUserControlResources).Assembly);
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

        internal static string DistributionNetC {
            get {
                return ResourceManager.GetString("DistributionNetC", resourceCulture);
            }
        }

        internal static string DistributionNetH {
            get {
                return ResourceManager.GetString("DistributionNetH", resourceCulture);
            }
        }

        internal static string DistributionNetHandC {
            get {
                return ResourceManager.GetString("DistributionNetHandC", resourceCulture);
            }
        }

        internal static string EmissionUserControl_Emission {
            get {
                return ResourceManager.GetString("EmissionUserControl_Emission", resourceCulture);
            }
        }
    }
}
