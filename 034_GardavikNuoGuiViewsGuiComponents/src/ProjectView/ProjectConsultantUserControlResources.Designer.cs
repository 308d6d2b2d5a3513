namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ProjectConsultantUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ProjectView.ProjectConsultantUserControlResources", typeof(ProjectConsultantUserControlResources).Assembly);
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

        internal static string AddImageTooltip {
            get {
                return ResourceManager.GetString("AddImageTooltip", resourceCulture);
            }
        }

        internal static string AllFiles {
            get {
                return ResourceManager.GetString("AllFiles", resourceCulture);
            }
        }

        internal static string Consultant {
            get {
                return ResourceManager.GetString("Consultant", resourceCulture);
            }
        }

        internal static string ConsultantXml {
            get {
                return ResourceManager.GetString("ConsultantXml", resourceCulture);
            }
        }

        internal static string DeleteImageTooltip {
            get {
                return ResourceManager.GetString("DeleteImageTooltip", resourceCulture);
            }
        }

        internal static string ExportConsultant {
            get {
                return ResourceManager.GetString("ExportConsultant", resourceCulture);
            }
        }

        internal static string ImagesFilter {
            get {
                return ResourceManager.GetString("ImagesFilter", resourceCulture);
            }
        }

        internal static string ImportConsultant {
            get {
                return ResourceManager.GetString("ImportConsultant", resourceCulture);
            }
        }

        internal static string ImportPicture {
            get {
                return ResourceManager.GetString("ImportPicture", resourceCulture);
            }
        }
    }
}
