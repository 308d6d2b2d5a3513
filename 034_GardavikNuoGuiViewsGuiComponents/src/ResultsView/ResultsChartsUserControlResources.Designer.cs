namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResultsChartsUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResultsChartsUserControlResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ResultsView.ResultsChartsUserControlResources", typeof(ResultsChartsUserControlResources).Assembly);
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

        internal static string Gross {
            get {
                return ResourceManager.GetString("Gross", resourceCulture);
            }
        }

        internal static string Nett {
            get {
                return ResourceManager.GetString("Nett", resourceCulture);
            }
        }

        internal static string ResultsChartsUserControl_ResultsCharts {
            get {
                return ResourceManager.GetString("ResultsChartsUserControl_ResultsCharts", resourceCulture);
            }
        }

        internal static string SurfaceOpaque {
            get {
                return ResourceManager.GetString("SurfaceOpaque", resourceCulture);
            }
        }

        internal static string SurfaceTransparent {
            get {
                return ResourceManager.GetString("SurfaceTransparent", resourceCulture);
            }
        }
    }
}
