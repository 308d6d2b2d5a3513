namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ProjectSettingsUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ProjectView.ProjectSettingsUserControlResources", typeof(ProjectSettingsUserControlResources).Assembly);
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

        internal static string DoYouWantToRestoreTheOldGraphicalInput {
            get {
                return ResourceManager.GetString("DoYouWantToRestoreTheOldGraphicalInput", resourceCulture);
            }
        }

        internal static string DoYouWantToTranslateTheGraphicalInputToTextualInput {
            get {
                return ResourceManager.GetString("DoYouWantToTranslateTheGraphicalInputToTextualInput", resourceCulture);
            }
        }

        internal static string ProjectSettings {
            get {
                return ResourceManager.GetString("ProjectSettings", resourceCulture);
            }
        }

        internal static string ProjectSettingsUserControl_Ask_GardavikElements {
            get {
                return ResourceManager.GetString("ProjectSettingsUserControl_Ask_GardavikElements", resourceCulture);
            }
        }
    }
}
