namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ProjectPrincipalUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ProjectView.ProjectPrincipalUserControlResources", typeof(ProjectPrincipalUserControlResources).Assembly);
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

        internal static string AllFiles {
            get {
                return ResourceManager.GetString("AllFiles", resourceCulture);
            }
        }

        internal static string ExportPrinciple {
            get {
                return ResourceManager.GetString("ExportPrinciple", resourceCulture);
            }
        }

        internal static string ImagesFilter {
            get {
                return ResourceManager.GetString("ImagesFilter", resourceCulture);
            }
        }

        internal static string ImportPicture {
            get {
                return ResourceManager.GetString("ImportPicture", resourceCulture);
            }
        }

        internal static string ImportPrinciple {
            get {
                return ResourceManager.GetString("ImportPrinciple", resourceCulture);
            }
        }

        internal static string Principal {
            get {
                return ResourceManager.GetString("Principal", resourceCulture);
            }
        }

        internal static string PrincipalXml {
            get {
                return ResourceManager.GetString("PrincipalXml", resourceCulture);
            }
        }
    }
}
