namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TextReportOutputUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal TextReportOutputUserControlResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ResultsView.TextReportOutputUserControlResources", typeof(TextReportOutputUserControlResources).Assembly);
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

        internal static string GetDocumentFilePathForSaving_Title {
            get {
                return ResourceManager.GetString("GetDocumentFilePathForSaving_Title", resourceCulture);
            }
        }

        internal static string GetDocumentFilePathForSaving_TxtFilter {
            get {
                return ResourceManager.GetString("GetDocumentFilePathForSaving_TxtFilter", resourceCulture);
            }
        }

        internal static string OpenFileQuestion {
            get {
                return ResourceManager.GetString("OpenFileQuestion", resourceCulture);
            }
        }

        internal static string OpenFileTitle {
            get {
                return ResourceManager.GetString("OpenFileTitle", resourceCulture);
            }
        }

        internal static string OutputNotFound {
            get {
                return ResourceManager.GetString("OutputNotFound", resourceCulture);
            }
        }
    }
}
