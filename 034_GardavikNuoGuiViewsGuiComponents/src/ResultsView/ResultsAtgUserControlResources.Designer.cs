namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResultsAtgUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResultsAtgUserControlResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ResultsView.ResultsAtgUserControlResources", typeof(ResultsAtgUserControlResources).Assembly);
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

        internal static string AirGraphTooltipFormatString {
            get {
                return ResourceManager.GetString("AirGraphTooltipFormatString", resourceCulture);
            }
        }

        internal static string ComfortGraphTooltipFormatString {
            get {
                return ResourceManager.GetString("ComfortGraphTooltipFormatString", resourceCulture);
            }
        }

        internal static string SaveGraphTooltip {
            get {
                return ResourceManager.GetString("SaveGraphTooltip", resourceCulture);
            }
        }

        internal static string SaveTableTooltip {
            get {
                return ResourceManager.GetString("SaveTableTooltip", resourceCulture);
            }
        }

        internal static string TeRef {
            get {
                return ResourceManager.GetString("TeRef", resourceCulture);
            }
        }

        internal static string TiAir {
            get {
                return ResourceManager.GetString("TiAir", resourceCulture);
            }
        }

        internal static string TiComfort {
            get {
                return ResourceManager.GetString("TiComfort", resourceCulture);
            }
        }

        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
    }
}
