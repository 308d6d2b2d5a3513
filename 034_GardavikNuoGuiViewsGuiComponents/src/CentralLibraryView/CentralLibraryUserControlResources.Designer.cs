namespace Gardavik.NuoGui.Views.GuiComponents.CentralLibraryView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CentralLibraryUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal CentralLibraryUserControlResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.CentralLibraryView.CentralLibraryUserControlResources", typeof(CentralLibraryUserControlResources).Assembly);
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

        internal static string AskForSaving {
            get {
                return ResourceManager.GetString("AskForSaving", resourceCulture);
            }
        }

        internal static string CopyToProject {
            get {
                return ResourceManager.GetString("CopyToProject", resourceCulture);
            }
        }

        internal static string CouldNotSaveCentralLibrary {
            get {
                return ResourceManager.GetString("CouldNotSaveCentralLibrary", resourceCulture);
            }
        }

        internal static string SaveLibraryChanges {
            get {
                return ResourceManager.GetString("SaveLibraryChanges", resourceCulture);
            }
        }
    }
}
