namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class WordReportOutputUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal WordReportOutputUserControlResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ResultsView.WordReportOutputUserControlResources", typeof(WordReportOutputUserControlResources).Assembly);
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

        internal static string Document {
            get {
                return ResourceManager.GetString("Document", resourceCulture);
            }
        }

        internal static string FollowingImagesCouldNotBeSaved {
            get {
                return ResourceManager.GetString("FollowingImagesCouldNotBeSaved", resourceCulture);
            }
        }

        internal static string ImagesNotSaved {
            get {
                return ResourceManager.GetString("ImagesNotSaved", resourceCulture);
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

        internal static string RtfOutputIncorrectFormat {
            get {
                return ResourceManager.GetString("RtfOutputIncorrectFormat", resourceCulture);
            }
        }

        internal static string WordReportOutputUserControl_GetDocumentFilePathForSaving_Filter {
            get {
                return ResourceManager.GetString("WordReportOutputUserControl_GetDocumentFilePathForSaving_Filter", resourceCulture);
            }
        }

        internal static string WordReportOutputUserControl_GetDocumentFilePathForSaving_Title {
            get {
                return ResourceManager.GetString("WordReportOutputUserControl_GetDocumentFilePathForSaving_Title", resourceCulture);
            }
        }
    }
}
