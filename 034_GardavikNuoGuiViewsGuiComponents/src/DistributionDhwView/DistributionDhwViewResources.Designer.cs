namespace Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DistributionDhwViewResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView.DistributionDhwViewResources", typeof(DistributionDhwViewResources).Assembly);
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

        internal static string ExternalDiameter {
            get {
                return ResourceManager.GetString("ExternalDiameter", resourceCulture);
            }
        }

        internal static string InsulationThickness {
            get {
                return ResourceManager.GetString("InsulationThickness", resourceCulture);
            }
        }

        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }

        internal static string Material {
            get {
                return ResourceManager.GetString("Material", resourceCulture);
            }
        }

        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
    }
}
